/*
 * Shows a colour as a swatch between a caption label on the left and a button on the right, and
 * lets the user pick a new colour in a colour dialog. The constructor creates the three children,
 * and the Resize handler lays them out; the Text setter reruns that handler so the swatch width
 * follows a new caption. The colour is held in myMegjelenítendőSzín and copied to the swatch's
 * BackColor by the MegjelenítendőSzín setter, which the button click goes through.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TelveNo
{
    public class ClassSzinMegjelenítőVezérlő : Control
    {
        Control controlSzín;
        Label labelFelirat;
        Button buttonMódosít;
        /// <summary>
        /// Pixel gap kept on each side of the swatch: between it and the label, and between it and
        /// the button.
        /// </summary>
        int térköz = 5;

        Color myMegjelenítendőSzín = Color.Red;



        public  ClassSzinMegjelenítőVezérlő()
	    {
            ControlSzínBeállítása();
            LabelFeliratBeállítása();
            ButtonMódosítBeállítása();
            // Subscribed only after all three children exist, because the handler reads each of
            // them.
            this.Resize += new EventHandler(ClassSzinMegjelenítőVezérlő_Resize);
        
        
        }

        void ButtonMódosítBeállítása()
        {
            buttonMódosít = new Button();
            buttonMódosít.Text = "Módosít";
            buttonMódosít.UseVisualStyleBackColor = true;
            buttonMódosít.Click += new EventHandler(buttonMódosít_Click);
            Controls.Add(buttonMódosít);
        }

        void LabelFeliratBeállítása()
        {
            labelFelirat = new Label();
            labelFelirat.AutoSize = false;
            labelFelirat.Text="A szín";
            Controls.Add(labelFelirat);
        }

        void ControlSzínBeállítása()
        {
            controlSzín = new Control();
            controlSzín.BackColor = myMegjelenítendőSzín;
            Controls.Add(controlSzín);
        }

        void ClassSzinMegjelenítőVezérlő_Resize(object sender, EventArgs e)
        {
            //Ilyen vagy olyan méretűek legyenek
            
            
            labelFelirat.Size=labelFelirat.GetPreferredSize(new Size());
            // Measured with an empty constraint, so each child gets its natural size before the
            // swatch takes what is left.
            buttonMódosít.Size=buttonMódosít.GetPreferredSize(new Size());

            //Ilyen vagy olyan helyen legyenek
            labelFelirat.Left=0;
            labelFelirat.Top = this.ClientSize.Height / 2 - labelFelirat.Height / 2;

            buttonMódosít.Left=ClientSize.Width-buttonMódosít.Width;
            buttonMódosít.Top = this.ClientSize.Height / 2 - buttonMódosít.Height / 2;

            // Example: client width 300, label 40 and button 75 give 300 − 40 − 75 − 10 = 175; the
            // swatch starts at 45 and ends at 220, 5 pixels before the button at 225.
            controlSzín.Width = this.ClientSize.Width - labelFelirat.Width - buttonMódosít.Width - térköz * 2;
            controlSzín.Height = buttonMódosít.Height;
            controlSzín.Top = buttonMódosít.Top;
            controlSzín.Left=labelFelirat.Right + térköz;
        }

        void buttonMódosít_Click(object sender, EventArgs e)
        {
            MegjelenítendőSzín = ÚjSzínMeghatározás(myMegjelenítendőSzín);
        }

        Color ÚjSzínMeghatározás(Color régiSzín)
        {
            ColorDialog cd = new ColorDialog();
            cd.Color = régiSzín;
            // The dialog's result is not checked; whatever its Color holds on closing is returned,
            // and it starts out as the old colour.
            cd.ShowDialog();
            
            return cd.Color;
        }

        public Color MegjelenítendőSzín
        {
            get{return myMegjelenítendőSzín;}
            set
            {
                myMegjelenítendőSzín = value;
                controlSzín.BackColor = myMegjelenítendőSzín;
            }
        }

        public int SzinKockaSzelessege
        {
            get{return controlSzín.Width;}
            set
            {
                controlSzín.Width=value;
                // Keeps the swatch's right edge one gap left of the button; the next Resize
                // recomputes the width from the client size.
                controlSzín.Left = buttonMódosít.Left - térköz - controlSzín.Width;
            }
        }
        

        private void InitializeComponent()
        {

            this.SuspendLayout();
            // 
            // ClassSzinMegjelenítőVezérlő
            // 
            this.Size = new System.Drawing.Size(200, 100);
            this.ResumeLayout(false);

        }

        public override string Text
        {
            get
            {
                return labelFelirat.Text;
            }
            set
            {
                labelFelirat.Text = value;
                this.ClassSzinMegjelenítőVezérlő_Resize(new object(), new EventArgs());
            }
        }
    }

    
}
