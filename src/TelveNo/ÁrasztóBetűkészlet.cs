/*
 * A PictureBox that holds a vertical stack of bordered labels, one per letter, and raises
 * betűrekattintásEsemény with the text of the label that is clicked. Setting Betűszám or Height
 * rebuilds or resizes the stack: the box's width is set equal to one label's height, and the
 * labels are then laid out centred vertically. Feltölt must come after the labels exist, because
 * it indexes labelBetűk; it fills the labels with strings from hasznos, gives them all one font,
 * and logs the board size and letters to közös.Történet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace TelveNo
{
    class ÁrasztóBetűkészlet:PictureBox
    {
        /// <summary>
        /// Null until Betűszám or Height is first set; Betűszám replaces the whole array each time
        /// it changes.
        /// </summary>
        Label[] labelBetűk;
        /// <summary>
        /// Index of the label with the widest preferred text, set by LegszélesebbKeresése; it is 0
        /// until Feltölt runs.
        /// </summary>
        int myLegszélesebbBetű;


        public delegate void betűreKattintás(string lenyomottBetű);
        event betűreKattintás myBetűrekattintás;
        /// <summary>
        /// The add and remove accessors forward to the private field, so outside subscribers share
        /// one invocation list with the empty handler added in AlapBeállítás.
        /// </summary>
        public event betűreKattintás betűrekattintásEsemény
        {
            add
            {
                myBetűrekattintás += value;
            }
            remove
            {
                myBetűrekattintás -= value;
            }
        }

        public ÁrasztóBetűkészlet()
        {
            AlapBeállítás();

        }

        void AlapBeállítás()
        {
            BackColor = Color.Transparent;
            BorderStyle = BorderStyle.None;
            SizeMode = PictureBoxSizeMode.StretchImage;

            // This empty handler keeps myBetűrekattintás non-null, so the Click handler can invoke it
            // with no outside subscriber.
            myBetűrekattintás += ÁrasztóBetűkészlet_betűrekattintásEsemény;
        }

        int myBetűszám;
        void ÁrasztóBetűkészlet_betűrekattintásEsemény(string lenyomottBetű)
        {
        }

        /// <summary>
        /// Width is derived from Height, so the Size and Width setters throw and only Height can be
        /// set from outside.
        /// </summary>
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                throw new Exception("Nem állíthatod be ezt a tulajdonságot!");
            }
        }
        new public int Width 
        {
            get
            {
                return base.Width;
            }
            set
            {
                throw new Exception("Nem állíthatod be ezt a tulajdonságot!");
            }
        }
        new public int Height
        {
            get { return base.Height; }
            set
            {
                base .Height = value;

           
            // If no count was set yet, the default of 6 keeps the following divisions by
            // myBetűszám from using zero.
            if (myBetűszám == 0) Betűszám = 6;
            SzélességSzámítás();
            BetűkElrendezése();
            }

        }


        void SzélességSzámítás()
        {
            // Each label is square: the gaps are taken from the height and the rest is split
            // evenly, e.g. height 330, Térköz 6, 6 letters gives (330-30)/6 = 50, so the width
            // becomes 50.
            int lehetségosÖsszmagasság = ClientSize.Height -  Beallitasok.Térköz * (myBetűszám - 1);
            int betűmagasság = lehetségosÖsszmagasság / myBetűszám;
            base.Width = betűmagasság;
        }

        public int Betűszám
        {
            get { return myBetűszám; }
            set
            {
                myBetűszám = value;
                // The old labels are removed and disposed before new ones are created, so Controls
                // never holds stale labels.
                Takarítás();
                labelBetűk = new Label[myBetűszám];
                for (int i = 0; i < labelBetűk.Length; i++)
                {
                    labelBetűk[i] = LabelFactory();
                    Controls.Add(labelBetűk[i]);
                    labelBetűk[i].Click += ÁrasztóBetűkészlet_Click;
                    labelBetűk[i].MouseDown += ÁrasztóBetűkészlet_MouseDown;
                    labelBetűk[i].MouseUp += ÁrasztóBetűkészlet_MouseUp;

                }
                SzélességSzámítás();
                BetűkElrendezése();

            }
        }

        void ÁrasztóBetűkészlet_MouseUp(object sender, MouseEventArgs e)
        {
            Label kinél = (Label)sender;
            // Undoes the MouseDown highlight, so the coral colour shows only while the button is
            // held down.
            kinél.BackColor = Color.White;
        }

        void ÁrasztóBetűkészlet_MouseDown(object sender, MouseEventArgs e)
        {
            Label kinél = (Label)sender;
            kinél.BackColor = Color.LightCoral;

        }

        void ÁrasztóBetűkészlet_Click(object sender, EventArgs e)
        {
            if (!(sender is Label))
            {
                return;
            }

            Label kinél = (Label)sender;
            kinél.BackColor = Color.LightCoral;
            // The field is never null here, because AlapBeállítás always subscribes the empty
            // handler.
            myBetűrekattintás(kinél.Text);

        }

        void BetűkElrendezése()
        {

            if (labelBetűk == null) return;

            Size labelMéret = new Size(ClientSize.Width,
                (ClientSize.Height - Beallitasok.Térköz * (myBetűszám-1)) / myBetűszám);

            for(int  i = 0;i<labelBetűk.Length;i++)
            {
                labelBetűk[i].Size = labelMéret;
                labelBetűk[i].Left = 0;


                if (i == 0)
                {

                    // This centres the block. Integer division can leave spare pixels: height 333
                    // gives labels of 303/6 = 50, a block of 330, and a top of 166-165 = 1.
                    labelBetűk[i].Top = ClientSize.Height / 2 - (labelMéret.Height *myBetűszám + Beallitasok.Térköz *(myBetűszám -1)) /2;
                }
                else
                {
                    // Every later label is placed one gap below the bottom of the label before it.
                    labelBetűk[i].Top = labelBetűk[i - 1].Bottom + Beallitasok.Térköz;
                }

            }
            

        }

        Label LabelFactory()
        {
            Label ezLett = new Label();
            ezLett.BackColor = Color.White;
            ezLett.BorderStyle = BorderStyle.FixedSingle;
            ezLett.AutoSize = false;
            ezLett.TextAlign = ContentAlignment.MiddleCenter;

   

            return ezLett;
        }

        void Takarítás()
        {
            if (labelBetűk != null)
            {
                for (int i = 0; i < labelBetűk.Length; i++)
                {
                   
                    Controls.Remove(labelBetűk[i]);
                    labelBetűk[i].Dispose();
                }
                labelBetűk = null;
            }
        }
        public void Feltölt(string alapbetű)
        {
            // The loop runs over labelBetűk.Length and expects betűk to have at least that many
            // items.
            string[] betűk = hasznos.PontosanMeghatározottSzámúÖsszetéveszthetőBetű(alapbetű, myBetűszám);
            string esemény = "Játéktábla mérete: "+Beallitasok.ÁrasztóJátéktáblaMérete.Width+"x"+Beallitasok.ÁrasztóJátéktáblaMérete.Height+", betűk: ";
            for (int i = 0; i < labelBetűk.Length; i++)
            {
                labelBetűk[i].Text = betűk[i];
                esemény += betűk[i];
                if (i < betűk.Length - 1) esemény += ", ";
                
            }
            Méretezés();
            közös.Történet.add(esemény, 2);

        }

        void Méretezés()
        {
            LegszélesebbKeresése();
            // Only the widest text is fitted; its font is then copied to the others, so every
            // label shows the same size.
            labelBetűk[myLegszélesebbBetű].Font = hasznos.betűméretezés(labelBetűk[myLegszélesebbBetű], 0.8);
            for(int i = 0;i<labelBetűk.Length;i++)
            {
                if (i != myLegszélesebbBetű) labelBetűk[i].Font = labelBetűk[myLegszélesebbBetű].Font;
            }

        }

        private void LegszélesebbKeresése()
        {
            int sorszám = 0;
            for(int i  = 1; i< labelBetűk.Length;i++)
            {
                // The comparison is strict, so on a tie the earlier label is kept.
                if (labelBetűk[i].GetPreferredSize(new Size()).Width  > labelBetűk[sorszám].GetPreferredSize(new Size()).Width)
                {
                    sorszám = i;
                }
            }
            myLegszélesebbBetű = sorszám;
        }

        public string[] Betűkészlet
        {
            get
            {
                // Builds a new array of the current label texts, so callers can't change the
                // labels through it.
                string[] betűk = new string[labelBetűk.Length];
                for (int i = 0; i < betűk.Length; i++)
                {
                    betűk[i] = labelBetűk[i].Text;
                }
                return betűk;
            }
        }

        public int LegszélesebbBetűSorszáma
        {
            get { return myLegszélesebbBetű; }
        }
        
    }
}
