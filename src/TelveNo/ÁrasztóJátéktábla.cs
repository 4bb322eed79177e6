/*
 * Shows a grid of letter cells on a transparent picture box and runs a flood game on it. The
 * region of cells connected to the top-left cell and showing its letter is highlighted and
 * counted. Each entered letter replaces that region's letter, so the region can take in
 * neighbours. MátrixMérete builds the cells and must be set before BetűkészletMegadása fills them
 * with random letters. EgyBetűBeadása then plays one move, and Ellenőr reports whether the whole
 * grid shows one letter. Both fills share the VoltMár flags on the cells, so the flags are cleared
 * before each fill.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    class ÁrasztóJátéktábla:PictureBox
    {
        /// <summary>
        /// Cells indexed as [column, row]; null until MátrixMérete is first set.
        /// </summary>
        private ÁrasztóBetű[,] labelElemek;
        private Size myMátrixMérete;
        /// <summary>
        /// Number of cells highlighted by the last színezés run; VoltmárJelzésekTörlése resets it
        /// to zero.
        /// </summary>
        private int myElárasztottBetűkSzáma;


        public ÁrasztóJátéktábla()
        {
            AlapBeállítás();
        }

        private void AlapBeállítás()
        {
            BackColor = Color.Transparent;
            BorderStyle = BorderStyle.None;
            SizeMode = PictureBoxSizeMode.StretchImage;
        }

        public Size MátrixMérete
        {
            get
            {
                return myMátrixMérete;
            }

            set
            {
                // Takarítás runs before the new size is stored because it walks the old array
                // using the old dimensions.
                Takarítás();
                myMátrixMérete = value;
                labelElemek = new ÁrasztóBetű[myMátrixMérete.Width, myMátrixMérete.Height];
                ElemekFeltöltése();

            }
        }

        /// <summary>
        /// Cells are sized and placed from the ClientSize at this moment, so the box should get its
        /// final size before MátrixMérete is set; resizing later does not move them. Example: a
        /// 300x300 client with a 7x7 matrix gives 42x42 cells spanning 294 pixels, so the grid
        /// starts at 150 - 147 = 3.
        /// </summary>
        private void ElemekFeltöltése()
        {
            Size méret = ElemMéretMeghatározó();
            for (int i=0; i<myMátrixMérete.Width; i++)
            {
                for (int j=0; j<myMátrixMérete.Height; j++)
                {
                    labelElemek[i, j] = LabelFactory();
                    labelElemek[i, j].Size = méret;
                    if(i==0 && j==0)
                    {
                        labelElemek[i, j].Left = ClientSize.Width / 2 - méret.Width * myMátrixMérete.Width / 2;
                        labelElemek[i, j].Top = this.ClientSize.Height / 2 - méret.Height * myMátrixMérete.Height / 2;
                    }else
                    {
                        // Every other cell is offset from the top-left one, which is always placed
                        // first because i and j both start at 0.
                        labelElemek[i, j].Left = labelElemek[0, 0].Left + méret.Width * i;
                        labelElemek[i, j].Top = labelElemek[0, 0].Top + méret.Height * j;
                    }
                    Controls.Add(labelElemek[i, j]);
                    labelElemek[i, j].Text = i + ", " + j;
                }
            }
        }

        /// <summary>
        /// Integer division leaves the leftover pixels as margin; a zero width or height makes it
        /// throw DivideByZeroException.
        /// </summary>
        private Size ElemMéretMeghatározó()
        {
            return new Size
            {
                Width = ClientSize.Width / myMátrixMérete.Width,
                Height = ClientSize.Height / myMátrixMérete.Height
            };
        }

        private ÁrasztóBetű LabelFactory()
        {
            ÁrasztóBetű label = new ÁrasztóBetű();

            label.BackColor = Color.White;
            label.BorderStyle = BorderStyle.FixedSingle;
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.VoltMár = false;
            return label;
        }

        private void Takarítás()
        {
            if(labelElemek != null)
            {
                for (int i = 0; i < myMátrixMérete.Width; i++)
                {
                    for (int j = 0; j < myMátrixMérete.Height; j++)
                    {
                        Controls.Remove(labelElemek[i, j]);
                        labelElemek[i, j].Dispose();
                    }
                }
                labelElemek = null;
            }
        }

        /// <summary>
        /// legszélesebb is an index into betűk; labelElemek must already exist, so MátrixMérete has
        /// to be set first.
        /// </summary>
        public void BetűkészletMegadása(string[] betűk, int legszélesebb)
        {
            FontBeállítás(betűk[legszélesebb]);

            Random r = new Random();
            foreach (Label l in labelElemek)
            {
                l.Text = betűk[r.Next(betűk.Length)];
                l.BackColor = Color.White;
                l.ResetForeColor();
            }
            // Highlights and counts the starting region around the top-left cell, from zero and
            // without the marks of an earlier game.
            VoltmárJelzésekTörlése();
            színezés(labelElemek[0, 0].Text, 0, 0);
        }

        private void FontBeállítás(string legszélesebbBetű)
        {
            // The top-left cell briefly holds the widest letter so the font is sized for it; the
            // random fill in BetűkészletMegadása then overwrites this text.
            labelElemek[0, 0].Text = legszélesebbBetű;
            labelElemek[0, 0].Font = hasznos.betűméretezés(labelElemek[0, 0], 0.8);
            foreach (Label l in labelElemek)
            {
                if (l != labelElemek[0, 0])
                {
                    l.Font = labelElemek[0, 0].Font;
                }
            }
        }

        public void EgyBetűBeadása(string betű)
        {
            // The flags must be clear before the replacement fill, and cleared again after it,
            // because that fill leaves every visited cell marked.
            VoltmárJelzésekTörlése();
            elemvizsgálat(labelElemek[0, 0].Text, betű, 0, 0);
            VoltmárJelzésekTörlése();
            // The top-left cell now shows betű, so the highlighted region also takes in neighbours
            // that already showed betű. Colours are not reset here, so earlier highlighted cells
            // stay highlighted.
            színezés(betű, 0, 0);
        }

        private void színezés(string betű, int x, int y)
        {
            if (x >= myMátrixMérete.Width || y >= myMátrixMérete.Height || x < 0 || y < 0) return;

            // A cell is marked before its text is checked, so each cell is entered at most once
            // per fill; non-matching border cells are marked but left uncoloured.
            if (labelElemek[x, y].VoltMár) return;

            labelElemek[x, y].VoltMár = true;

            if (labelElemek[x, y].Text == betű)
            {
                színezés(betű, x + 1, y);
                színezés(betű, x - 1, y);
                színezés(betű, x, y + 1);
                színezés(betű, x, y - 1);
                elemkiszínezés(labelElemek[x, y]);
                // Only cells whose text matches are counted.
                ++myElárasztottBetűkSzáma;
            }
        }

        private void elemkiszínezés(Label l)
        {
            l.ForeColor = Color.White;
            l.BackColor = Color.LightCoral;
        }
        
        public int ElárasztottBetűkSzáma
        {
            get
            {
                return myElárasztottBetűkSzáma;
            }
        }

        public int ElemekSzáma
        {
            get
            {
                // For example, a 7x7 matrix gives 49, which ElárasztottBetűkSzáma reaches once the
                // whole grid is highlighted.
                return MátrixMérete.Width * myMátrixMérete.Height;
            }
        }

        private void VoltmárJelzésekTörlése()
        {
            foreach(ÁrasztóBetű Á in labelElemek)
            {
                Á.VoltMár = false;
            }
            this.myElárasztottBetűkSzáma = 0;
        }

        private void elemvizsgálat(string keresettBetű, string újbetű, int x, int y)
        {
            if (x >= myMátrixMérete.Width || y >= myMátrixMérete.Height || x < 0 || y < 0) return;

            if (labelElemek[x, y].VoltMár) return;

            labelElemek[x, y].VoltMár = true;
            if (labelElemek[x, y].Text == keresettBetű)
            {
                elemvizsgálat(keresettBetű, újbetű, x + 1, y);
                elemvizsgálat(keresettBetű, újbetű, x, y + 1);
                elemvizsgálat(keresettBetű, újbetű, x - 1, y);
                elemvizsgálat(keresettBetű, újbetű, x, y - 1);

                // The text changes only after the neighbours have been visited, and the VoltMár
                // flags keep changed cells from being entered again.
                labelElemek[x, y].Text = újbetű;
            }
        }

        /// <summary>
        /// Returns true when every cell shows the same text as the top-left cell.
        /// </summary>
        public bool Ellenőr()
        {
            string keresettBetű = labelElemek[0, 0].Text;
            foreach (ÁrasztóBetű Á in labelElemek)
            {
                if(Á.Text != keresettBetű)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The Size and Width setters throw, so only Height can change the size; it sets the width
        /// to the same value, which keeps the box square.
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

        public new int Width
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

        public new int Height
        {
            get
            {
                return base.Height;
            }

            set
            {
                base.Height = value;
                base.Width = value;
            }
        }
    }
}
