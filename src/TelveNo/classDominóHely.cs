/*
 * One slot on a domino board, drawn as a picture box that shows a word pair as two square halves.
 * Assigning Szópár clears any earlier halves and builds a Label for each text half or a PictureBox
 * for each image half. It then lays them out in the order given by DominóHelyzet, and the
 * second-placed half stretches over the rest of the client area. The slot should already be sized
 * and oriented before the assignment, because the halves take their side from ClientSize and the
 * layout reads DominóHelyzet only at that moment. A click on either half is re-raised as a click
 * on the slot. The remaining members drive the background colour and the swap picture used as
 * board feedback.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelveNo;

namespace TelveNo
{
    public class ClassDominóHely : PictureBox
    {
        public ClassDominóHely()
        {
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        }


        /// <summary>
        /// cserehelySzíne is the resting colour of a swap slot; engedélySzíne and tiltásSzíne mark
        /// a drop as allowed or refused.
        /// </summary>
        private Color cserehelySzíne = Color.LightGray;
        private Color engedélySzíne = Color.Green;
        private Color tiltásSzíne = Color.Red;

        Label labelElsőSzó;
        Label labelMásodikSzó;
        PictureBox picboxElsőSzó;
        PictureBox picboxMásodikSzó;

        /// <summary>
        /// Read by ElemekElrendezése only when Szópár is assigned; changing it later does not move
        /// existing halves.
        /// </summary>
        EnumDominóHelyzet myDominóHelyzet;
        public EnumDominóHelyzet DominóHelyzet
        {
            get { return myDominóHelyzet; }
            set
            {
                myDominóHelyzet = value;
                bool állóHelyzet = ÁllóHelyzet();
                // The size goes through hasznos.MéretFordító only when the slot's shape disagrees
                // with the orientation: taller than wide is needed for the two standing positions,
                // wider than tall for the lying ones.
                if ((állóHelyzet && Size.Height < Size.Width) || (!állóHelyzet && Size.Width < Size.Height))
                {
                    Size = hasznos.MéretFordító(Size);
                }
            }
        }

        
        /// <summary>
        /// True only for the two vertical layouts, where one half sits above the other.
        /// </summary>
        public bool ÁllóHelyzet()
        {
            return myDominóHelyzet == EnumDominóHelyzet.ElsőSzóFel ||
                myDominóHelyzet == EnumDominóHelyzet.ElsőSzóLe;
        }

        /// <summary>
        /// Centre in the parent's coordinates, using integer division.
        /// </summary>
        public System.Drawing.Point középpont
        {
            get { return new Point(Left + Width / 2, Top + Height / 2); }
        }

        ClassSzópár mySzópár;
        public ClassSzópár Szópár
        {
            get { return mySzópár; }
            set
            {
                // Runs before the null test, so assigning null still removes the shown halves.
                Takarítás();
                if (value != null)
                {
                    mySzópár = value;
                    if (mySzópár.ElsőSzó.Típus == enumDominóFélKijelzőTípus.szöveg)
                    {
                        labelElsőSzó = new Label();
                        // Each half starts as a square whose side is the shorter client dimension;
                        // a 100x50 client gives 50x50 halves.
                        labelElsőSzó.Width = Math.Min(ClientSize.Width, ClientSize.Height);
                        labelElsőSzó.Height = labelElsőSzó.Width;
                        labelElsőSzó.TextAlign = ContentAlignment.MiddleCenter;
                        labelElsőSzó.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        labelElsőSzó.BackColor = Color.White;
                        labelElsőSzó.Text = mySzópár.ElsőSzó.Szó;
                        labelElsőSzó.Click += new EventHandler(labelElsőSzó_Click);
                        labelElsőSzó.MouseDown += new MouseEventHandler(labelElsőSzó_MouseDown);
                    }
                    else//kép
                    {
                        picboxElsőSzó = new PictureBox();
                        picboxElsőSzó.Width = Math.Min(ClientSize.Width, ClientSize.Height);
                        picboxElsőSzó.Height = picboxElsőSzó.Width;
                        picboxElsőSzó.SizeMode = PictureBoxSizeMode.StretchImage;
                        picboxElsőSzó.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        picboxElsőSzó.BackColor = Color.White;
                        picboxElsőSzó.Image = mySzópár.ElsőSzó.Kép;
                        picboxElsőSzó.Click += new EventHandler(picboxElsőSzó_Click);
                        picboxElsőSzó.MouseDown += new MouseEventHandler(picboxElsőSzó_MouseDown);
                    }

                    if (mySzópár.MásodikSzó.Típus == enumDominóFélKijelzőTípus.szöveg)
                    {
                        labelMásodikSzó = new Label();
                        labelMásodikSzó.Width = Math.Min(ClientSize.Width, ClientSize.Height);
                        labelMásodikSzó.Height = labelMásodikSzó.Width;
                        labelMásodikSzó.TextAlign = ContentAlignment.MiddleCenter;
                        labelMásodikSzó.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        labelMásodikSzó.BackColor = Color.White;
                        labelMásodikSzó.Text = mySzópár.MásodikSzó.Szó;
                        labelMásodikSzó.Click += new EventHandler(labelMásodikSzó_Click);
                        labelMásodikSzó.MouseDown += new MouseEventHandler(labelMásodikSzó_MouseDown);
                    }
                    else//kép
                    {
                        picboxMásodikSzó = new PictureBox();
                        picboxMásodikSzó.Width = Math.Min(ClientSize.Width, ClientSize.Height);
                        picboxMásodikSzó.Height = picboxMásodikSzó.Width;
                        picboxMásodikSzó.SizeMode = PictureBoxSizeMode.StretchImage;
                        picboxMásodikSzó.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        picboxMásodikSzó.BackColor = Color.White;
                        picboxMásodikSzó.Image = mySzópár.MásodikSzó.Kép;
                        picboxMásodikSzó.Click += new EventHandler(picboxMásodikSzó_Click);
                        picboxMásodikSzó.MouseDown += new MouseEventHandler(picboxMásodikSzó_MouseDown);
                    }
                    // Layout runs only once both halves exist, because it positions one half
                    // against the other.
                    ElemekElrendezése();
                }
            }
        }




        private void picboxMásodikSzó_MouseDown(object sender, MouseEventArgs e)
        {
            MásodikSzóMouseDown(e);
        }
        private void labelMásodikSzó_MouseDown(object sender, MouseEventArgs e)
        {
            MásodikSzóMouseDown(e);
        }
        private void MásodikSzóMouseDown(MouseEventArgs e)
        {
            Képmegjelenítés(e, mySzópár.MásodikSzó);
        }




        private void picboxElsőSzó_MouseDown(object sender, MouseEventArgs e)
        {
            ElsőSzóMouseDown(e);
        }
        private void ElsőSzóMouseDown(MouseEventArgs e)
        {
            Képmegjelenítés(e, mySzópár.ElsőSzó);
        }
        /// <summary>
        /// Opens the modal viewer only for a right-button press, only when the slot sits on a
        /// FormSzóKépDominó, and only when the help setting is on; the using block disposes the
        /// dialog after it closes.
        /// </summary>
        private void Képmegjelenítés(MouseEventArgs e, ClassSzóÉsKép classSzóÉsKép)
        {
            if (FindForm() is FormSzóKépDominó)
            {
                if (Beallitasok.SzóKépDominóSegítségAKépreKattintva)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        using (FormKépmegjelenítő kép = new FormKépmegjelenítő(classSzóÉsKép))
                            kép.ShowDialog();
                    }
                }
            }
        }

        private void labelElsőSzó_MouseDown(object sender, MouseEventArgs e)
        {
            ElsőSzóMouseDown(e);
        }

        private void picboxMásodikSzó_Click(object sender, EventArgs e)
        {
            // Re-raises the click on the slot itself, so handlers attached to the slot also fire
            // for clicks on either half.
            this.OnClick(new EventArgs());
        }

        private void labelMásodikSzó_Click(object sender, EventArgs e)
        {
            this.OnClick(new EventArgs());
        }

        private void picboxElsőSzó_Click(object sender, EventArgs e)
        {
            this.OnClick(new EventArgs());
        }

        private void labelElsőSzó_Click(object sender, EventArgs e)
        {
            this.OnClick(new EventArgs());
        }


        /// <summary>
        /// Acts only when a first half exists; Controls.Clear detaches every child before each half
        /// is disposed and its field reset, so foglalt reads false afterwards.
        /// </summary>
        private void Takarítás()
        {
            if (labelElsőSzó != null || picboxElsőSzó != null)
            {
                this.Controls.Clear();
                if (labelElsőSzó != null) labelElsőSzó.Dispose();
                if (labelMásodikSzó != null) labelMásodikSzó.Dispose();
                if (picboxElsőSzó != null) picboxElsőSzó.Dispose();
                if (picboxMásodikSzó != null) picboxMásodikSzó.Dispose();
                labelElsőSzó = null;
                labelMásodikSzó = null;
                picboxElsőSzó = null;
                picboxMásodikSzó = null;
            }
        }

        /// <summary>
        /// Reads and sets both label halves, so it needs a word pair whose two halves are both
        /// text.
        /// </summary>
        public void FontBeállítás()
        {
            Font = hasznos.betűméretezés(this.labelElsőSzó, 0.9);
            labelElsőSzó.Font = Font;
            labelMásodikSzó.Font = labelElsőSzó.Font;
        }

        /// <summary>
        /// A slot counts as occupied while a first half, label or picture, exists.
        /// </summary>
        public bool foglalt
        {
            get { return labelElsőSzó != null || picboxElsőSzó != null; }
        }

        bool myCsereHely;
        /// <summary>
        /// Each assignment reloads or clears the swap picture through CserehelyBeállítás.
        /// </summary>
        public bool CsereHely
        {
            get { return myCsereHely; }
            set
            {
                myCsereHely = value;
                CserehelyBeállítás();
            }
        }

        private void CserehelyBeállítás()
        {
            // The swap picture shows only on an enabled slot; disabling a swap slot falls back to
            // the plain grey look. The picture loaded by the previous call is released.
            Image régi = this.Image;
            if (myCsereHely && this.Enabled)
            {
                this.SizeMode = PictureBoxSizeMode.StretchImage;
                BackColor = Color.Silver;
                this.Image = Bitmap.FromFile(programpath.Képek + "csere.wmf");
            }
            else
            {
                BackColor = Color.LightGray;
                this.Image = null;
            }
            if (régi != null) régi.Dispose();
        }

        /// <summary>
        /// Enabled is set before the swap look is refreshed, because CserehelyBeállítás tests it.
        /// </summary>
        public bool Engedélyezett
        {
            get { return Enabled; }
            set
            {
                Enabled = value;
                CserehelyBeállítás();
            }
        }



        /// <summary>
        /// With a 100x50 client in ElsőSzóBalra, the first half sits at 0,0 as 50x50 and the second
        /// starts at Left 50 with width 100-50 = 50. ElsőSzóJobbra swaps the roles, and the two
        /// standing cases do the same vertically using Top and Height.
        /// </summary>
        private void ElemekElrendezése()
        {
            Control ElsőSzó;
            if (mySzópár.ElsőSzó.Típus == enumDominóFélKijelzőTípus.szöveg)
            {
                ElsőSzó = labelElsőSzó;
            }
            else
            {
                ElsőSzó = picboxElsőSzó;
            }
            Control MásodikSzó;
            if (mySzópár.MásodikSzó.Típus == enumDominóFélKijelzőTípus.szöveg)
            {
                MásodikSzó = labelMásodikSzó;
            }
            else
            {
                MásodikSzó = picboxMásodikSzó;
            }
            switch (myDominóHelyzet)
            {
                case EnumDominóHelyzet.ElsőSzóBalra:
                    ElsőSzó.Top = 0;
                    ElsőSzó.Left = 0;
                    MásodikSzó.Top = 0;
                    MásodikSzó.Left = ElsőSzó.Right;
                    MásodikSzó.Width = ClientSize.Width - MásodikSzó.Left;
                    break;
                case EnumDominóHelyzet.ElsőSzóFel:
                    ElsőSzó.Top = 0;
                    ElsőSzó.Left = 0;
                    MásodikSzó.Left = 0;
                    MásodikSzó.Top = ElsőSzó.Bottom;
                    MásodikSzó.Height = ClientSize.Height - MásodikSzó.Top;
                    break;
                case EnumDominóHelyzet.ElsőSzóJobbra:
                    MásodikSzó.Top = 0;
                    MásodikSzó.Left = 0;
                    ElsőSzó.Top = 0;
                    ElsőSzó.Left = MásodikSzó.Right;
                    ElsőSzó.Width = ClientSize.Width - ElsőSzó.Left;
                    break;
                case EnumDominóHelyzet.ElsőSzóLe:
                    MásodikSzó.Top = 0;
                    MásodikSzó.Left = 0;
                    ElsőSzó.Top = MásodikSzó.Bottom;
                    ElsőSzó.Left = 0;
                    ElsőSzó.Height = ClientSize.Height - ElsőSzó.Top;
                    break;
            }
            // The halves are added only after positioning, and in this order whatever the layout.
            Controls.Add(ElsőSzó);
            Controls.Add(MásodikSzó);
        }

        /// <summary>
        /// A swap slot returns to its own grey; any other slot takes the empty-slot colour from
        /// Beallitasok.
        /// </summary>
        internal void AlapszínreVált()
        {
            if (myCsereHely)
            {
                BackColor = cserehelySzíne;
            }
            else
            {
                BackColor = Beallitasok._ÜresDominóhelySzíne;
            }
        }

        /// <summary>
        /// A swap slot shows the allowed colour even here, so it is never marked as refused.
        /// </summary>
        internal void TiltottSzínreVált()
        {
            if (myCsereHely)
            {
                EngedélySzínreVált();
            }
            else
            {
                BackColor = tiltásSzíne;
            }
        }

        internal void EngedélySzínreVált()
        {
            BackColor = engedélySzíne;
        }
    }
}
