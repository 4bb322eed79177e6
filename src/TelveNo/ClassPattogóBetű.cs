/*
 * A letter tile that grows into view, bounces around its ClassFociJátéktér parent, and shrinks
 * away when removed, each animation driven by its own 10 ms Windows Forms timer. Bedobás starts
 * the growing timer and Start starts the moving timer. Megszüntet stops the movement and starts
 * the shrinking timer, which finally asks the parent to delete the tile. Every move goes through
 * the Hely property, which keeps a fractional position, updates the on-screen location and asks
 * the parent to check for a hit; the mover tick then asks the parent to check collisions. Wall
 * bounces flip the matching velocity component and play a sound chosen by the tile's id.
 */
namespace TelveNo {
    internal class ClassPattogóBetű : System.Windows.Forms.Label {
        private System.Windows.Forms.Timer timerMozgató;
        private System.Windows.Forms.Timer timerMegszüntető;
        private int csökkentésköz;
        private System.Windows.Forms.Timer timerBevezető;
        private System.Drawing.Size myVégméret;
        private int növelésköz;
        /// <summary>
        /// Speed cap in pixels per tick, applied separately to X and to Y in the Sebesség setter.
        /// </summary>
        private int maximálisSebesség = 8;
        /// <summary>
        /// Passed to the wall-bounce sound lookup, so the bounce sound is chosen per tile.
        /// </summary>
        private int id;
        private string myBetű;
        /// <summary>
        /// Fractional position. Steps are computed from this rather than from Location, so
        /// sub-pixel velocities still add up over ticks instead of being lost to truncation.
        /// </summary>
        private System.Drawing.PointF myHely;
        private Vector mySebesség = new Vector();

        public ClassPattogóBetű(int pId) {
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BackColor = System.Drawing.Color.White;
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            id = pId;
            MozgatóBeállítás();
            MegszüntetőBeállítás();
            BevezetőBeállítás();
        }

        private void BevezetőBeállítás() {
            timerBevezető = new System.Windows.Forms.Timer();
            timerBevezető.Enabled = false;
            timerBevezető.Interval = 10;
            timerBevezető.Tick += new System.EventHandler(timerBevezető_Tick);
        }

        private void timerBevezető_Tick(object sender, System.EventArgs e) {
            // Grows by one step per tick until within one step of the target, then snaps to it. A
            // 50-pixel target gives a step of 10 and widths 1, 11, 21, 31, 41, then 50.
            if (this.Width > myVégméret.Width - növelésköz) {
                this.Size = myVégméret;
                this.Font = hasznos.betűméretezés(this);
                timerBevezető.Enabled = false;
            }
            else {
                // Height follows Width, so the tile grows as a square, and shifting by half a step
                // each way keeps its centre in place.
                this.Size = new System.Drawing.Size(this.Width + növelésköz, this.Width + növelésköz);
                this.Location = new System.Drawing.Point(this.Left - növelésköz / 2, this.Top - növelésköz / 2);
            }
        }

        public void Bedobás() {
            myVégméret = this.Size;
            // Shrinks to 1x1 at the centre of its current bounds; the previous size becomes the
            // target that the growing timer works back up to.
            this.Size = new System.Drawing.Size(1, 1);
            this.Location = new System.Drawing.Point(this.Left + myVégméret.Width / 2 - 1, this.Top + myVégméret.Height / 2 - 1);
            // The step is a fifth of the target width, so the tile grows back in about five ticks.
            növelésköz = myVégméret.Width / 5;
            timerBevezető.Enabled = true;
        }

        public string Betű {
            get { return myBetű; }
            set {
                myBetű = value;
                this.Text = myBetű;
                this.Font = hasznos.betűméretezés(this);
            }
        }

        public System.Drawing.PointF Hely {
            get { return myHely; }
            set {
                myHely = value;
                // The on-screen location is the fractional position truncated toward zero.
                this.Location = new System.Drawing.Point((int)Hely.X, (int)Hely.Y);

                if (this.Parent != null) {
                    if (this.Parent is ClassFociJátéktér) {
                        ((ClassFociJátéktér)this.Parent).TalálatEllenőrzés(this);
                    }
                }
            }
        }

        private void MozgatóBeállítás() {
            timerMozgató = new System.Windows.Forms.Timer();
            timerMozgató.Interval = 10;
            timerMozgató.Tick += new System.EventHandler(timerMozgató_Tick);
        }

        private void timerMozgató_Tick(object sender, System.EventArgs e) {
            // Stationary or detached tiles skip the tick, because LépEgyet and the collision check
            // both need a parent.
            if (mySebesség.X == 0 && mySebesség.Y == 0) return;
            if (this.Parent == null) return;

            LépEgyet();
            // If anything during the move disabled this timer, as Stop does, the collision check
            // is skipped.
            if (timerMozgató.Enabled) {
                ((ClassFociJátéktér)this.Parent).ÜtközésEllenőrzés(this);
            }
        }

