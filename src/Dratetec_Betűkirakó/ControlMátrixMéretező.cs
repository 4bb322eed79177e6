/*
 * Draws a grid of MaximumMéret cells and lets the user pick a rectangle of cells, counted from the
 * top-left corner, by pressing or dragging with the left mouse button. Each mouse position becomes
 * a cell count through the per-cell pixel size, which EgységméretSzámítás recomputes from the
 * client size before every use. The JelenlegiKijelölésMérete setter clamps that count between
 * MinimumMéret and MaximumMéret and repaints on change. The mouse handler then raises
 * ÉrtékÁtállításEsemény if the clamped value differs from before. Painting redraws the whole
 * control through a Graphics object created on the spot.
 */
namespace Dratetec_Betűkirakó {
    public class ControlMátrixMéretező : System.Windows.Forms.Control {
        private System.Drawing.Size myMaximumMéret = new System.Drawing.Size(8, 8);
        private System.Drawing.Size myMinimumMéret = new System.Drawing.Size(2, 2);
        /// <summary>
        /// Selected columns (X) and rows (Y). It starts at (0,0), below the default minimum,
        /// because clamping only happens in the property setter.
        /// </summary>
        private System.Drawing.Point myJelenlegiKijelölésMérete = new System.Drawing.Point();
        /// <summary>
        /// Pixel width and height of one cell. It goes stale after a resize until
        /// EgységméretSzámítás runs again, which every drawing and mouse path does first.
        /// </summary>
        private System.Drawing.SizeF egységméret;

        // egy delegált kezdetei és esemény létrejötte
        public delegate void ÉrtékÁtállítás(System.Drawing.Point value);
        /// <summary>
        /// Raised only from mouse input, with the clamped selection, and only when it changed;
        /// assigning JelenlegiKijelölésMérete in code does not raise it.
        /// </summary>
        public event ÉrtékÁtállítás ÉrtékÁtállításEsemény;

        private System.ComponentModel.IContainer components = null;

        public ControlMátrixMéretező() {
            EgységméretSzámítás();
            this.BackColor = System.Drawing.Color.LightGray;
            this.Click += new System.EventHandler(this.ControlMátrixMéretező_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlMátrixMéretező_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlMátrixMéretező_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ControlMátrixMéretező_MouseMove);
            // The empty handler keeps the event non-null, so EgérEseményKezelés can invoke it
            // without checking for subscribers.
            this.ÉrtékÁtállításEsemény += new ÉrtékÁtállítás(ControlMátrixMéretező_ÉrtékÁtállításEsemény);
        }

        private void ControlMátrixMéretező_ÉrtékÁtállításEsemény(System.Drawing.Point value) {
        }

        private void ControlMátrixMéretező_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            EgérEseményKezelés(e);
        }

        private void EgérEseményKezelés(System.Windows.Forms.MouseEventArgs e) {
            //megnézem, hogy a bal gomb le van-e nyomva
            if (e.Button == System.Windows.Forms.MouseButtons.Left) {
                // Recomputed here so the cell size matches the current client size even if the
                // control was resized since the last paint.
                EgységméretSzámítás();
                System.Drawing.Point előzőÉrték = myJelenlegiKijelölésMérete;
                System.Diagnostics.Debugger.Log(0, "Egérlenyomáshely", e.Location.ToString());
                // Converts pixels to a 1-based cell count, truncated. With an 80x80 client area
                // and an 8x8 maximum each cell is 10 pixels, so a press at (25, 37) gives (3, 4).
                // Positions left of or above the control give 0 or less, and the setter raises
                // them to the minimum.
                this.JelenlegiKijelölésMérete = new System.Drawing.Point((int)(e.X / egységméret.Width + 1), (int)(e.Y / egységméret.Height + 1));
                this.FindForm().Text = this.JelenlegiKijelölésMérete.ToString();
                // Compared after the setter has clamped, so dragging inside the same cell or past
                // the edge raises no further events.
                if (!előzőÉrték.Equals(myJelenlegiKijelölésMérete)) {
                    this.ÉrtékÁtállításEsemény(myJelenlegiKijelölésMérete);
                }
            }
        }

