/*
 * Shows the result of a solution attempt as a window with text, a random picture and, when the
 * setting allows it, random spoken sounds. The constructor picks the text and picture by outcome
 * and stores them for later. Load reads the text and lays out every control from the screen
 * height, and Shown then plays sounds for the stored outcome. The OK button, Enter through
 * AcceptButton, or the 4000 ms timer closes the window, and Dispose releases the loaded image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Media;

namespace TelveNo
{
    /// <summary>
    /// Praise or retry message with a random picture and spoken sound; the timer closes it by
    /// itself after 4 seconds.
    /// </summary>
    public class Form_üzenet : Form
    {
        /// <summary>
        /// Filled by the constructor and read only in Load, where it becomes the label text.
        /// </summary>
        string szöveg;
        /// <summary>
        /// Base folder that image paths are built on. It is joined with no separator, so it must
        /// already end in one: a roll of 3 gives pth + "gratpanpic/g3.wmf".
        /// </summary>
        string pth;
        /// <summary>
        /// Kept for the Shown handler, which uses it to choose praise or error sounds.
        /// </summary>
        megoldások_enum mykiirandó;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.PictureBox pic_üzenetkép;
        /// <summary>
        /// Enabled in InitializeComponent, so the 4000 ms count starts at construction. PlaySync
        /// holds the UI thread, so a tick that falls during playback runs only after the sound
        /// ends.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        public Form_üzenet(megoldások_enum kiirandó)
        {
            InitializeComponent();
            mykiirandó = kiirandó;
            pth = helymeghatározás();
            // Sounds are tied to Shown rather than played here, so they start only once the window
            // is on screen.
            Shown += new EventHandler(Form_üzenet_Shown);

            if (kiirandó == megoldások_enum.jó)
            {
                szöveg = nyelvek.fordít("Kitűnő megoldás!") + "\n" + nyelvek.fordít("Gratulálok!");
                Random r = new Random();
                // Next(9) gives g0–g8; each of those files must exist, or FromFile throws.
                pic_üzenetkép.Image = Image.FromFile(pth + @"gratpanpic/g" + r.Next(9).ToString().Trim() + ".wmf");
            }
            else
            {
                Random r = new Random();
                // Next(4) gives v0–v3.
                pic_üzenetkép.Image = Image.FromFile(pth + @"gratpanpic/v" + r.Next(4).ToString().Trim() + ".wmf");
                szöveg = nyelvek.fordít("Ez sajnos nem jó!") + "\n" + nyelvek.fordít("Kérlek, próbáld meg újra!");
            }
        }

        /// <summary>
        /// Same as the other constructor, but a success shows the caller's result text in place of
        /// the translated first line.
        /// </summary>
        public Form_üzenet(megoldások_enum kiirandó, string eredmény)
        {
            InitializeComponent();
            mykiirandó = kiirandó;
            pth = helymeghatározás();
            Shown += new EventHandler(Form_üzenet_Shown);

            if (kiirandó == megoldások_enum.jó)
            {
                // The given result replaces the first line of praise; the failure text ignores it.
                szöveg = eredmény + "\n" + nyelvek.fordít("Gratulálok!");
                Random r = new Random();
                pic_üzenetkép.Image = Image.FromFile(pth + @"gratpanpic/g" + r.Next(9).ToString().Trim() + ".wmf");
            }
            else
            {
                Random r = new Random();
                pic_üzenetkép.Image = Image.FromFile(pth + @"gratpanpic/v" + r.Next(4).ToString().Trim() + ".wmf");
                szöveg = nyelvek.fordít("Ez sajnos nem jó!") + "\n" + nyelvek.fordít("Kérlek, próbáld meg újra!");
            }
        }

        private void gratuláció_hanglejátszás()
        {
            if (Beallitasok._BeszélőGratulációEngedélyezett)
            {
                string[] hangok;
                int i;

                hangok = System.IO.Directory.GetFiles(programpath.grathang);
                // An empty folder means no sound.
                if (hangok.Length == 0) return;
                // Next(n) returns 0 to n-1, so with 3 files the index is 0, 1 or 2.
                i = new Random().Next(hangok.Length);
                SoundPlayer lejatszo = new SoundPlayer(hangok[i]);
                // PlaySync blocks the UI thread until the sound ends.
                lejatszo.PlaySync();
            }
        }

        private void biztatás_hanglejátszás()
        {
            if (Beallitasok._BeszélőGratulációEngedélyezett)
            {
                string[] hangok;
                int i;

                // Error sound first, then encouragement; both folders must contain at least one
                // file.
                hangok=System.IO.Directory.GetFiles(programpath.hibahang);
                i = new Random().Next(hangok.Length);
                SoundPlayer lejatszo = new SoundPlayer(hangok[i]);
                lejatszo.PlaySync();

                hangok = System.IO.Directory.GetFiles(programpath.biztatáshang);
                i = new Random().Next(hangok.Length);
                lejatszo = new SoundPlayer(hangok[i]);
                lejatszo.PlaySync();
            }
        }

        /// <summary>
        /// Shown fires only the first time the window is displayed, so the sounds play once per
        /// message.
        /// </summary>
        void Form_üzenet_Shown(object sender, EventArgs e)
        {
            // Lets the window finish drawing before the blocking sounds start.
            Application.DoEvents();

            if (mykiirandó == megoldások_enum.jó)
            {
                gratuláció_hanglejátszás();
            }
            else
            {
                 biztatás_hanglejátszás();
            }
        }

        private void nemSikerültDeMostFejezzükBe_hanglejátszás()
        {
            if (Beallitasok._BeszélőGratulációEngedélyezett)
            {
                string[] hangok;
                int i;

                // Two sounds are played one after another. Both folders need at least one file,
                // because Next(0) returns 0 and indexing an empty array throws.
                hangok = System.IO.Directory.GetFiles(programpath.mostnemhang);
                i = new Random().Next(hangok.Length);
                SoundPlayer lejatszo = new SoundPlayer(hangok[i]);
                lejatszo.PlaySync();

                hangok = System.IO.Directory.GetFiles(programpath.kovetkezoJátékHang);
                i = new Random().Next(hangok.Length);
                lejatszo = new SoundPlayer(hangok[i]);
                lejatszo.PlaySync();
            }
        }

        /// <summary>
        /// Worked example with t = 10, a client height of 900 and a 32-pixel button: button Top
        /// 858, label height 180 and Top 668, picture 648 by 648 at (10, 10).
        /// </summary>
        private void Form_üzenet_Load(object sender, EventArgs e)
        {
            int t = TelveNo.Beallitasok.Térköz;

            // The height is fixed first, and everything else is placed from the bottom up: button,
            // text, then a square picture filling the remaining space.
            this.Height = (int)(Screen.PrimaryScreen.WorkingArea.Height * 0.95);
            button_ok.Text = "Ok";
            AcceptButton=button_ok;
            button_ok.Top = this.ClientSize.Height - t - button_ok.Height;
            label1.Text = szöveg;
            label1.AutoSize = false;
            label1.Height = (int)(this.ClientSize.Height * 0.2);
            label1.Top = button_ok.Top - t - label1.Height;
            label1.TextAlign = ContentAlignment.TopCenter;
            pic_üzenetkép.Top = t;
            pic_üzenetkép.Left = t;
            pic_üzenetkép.Height = label1.Top - t - pic_üzenetkép.Top;
            pic_üzenetkép.Width = pic_üzenetkép.Height;
            pic_üzenetkép.SizeMode = PictureBoxSizeMode.StretchImage;
            // The window width follows the square picture plus margins and frame.
            this.Width = pic_üzenetkép.Right + t +(this.Width-this.ClientSize.Width);
            label1.Width = pic_üzenetkép.Width;

            // The font is sized only after the label has its final size.
            label1.Font = hasznos.betűméretezés(label1);
            // Centering must come after the width is set. With the example above the client width
            // is 668, so button Left = 334 - 56 = 278.
            button_ok.Left = this.ClientSize.Width / 2 - button_ok.Width / 2;
            label1.Left = this.ClientSize.Width / 2 - label1.Width / 2;
            // Centers on the owner window, not on the screen.
            CenterToParent();
        }

        private string helymeghatározás()
        {
            return programpath.path;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // After 4 seconds the form closes as if OK had been pressed.
            button_ok_Click(new object(), new EventArgs());
        }

        /// <summary>
        /// components owns timer1, so disposing it also stops the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The picture was loaded for this form alone.
            if (disposing && pic_üzenetkép.Image != null)
            {
                pic_üzenetkép.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The sizes and positions set here are placeholders. Form_üzenet_Load overwrites them, and
        /// it also switches label1 from AutoSize to a fixed size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.pic_üzenetkép = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pic_üzenetkép)).BeginInit();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 135);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";

            this.button_ok.Location = new System.Drawing.Point(12, 161);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(112, 32);
            this.button_ok.TabIndex = 1;
            this.button_ok.Text = "button1";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);

            this.pic_üzenetkép.BackColor = System.Drawing.Color.White;
            this.pic_üzenetkép.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic_üzenetkép.Location = new System.Drawing.Point(12, 12);
            this.pic_üzenetkép.Name = "pic_üzenetkép";
            this.pic_üzenetkép.Size = new System.Drawing.Size(112, 120);
            this.pic_üzenetkép.TabIndex = 2;
            this.pic_üzenetkép.TabStop = false;

            this.timer1.Enabled = true;
            this.timer1.Interval = 4000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.ClientSize = new System.Drawing.Size(138, 203);
            this.Controls.Add(this.pic_üzenetkép);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Name = "Form_üzenet";
            this.Text = "Dratetec Dominó";
            this.Load += new System.EventHandler(this.Form_üzenet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_üzenetkép)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