        public void LépEgyet() {
            if (mySebesség.X != 0 || mySebesség.Y != 0) {
                bool VisszaFordítás_Kell_e = false;
                System.Drawing.PointF KövetkezőHely = Vector.NextPoint(myHely, mySebesség);

                // At each wall the next position is clamped one pixel inside and that velocity
                // component is reversed. With a 400-pixel-wide parent and a 40-pixel tile, a next
                // X of 365 becomes 359 and the X velocity changes sign.
                if (KövetkezőHely.X <= 0) {
                    KövetkezőHely.X = 1;
                    mySebesség.X = mySebesség.X * -1;
                    VisszaFordítás_Kell_e = true;
                }

                if (KövetkezőHely.X >= this.Parent.ClientSize.Width - this.Width) {
                    KövetkezőHely.X = this.Parent.ClientSize.Width - this.Width - 1;
                    mySebesség.X = mySebesség.X * -1;
                    VisszaFordítás_Kell_e = true;
                }

                if (KövetkezőHely.Y <= 0) {
                    KövetkezőHely.Y = 1;
                    mySebesség.Y = mySebesség.Y * -1;
                    VisszaFordítás_Kell_e = true;
                }

                if (KövetkezőHely.Y >= this.Parent.ClientSize.Height - this.Height) {
                    KövetkezőHely.Y = this.Parent.ClientSize.Height - this.Height - 1;
                    mySebesség.Y = mySebesség.Y * -1;
                    VisszaFordítás_Kell_e = true;
                }

                // Assigning through Hely also triggers the parent's hit check. The sound plays
                // once per step, even if two walls were hit.
                Hely = KövetkezőHely;
                if (VisszaFordítás_Kell_e) HangotAd();
            }
        }

        public void HangotAd() {
            if (Beallitasok.DominóHangeffektekHasználata) {
                try {
                    // Any exception from sound playback is caught and ignored, so a failed sound
                    // does not interrupt the move.
                    classDominóStatic.FociHang(programpath.FociFalnakÜtközik(id));
                }
                catch (System.Exception) {
                }
            }
        }

        public void VisszaLépEgyet() {
            // Undoes one step along the current velocity; because it goes through Hely, the
            // parent's hit check runs again.
            Hely = Vector.PreviousPoint(Hely, mySebesség);
        }

        public Vector Sebesség {
            get { return mySebesség; }
            set {
                mySebesség = value;

                // A vector shorter than the configured minimum is replaced by one built from it
                // and that minimum.
                if (Vector.VektorHossza(mySebesség) < Beallitasok.FociSebességMinimum) {
                    mySebesség = new Vector(mySebesség, Beallitasok.FociSebességMinimum);
                }

                // Components are capped separately, which can change the direction: (12, 3)
                // becomes (8, 3).
                if (System.Math.Abs(mySebesség.X) > maximálisSebesség) {
                    mySebesség.X = maximálisSebesség * System.Math.Sign(mySebesség.X);
                }

                if (System.Math.Abs(mySebesség.Y) > maximálisSebesség) {
                    mySebesség.Y = maximálisSebesség * System.Math.Sign(mySebesség.Y);
                }
            }
        }

        public void Start() {
            // Brought to the front so the moving tile draws above its sibling controls.
            this.BringToFront();
            timerMozgató.Enabled = true;
        }

        public void Stop() {
            timerMozgató.Enabled = false;
        }

        internal void Megszüntet() {
            // The shrink step is a fifth of the width the tile has before shrinking starts.
            csökkentésköz = this.Width / 5;
            Stop();
            if (Beallitasok.DominóHangeffektekHasználata) {
                classDominóStatic.FociHang(programpath.FociHangKapubaJóBetű);
            }

            timerMegszüntető.Enabled = true;
        }

        private void MegszüntetőBeállítás() {
            timerMegszüntető = new System.Windows.Forms.Timer();
            timerMegszüntető.Interval = 10;
            timerMegszüntető.Enabled = false;
            timerMegszüntető.Tick += new System.EventHandler(timerMegszüntető_Tick);
        }

        private void timerMegszüntető_Tick(object sender, System.EventArgs e) {
            // Taking the step off the size and half of it on the left and top keeps the square
            // centred. Width 50 with a step of 10 goes 40, 30, 20, 10, 0.
            this.Width = this.Width - csökkentésköz;
            this.Height = this.Width;
            this.Location = new System.Drawing.Point(this.Left + csökkentésköz / 2, this.Top + csökkentésköz / 2);
            this.Font = hasznos.betűméretezés(this);
            // Once smaller than one step the tile stops and the parent removes it; without a
            // ClassFociJátéktér parent nothing removes it.
            if (this.Width < csökkentésköz) {
                timerMegszüntető.Enabled = false;
                Stop();
                if (this.Parent != null) {
                    if (this.Parent is ClassFociJátéktér) {
                        ((ClassFociJátéktér)this.Parent).BetűtKitöröl(this);
                    }
                }
            }
        }
    }
}