        private void ControlMátrixMéretező_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            EgérEseményKezelés(e);
        }

        private void ControlMátrixMéretező_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            Bevonalazás();
        }

        private void ControlMátrixMéretező_Click(object sender, System.EventArgs e) {
            Bevonalazás();
        }

        /// <summary>
        /// Ez adja meg a táblázat maximális méretét. Ez a kijelölésnek lesz maximuma is egyben.
        /// </summary>
        public System.Drawing.Size MaximumMéret {
            get { return myMaximumMéret; }
            set {
                // The current selection is not re-clamped here; it keeps its value until it is
                // next assigned, even if it now exceeds the new maximum.
                myMaximumMéret = value;
                EgységméretSzámítás();
                Bevonalazás();
            }
        }

        /// <summary>
        /// Beállítja a kijelölés lehetséges minimumát
        /// </summary>
        public System.Drawing.Size MinimumMéret {
            get { return myMinimumMéret; }
            // Neither re-clamps nor repaints; the new minimum takes effect on the next assignment
            // of JelenlegiKijelölésMérete.
            set { myMinimumMéret = value; }
        }

        private void Bevonalazás() {
            EgységméretSzámítás();

            System.Drawing.Graphics g = this.CreateGraphics();
            System.Drawing.Brush VilágosszürkeTégla = System.Drawing.Brushes.LightGray;
            System.Drawing.Brush KékTégla = System.Drawing.Brushes.Blue;
            System.Drawing.Pen FeketeFerde = new System.Drawing.Pen(System.Drawing.Color.Black);
            System.Drawing.Pen SzürkeFerde = new System.Drawing.Pen(System.Drawing.Color.Gray);

            g.FillRectangle(VilágosszürkeTégla, 0, 0, this.ClientSize.Width, this.ClientSize.Height);
            // The selection is filled in blue from the top-left corner, X cells wide and Y cells
            // high.
            g.FillRectangle(KékTégla, 0, 0, (this.myJelenlegiKijelölésMérete.X) * egységméret.Width, myJelenlegiKijelölésMérete.Y * egységméret.Height);

            g.DrawRectangle(FeketeFerde, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            // Each interior boundary, for columns and rows 1 to maximum minus 1, gets a gray line
            // one pixel before a black line; the outer edge is covered by the black frame.
            for (int i = 1; i < myMaximumMéret.Width; i++) g.DrawLine(SzürkeFerde, i * egységméret.Width - 1, 0, i * egységméret.Width - 1, this.ClientSize.Height);
            for (int i = 1; i < myMaximumMéret.Height; i++) g.DrawLine(SzürkeFerde, 0, i * egységméret.Height - 1, this.ClientSize.Width, i * egységméret.Height - 1);
            for (int i = 1; i < myMaximumMéret.Width; i++) g.DrawLine(FeketeFerde, i * egységméret.Width, 0, i * egységméret.Width, this.ClientSize.Height);
            for (int i = 1; i < myMaximumMéret.Height; i++) g.DrawLine(FeketeFerde, 0, i * egységméret.Height, this.ClientSize.Width, i * egységméret.Height);
            g.Save();
            FeketeFerde.Dispose();
            SzürkeFerde.Dispose();
            g.Dispose();
        }

        private void EgységméretSzámítás() {
            // A zero dimension is stored back as 1, so the divisions below never divide by zero.
            if (myMaximumMéret.Width == 0) {
                myMaximumMéret.Width = 1;
            }

            if (myMaximumMéret.Height == 0) {
                myMaximumMéret.Height = 1;
            }

            // Cells share the client area evenly as fractions: 100 pixels over 8 columns gives
            // 12.5 pixels each.
            egységméret.Width = (float)this.ClientSize.Width / (float)myMaximumMéret.Width;
            egységméret.Height = (float)this.ClientSize.Height / (float)myMaximumMéret.Height;
        }

        public System.Drawing.Point JelenlegiKijelölésMérete {
            get { return myJelenlegiKijelölésMérete; }
            set {
                var előzőÉrték = myJelenlegiKijelölésMérete;
                myJelenlegiKijelölésMérete = value;
                // The minimum is applied before the maximum, so if the minimum ever exceeds the
                // maximum, the maximum wins.
                if (myJelenlegiKijelölésMérete.X < myMinimumMéret.Width) {
                    myJelenlegiKijelölésMérete.X = myMinimumMéret.Width;
                }

                if (myJelenlegiKijelölésMérete.Y < myMinimumMéret.Height) {
                    myJelenlegiKijelölésMérete.Y = myMinimumMéret.Height;
                }

                if (myJelenlegiKijelölésMérete.X > myMaximumMéret.Width) {
                    myJelenlegiKijelölésMérete.X = myMaximumMéret.Width;
                }

                if (myJelenlegiKijelölésMérete.Y > myMaximumMéret.Height) {
                    myJelenlegiKijelölésMérete.Y = myMaximumMéret.Height;
                }

                // Repaints only on a real change after clamping; raising the event is left to the
                // mouse handler.
                if (myJelenlegiKijelölésMérete.X != előzőÉrték.X || myJelenlegiKijelölésMérete.Y != előzőÉrték.Y) {
                    Bevonalazás();
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
