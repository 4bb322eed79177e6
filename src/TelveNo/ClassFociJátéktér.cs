/*
 * A white playfield with a stretched pitch image, on which balls and bouncing letters move and
 * goal controls wait for letters. Child controls are sorted into lists as they are added. The ball
 * is steered by dragging with the left mouse button. A moving item calls ÜtközésEllenőrzés to
 * bounce it off the others, and a letter calls TalálatEllenőrzés to be scored against the goal it
 * overlaps. Scoring either removes the letter or sets the goal to Rossz and has the parent form
 * apply a penalty.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace TelveNo
{
    class ClassFociJátéktér : PictureBox 
    {
        /// <summary>
        /// Mouse position at which the last speed step was applied, or where the left button went
        /// down; drag steps are measured from here.
        /// </summary>
        Point előzőPont;
        /// <summary>
        /// The ball that mouse drags accelerate. It is set by ControlAdded, or looked up on the
        /// next left press if still null.
        /// </summary>
        ClassLabda focilabda;
        /// <summary>
        /// Every ball and bouncing letter on the field; ÜtközésEllenőrzés tests a mover against
        /// each entry here.
        /// </summary>
        ArrayList labdaÉsBetűk = new ArrayList();
        ArrayList kapuk = new ArrayList();

        public ClassFociJátéktér()
        {
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.MouseDown += new MouseEventHandler(ClassFociJátéktér_MouseDown);
            this.MouseMove += new MouseEventHandler(ClassFociJátéktér_MouseMove);
            // The handler is attached in the constructor, so controls added later by the form are
            // sorted into the lists.
            this.ControlAdded += new ControlEventHandler(ClassFociJátéktér_ControlAdded);
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            Image = Image.FromFile(programpath.FociKépek + "focipalya.wmf");
        }

        /// <summary>
        /// Balls and letters go into the collision list and goals into kapuk; other child types are
        /// not tracked. If several balls are added, the latest one becomes focilabda.
        /// </summary>
        void ClassFociJátéktér_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is ClassLabda)
            {
                labdaÉsBetűk.Add(e.Control);
                focilabda = (ClassLabda)e.Control;
            }
            else if (e.Control is ClassPattogóBetű)
            {
                labdaÉsBetűk.Add(e.Control);
            }
            else if (e.Control is FociKapu)
                kapuk.Add(e.Control);
        }
        /// <summary>
        /// Only the first goal in kapuk that overlaps the letter is judged. A matching letter marks
        /// the goal Jó and ends the letter. A mismatch marks it Rossz.
        /// </summary>
        public void TalálatEllenőrzés(ClassPattogóBetű küldő)
        {
            for (int i = 0; i < this.kapuk.Count; i++)
            {
                FociKapu kap = (FociKapu)kapuk[i];
                if (hasznos.BenneVanEgyikTerületAMásikban(kap, küldő))
                {
                    if (kap.Betű == küldő.Betű)
                    {
                        kap.Állapot = FociKapuÁllapotok.Jó;
                        küldő.Megszüntet();
                    }
                    else
                    {
                        // The penalty is applied only when the goal changes to Rossz, so a wrong
                        // letter resting on an already bad goal is not punished again.
                        if (kap.Állapot != FociKapuÁllapotok.Rossz)
                        {
                            kap.Állapot = FociKapuÁllapotok.Rossz;
                            if (this.Parent != null)
                            {
                                if (this.Parent is FormFoci)
                                {
                                    ((FormFoci)this.Parent).Büntetés();
                                }
                            }
                        }
                    } 
                    // Stops after the first overlapping goal, so one letter is never scored
                    // against two goals at once.
                    break;
                }
            }
        }

        /// <summary>
        /// Removes the letter from both the Controls collection and the collision list before
        /// disposing it, then has the form supply the next letter. The containing form must be a
        /// FormFoci for that cast to succeed.
        /// </summary>
        public void BetűtKitöröl(ClassPattogóBetű küldő)
        {
            this.Controls.Remove(küldő);
            this.labdaÉsBetűk.Remove(küldő);
            küldő.Dispose();
            küldő = null;
            ((FormFoci)this.FindForm()).ÚjBetű();
        }

        /// <summary>
        /// Each 10 pixels of drag add one unit of speed per axis. For example, a move of (+25, −7)
        /// gives (2, 0) after integer division, so (1, 0) is added. Moves under 10 pixels on both
        /// axes leave előzőPont unchanged and build up until a step happens.
        /// </summary>
        void ClassFociJátéktér_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point p = hasznos.Point_Kivonás(e.Location, előzőPont);
                p.X = p.X / 10;
                p.Y = p.Y/10;
                if (p.X != 0 || p.Y != 0)
                {
                   Vector v2 = new Vector(Math.Sign(p.X), Math.Sign(p.Y));
                   
                    focilabda.Sebesség = Vector.VektorÖsszeadás(focilabda.Sebesség, v2);
                    előzőPont = e.Location;
                }
            }
        }

        /// <summary>
        /// If no ball has been recorded yet, the child controls are scanned, and the last
        /// ClassLabda found is kept.
        /// </summary>
        void ClassFociJátéktér_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (focilabda == null)
                {
                    for (int i = 0; i < this.Controls.Count; i++)
                    {
                        if (this.Controls[i] is ClassLabda)
                        {
                            focilabda = (ClassLabda)this.Controls[i];
                        }
                    }
                }
                előzőPont = e.Location;
            }
        }

        

        /// <summary>
        /// The sender is skipped by reference. Each other ball or letter it overlaps triggers a
        /// separate bounce.
        /// </summary>
        public void ÜtközésEllenőrzés(Control sender)
        {
            for (int i = 0; i < labdaÉsBetűk.Count; i++)
            {
                if (labdaÉsBetűk[i] != sender)
                {
                    if (hasznos.ÜtközikKétTerület(sender, (Control)labdaÉsBetűk[i]))
                        IrányCsere(sender, (Control)labdaÉsBetűk[i]);
                }
            }
        }

        /// <summary>
        /// Both items are halted first, so their timers do not move them while their speeds are
        /// recomputed. Each new speed starts from the line between the two centres, with c1 pushed
        /// along the negated vector. Its length is tied to the other item's speed times 1.5. That
        /// push is then blended with the item's old speed.
        /// </summary>
        void IrányCsere(Control c1, Control c2)
        {
            Stop(c1);
            Stop(c2);
            // irányvektorokat meghatároz a két kontrolhoz
            Vector v1, v2;
           
            Point p1 = hasznos.Középpont(c1);
            Point p2 = hasznos.Középpont(c2);

            v1 = this.SebességVektorMeghatározás(c1);
            v2 = SebességVektorMeghatározás(c2);

            double d1 = Vector.VektorHossza(v1);
            double d2 = Vector.VektorHossza(v2);

            Vector vk21 = new Vector(p1, p2);
            Vector vu1 = new Vector(Vector.VektorSzorzás(vk21, -1), d2*1.5);
            Vector vu2 = new Vector(vk21, d1*1.5);

            // The push vector is listed twice among the four entries, so it outweighs the old
            // speed and the shared average of v1 and v2.
            vu1 = Vector.VektorÁtlag(new Vector[4] { vu1, vu1, v1, Vector.VektorÁtlag(new Vector[2] { v1, v2 }) });
            vu2 = Vector.VektorÁtlag(new Vector[4] { vu2, vu2, v2, Vector.VektorÁtlag(new Vector[2] { v1, v2 }) });
            // Both items step back together until they no longer overlap, so the new speeds do not
            // start from inside each other and trigger another bounce at once.
            if (hasznos.ÜtközikKétTerület(c1, c2))
            {
                while (hasznos.ÜtközikKétTerület(c1, c2))
                {
                    this.VisszaLépEgyet(c1);
                    this.VisszaLépEgyet(c2);
                }
            }
            // SebességMegadás also plays the item's sound, and the items restart only after both
            // speeds are set.
            this.SebességMegadás(c1, vu1);
            this.SebességMegadás(c2, vu2);
            Start(c1);
            Start(c2);
        }

        /// <summary>
        /// Pushes the two controls apart on the flagged axes until they stop overlapping. Each
        /// round moves both by half the overlap plus one, plus the absolute speed component. For
        /// example, a c1 width of 40 and a left offset of 30 give (40−30)/2+1 = 6 pixels.
        /// </summary>
        void Távolítás(Control c1, Control c2, bool függőlegesOldalÜtközött, bool vízszintesOldalÜtközött, Vector s1, Vector s2)
        {
            while (hasznos.ÜtközikKétTerület(c1, c2))
            {
                Size méret = new Size();
                méret.Width = (((c1.Width) - Math.Abs(c1.Left - c2.Left)) / 2) + 1;
                méret.Height = (c2.Height - Math.Abs(c1.Top - c2.Top)) / 2 + 1;
                if (függőlegesOldalÜtközött)
                {
                    if (c1.Left < c2.Left)
                    {
                        c1.Left = c1.Left - méret.Width - Math.Abs((int)s1.X);
                        c2.Left = c2.Left + méret.Width + Math.Abs((int)s2.X);
                    }
                    else
                    {
                        c1.Left = c1.Left + méret.Width + Math.Abs((int)s1.X);
                        c2.Left = c2.Left - méret.Width - Math.Abs((int)s2.X);
                    }
                }
                if (vízszintesOldalÜtközött)
                {
                    if (c1.Top < c2.Top)
                    {
                        c1.Top = c1.Top - méret.Height - Math.Abs((int)s1.Y);
                        c2.Top = c2.Top + méret.Height + Math.Abs((int)s2.Y);
                    }
                    else
                    {
                        c1.Top = c1.Top + méret.Height + Math.Abs((int)s1.Y);
                        c2.Top = c2.Top - méret.Height - Math.Abs((int)s2.Y);
                    }
                }
            }
           

        }

        /// <summary>
        /// These helpers act only on ClassLabda and ClassPattogóBetű; any other control is ignored.
        /// </summary>
        void Stop(Control c)
        {
            if (c is ClassLabda)
                ((ClassLabda)c).Stop();
            else if (c is ClassPattogóBetű)
                ((ClassPattogóBetű)c).Stop();
        }

        void Start(Control c)
        {
            if (c is ClassLabda)
                ((ClassLabda)c).Start();
            else if (c is ClassPattogóBetű)
                ((ClassPattogóBetű)c).Start();
        }

        void LépEgyet(Control c1)
        {
            if (c1 is ClassLabda)
                ((ClassLabda)c1).LépEgyet();
            else if (c1 is ClassPattogóBetű)
                ((ClassPattogóBetű)c1).LépEgyet();
        }

        void VisszaLépEgyet(Control c1)
        {
            if (c1 is ClassLabda)
                ((ClassLabda)c1).VisszaLépEgyet();
            else if (c1 is ClassPattogóBetű)
                ((ClassPattogóBetű)c1).VisszaLépEgyet();
        }

        void SebességMegadás(Control c, Vector s)
        {
            if (c is ClassLabda)
            {
                ((ClassLabda)c).Sebesség = s;
                ((ClassLabda)c).HangotAd();
            }
            else if (c is ClassPattogóBetű)
            {
                ((ClassPattogóBetű)c).Sebesség = s;
                ((ClassPattogóBetű)c).HangotAd();
            }
        }

        /// <summary>
        /// For a control that is neither a ball nor a letter, the default-constructed Vector is
        /// returned.
        /// </summary>
        Vector SebességVektorMeghatározás(Control c)
        {
            Vector v = new Vector();
            if (c is ClassLabda)
                v = ((ClassLabda)c).Sebesség;
            else if (c is ClassPattogóBetű)
                v = ((ClassPattogóBetű)c).Sebesség;
            return v;
        }
    }
}
