/*
 * Prompts for one line of text: it shows a message and a text box prefilled with a default answer.
 * Pressing OK, or Enter through the designer's AcceptButton, copies the text into Válasz and
 * closes the form. The constructor runs the designer layout first, then stretches the text box and
 * centres the button using the current client width, and moves focus to the text box once the form
 * is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    public class FormInputBox : FormMinta
    {
        


        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Label labelÜzenet;
        private System.Windows.Forms.TextBox textBoxSzöveg;
        private System.ComponentModel.IContainer components = null;
        private string myVálasz;

        public FormInputBox(string title,string üzenet, string alapértelmezettVálasz)
        {
            //megjelenik az üzenete 
            //szövegmező:az alapértelmezett válasz az alapértelmezett érték
            //enter lenyomására, vagy OK gomb kattintására
            //a szövegmező értéke lesz Válasz

            InitializeComponent();



            this.Text = title;
            this.AutoSize = true;
            
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            

            labelÜzenet.Text = üzenet;
            textBoxSzöveg.Text = alapértelmezettVálasz;
            // Gives the same margin on the right as on the left; with a client width of 356 and a
            // left of 22 the box becomes 356 − 44 = 312 wide.
            textBoxSzöveg.Width = this.ClientSize.Width-(textBoxSzöveg.Left*2);
            
            // Centres the button horizontally, e.g. (356 / 2) − 138 / 2 = 109.
            buttonOk.Left =(ClientSize.Width / 2)-buttonOk.Width/2;

            buttonOk.Click += new EventHandler(buttonOk_Click);

            this.Shown+=new EventHandler(FormInputBox_Shown);
            CenterToParent();
            
            
        }

        void FormInputBox_Shown(object sender, EventArgs e)
        {
            // Deferred to Shown because a control cannot take focus before its form is visible.
            textBoxSzöveg.Focus();
        }
        void buttonOk_Click(object sender, EventArgs e)
        {
            myVálasz = textBoxSzöveg.Text;
            Close();
        }

        public string Válasz
        {
            // Null until OK is pressed, so a form closed any other way leaves no answer.
            get { return myVálasz; }
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOk = new System.Windows.Forms.Button();
            this.labelÜzenet = new System.Windows.Forms.Label();
            this.textBoxSzöveg = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(86, 94);
            this.buttonOk.Margin = new System.Windows.Forms.Padding(6);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(138, 42);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // labelÜzenet
            // 
            this.labelÜzenet.AutoSize = true;
            this.labelÜzenet.Location = new System.Drawing.Point(22, 17);
            this.labelÜzenet.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelÜzenet.Name = "labelÜzenet";
            this.labelÜzenet.Size = new System.Drawing.Size(60, 24);
            this.labelÜzenet.TabIndex = 1;
            this.labelÜzenet.Text = "label1";
            // 
            // textBoxSzöveg
            // 
            this.textBoxSzöveg.Location = new System.Drawing.Point(22, 46);
            this.textBoxSzöveg.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxSzöveg.Name = "textBoxSzöveg";
            this.textBoxSzöveg.Size = new System.Drawing.Size(261, 29);
            this.textBoxSzöveg.TabIndex = 2;
            // 
            // FormInputBox
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 209);
            this.ControlBox = false;
            this.Controls.Add(this.textBoxSzöveg);
            this.Controls.Add(this.labelÜzenet);
            this.Controls.Add(this.buttonOk);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "FormInputBox";
            this.Text = "Form1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
