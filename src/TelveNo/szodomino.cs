/*
 * Draggable domino tiles and a running game clock for WinForms domino games. ClassDominóKocka is a
 * Control that holds two square halves laid end to end. Dragging it with the left button moves it,
 * asks the hosting form which orientation the nearest slot has, and turns the tile about the
 * grabbed point so that point stays under the cursor. Mouse events on either half are shifted into
 * tile coordinates and passed to the tile's own handlers. HelyetRögzít saves a place, and
 * eredetiHelyreVisszatesz or PályánKívülrőlBecsúsztat later slide the tile back there on a timer.
 * ClassFociIdőkijelző is a label showing elapsed hh:mm:ss since Start, and each penalty adds five
 * seconds.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Media;
using System.Drawing.Imaging;

namespace TelveNo
{
    //A kicsi fehér fekvő vagy álló téglalap, ami tartalmaz 2db kvadrátot
    public class ClassDominóKocka : Control
    {

        /// <summary>
        /// Raised when the mouse is released over either half, with the release point in the
        /// coordinates of the tile's parent.
        /// </summary>
        public delegate void egérFel(object sender, Point egérmutatóHelyeAzAblakban);
        public event egérFel egérfelesemény;

        private classDominóFélKijelző ElsőSzó;
        private classDominóFélKijelző MásodikSzó;
        /// <summary>
        /// Set to the half that received the last mouse-down; the Szópár getter uses it to put the
        /// grabbed word first.
        /// </summary>
        private classDominóFélKijelző kattintásHelye;

        /// <summary>
        /// Grab point in the tile's own client coordinates, kept under the cursor while dragging;
        /// Átfordítás replaces it after each turn.
        /// </summary>
        private Point egérgombLenyomásHelye;
        /// <summary>
        /// The grab point mapped into the lying, first-word-left layout, which is independent of
        /// the current orientation; Átfordítás maps it forward into any orientation.
        /// </summary>
        private Point x1y1;

        /// <summary>
        /// Cleared while Átfordítás resizes and moves the tile, so any mouse move that arrives
        /// during that work is ignored instead of moving the tile again.
        /// </summary>
        private bool mozgatásEngedélyezett = true;
        /// <summary>
        /// Saved by HelyetRögzít; these are the target of the slide-back animation. Until the first
        /// HelyetRögzít call they hold defaults.
        /// </summary>
        private Point eredetiHely;
        private EnumDominóHelyzet eredetiHelyzet;

        private Timer timerCsúsztató;
        /// <summary>
        /// Per-tick offset of the slide-back, one twentieth of the distance on each axis.
        /// </summary>
        private Point lépésköz = new Point(0,0);

        private EnumDominóHelyzet myDominóHelyzet;
        private bool myJoker = false;
        
        public ClassDominóKocka()
        {
            BackColor = Color.White;
            Resize += ClassDominóKocka_Resize;

            // Set through the property so the width/height rule for the orientation applies; the
            // halves do not exist yet, so no layout happens here.
            DominóHelyzet=  EnumDominóHelyzet.ElsőSzóBalra;

            MouseDown += ClassDominóKocka_MouseDown;
            MouseMove += ClassDominóKocka_MouseMove;
            
            TimerCsúsztatóBeállítás();
        }

        private void TimerCsúsztatóBeállítás()
        {
            timerCsúsztató = new Timer();
            // A 10 ms tick over about 20 steps gives a slide of roughly 200 ms; the timer stays
            // off until eredetiHelyreVisszatesz starts it.
            timerCsúsztató.Interval = 10;
            timerCsúsztató.Tick += timerCsúsztató_Tick;
            timerCsúsztató.Enabled = false;
        }


        private void timerCsúsztató_Tick(object sender, EventArgs e)
        {
            Location = hasznos.PointÖsszeadás(Location, lépésköz);
            // Each axis is done when it has reached or passed the target in the direction of its
            // step; an axis with a zero step was already snapped to the target. Example: Left 305
            // to 100 gives a step of -10 (integer division truncates -205/20), so after 21 ticks
            // Left is 95, which is at or past 100, and Location snaps to exactly 100.
            if ((lépésköz.X < 0 && Left <= eredetiHely.X || lépésköz.X >= 0 && Left >= eredetiHely.X)
                && (lépésköz.Y < 0 && Top <= eredetiHely.Y || lépésköz.Y >= 0 && Top >= eredetiHely.Y))
            {
                Location = eredetiHely;
                timerCsúsztató.Enabled = false;
                if (Beallitasok.DominóHangeffektekHasználata)
                {
                    hasznos.Hanglejátszás(programpath.DominóKoccanás());
                }
            }
        }

       
        /// <summary>
        /// The pair is returned with the word of the grabbed half first; with no grab yet, or a
        /// grab on the first half, the stored order is kept. A new pair is built on every read.
        /// </summary>
        public ClassSzópár Szópár
        {
            get
            {
                if (kattintásHelye == MásodikSzó)
                    return new ClassSzópár( MásodikSzó.Szöveg, ElsőSzó.Szöveg );
                else
                    return new ClassSzópár( ElsőSzó.Szöveg, MásodikSzó.Szöveg );
            }

            set
            {
                // Old halves are disposed before new ones are built, and a null value leaves the
                // tile empty.
                Takarítás();
                if (value != null)
                {
                    ClassSzópár másolat = value.Másolat();
                    // TípusMeghatározás is called once per half, so in the mixed game each half is
                    // chosen independently.
                    másolat.ElsőSzó.Típus = TípusMeghatározás();
                    másolat.MásodikSzó.Típus = TípusMeghatározás();

                    ElsőSzó = new classDominóFélKijelző(másolat.ElsőSzó);
                    MásodikSzó = new classDominóFélKijelző(másolat.MásodikSzó);

                    // Each half is a square whose side is the shorter client dimension, so two of
                    // them fill a lying tile that is twice as wide as it is high.
                    ElsőSzó.Width = Math.Min( this.ClientSize.Width, this.ClientSize.Height);
                    ElsőSzó.Height = ElsőSzó.Width;
                    MásodikSzó.Size = ElsőSzó.Size;
                    Controls.Add(ElsőSzó);
                    Controls.Add(MásodikSzó);

                    ElsőSzó.MouseDown += labelElsőSzó_MouseDown;
                    ElsőSzó.MouseMove += labelElsőSzó_MouseMove;
                    MásodikSzó.MouseDown += labelMásodikSzó_MouseDown;
                    MásodikSzó.MouseMove += labelMásodikSzó_MouseMove;

                    ElsőSzó.MouseUp += labelElsőSzó_MouseUp;
                    MásodikSzó.MouseUp += labelMásodikSzó_MouseUp;
                    // Handlers must be attached before layout and before the first mouse-down, so
                    // the grabbed half can be recorded.
                    ElemekElrendezése();
                }
            }
        }

        private void Takarítás()
        {
            if (ElsőSzó != null)
            {
                ElsőSzó.Dispose();
                ElsőSzó = null;
            }
            if (MásodikSzó != null)
            {
                MásodikSzó.Dispose();
                MásodikSzó = null;
            }
            Controls.Clear();
        }

        /// <summary>
        /// Must be called before eredetiHelyreVisszatesz or PályánKívülrőlBecsúsztat, since both
        /// slide toward the point saved here.
        /// </summary>
        public void HelyetRögzít()
        {
            this.eredetiHely = this.Location;
            eredetiHelyzet = myDominóHelyzet;
        }

        public void eredetiHelyreVisszatesz()
        {
            // The orientation is restored first because it can swap width and height, before the
            // step is worked out from the current position.
            DominóHelyzet = eredetiHelyzet;
            lépésköz = new Point(0, 0);
            // Example: Left 300 and a target of 100 give a step of -10, so about 20 ticks. A
            // distance under 20 pixels gives 0 and is snapped at once on the next lines.
            lépésköz.X = (eredetiHely.X - Left) / 20;
            lépésköz.Y = (eredetiHely.Y - Top) / 20;
            if (lépésköz.X == 0) Left = eredetiHely.X;
            if (lépésköz.Y == 0) Top = eredetiHely.Y;

            // When both steps are zero the tile is placed directly and the timer is never started,
            // so no click sound plays.
            if (lépésköz.X == 0 && lépésköz.Y == 0)
                Location = eredetiHely;
            else
            timerCsúsztató.Enabled = true;
        }
       

        /// <summary>
        /// Records where the tile was grabbed and brings it above other tiles; only the left button
        /// counts. When the halves forward the event, the point has already been shifted into tile
        /// coordinates.
        /// </summary>
        private void ClassDominóKocka_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                BringToFront();
                if (sender is classDominóFélKijelző)
                    kattintásHelye = (classDominóFélKijelző)sender;
                egérgombLenyomásHelye = e.Location;
                // Átfordítás maps x1y1 from the lying, first-word-left layout, so a point grabbed
                // in another orientation is turned back into that layout.
                switch (myDominóHelyzet)
                {
                    case EnumDominóHelyzet.ElsőSzóFel:
                        // Example: a standing first-up tile of 50x100 grabbed at (10,80) maps to
                        // (80,40) in the lying 100x50 layout, which is inside the second half
                        // there.
                        x1y1 = new Point(e.Y, this.KisebbMéret - e.X);
                        break;
                    case EnumDominóHelyzet.ElsőSzóJobbra:
                        x1y1 = new Point(this.NagyobbMéret - e.X, this.KisebbMéret - e.Y);
                        break;
                    case EnumDominóHelyzet.ElsőSzóLe:
                        x1y1 = new Point(this.NagyobbMéret - e.Y, e.X);
                        break;
                    default:
                        x1y1 = egérgombLenyomásHelye;
                        break;
                }
            }
        }

        /// <summary>
        /// Moves the tile by the cursor's offset from the grab point, so that point stays under the
        /// cursor.
        /// </summary>
        private void ClassDominóKocka_MouseMove(object sender, MouseEventArgs e)
        {

            if (!mozgatásEngedélyezett) return;
            if (e.Button == MouseButtons.Left)
            {
                Location = hasznos.PointÖsszeadás(Location, 
                    hasznos.Point_Kivonás(e.Location, egérgombLenyomásHelye));

               EnumDominóHelyzet ajánlottHelyzet;

               // The same check runs for each of the five game form types: the form gives the
               // orientation of the slot nearest to the cursor, in the tile parent's coordinates.
               // When the tile is held by the second half, that suggestion is first passed through
               // DominóHelyzetFordító. The tile is turned only when the result differs from its
               // current orientation.
               if (((Control)sender).FindForm() as FormSzótagDominó != null)
               {
                   ajánlottHelyzet = ((FormSzótagDominó)((Control)sender).FindForm()).LegközelebbiHelyHelyzete(this, hasznos.PointÖsszeadás (this.Location, egérgombLenyomásHelye));
                   if (sender == MásodikSzó)
                   {
                       ajánlottHelyzet = classDominóStatic.DominóHelyzetFordító(ajánlottHelyzet);
                   }

                   if (ajánlottHelyzet != this.DominóHelyzet)
                   {
                       Átfordítás(ajánlottHelyzet);
                   }
               }
               if (((Control)sender).FindForm() as FormSzóKépDominó != null)
               {
                   ajánlottHelyzet = ((FormSzóKépDominó)((Control)sender).FindForm()).LegközelebbiHelyHelyzete(this, hasznos.PointÖsszeadás(this.Location, egérgombLenyomásHelye));
                   if (sender == MásodikSzó)
                   {
                       ajánlottHelyzet = classDominóStatic.DominóHelyzetFordító(ajánlottHelyzet);
                   }

                   if (ajánlottHelyzet != this.DominóHelyzet)
                   {
                       Átfordítás(ajánlottHelyzet);
                   }
               }
               if (((Control)sender).FindForm() as FormKépdominó != null)
               {
                   ajánlottHelyzet = ((FormKépdominó)((Control)sender).FindForm()).LegközelebbiHelyHelyzete(this, hasznos.PointÖsszeadás(this.Location, egérgombLenyomásHelye));
                   if (sender == MásodikSzó)
                   {
                       ajánlottHelyzet = classDominóStatic.DominóHelyzetFordító(ajánlottHelyzet);
                   }

                   if (ajánlottHelyzet != this.DominóHelyzet)
                   {
                       Átfordítás(ajánlottHelyzet);
                   }
               }
               if (((Control)sender).FindForm() as FormTitkosírásDominó != null)
               {
                   ajánlottHelyzet = ((FormTitkosírásDominó)((Control)sender).FindForm()).LegközelebbiHelyHelyzete(this, hasznos.PointÖsszeadás(this.Location, egérgombLenyomásHelye));
                   if (sender == MásodikSzó)
                   {
                       ajánlottHelyzet = classDominóStatic.DominóHelyzetFordító(ajánlottHelyzet);
                   }

                   if (ajánlottHelyzet != this.DominóHelyzet)
                   {
                       Átfordítás(ajánlottHelyzet);
                   }
               }
               if (((Control)sender).FindForm() as FormBetűDominó != null)
               {
                   ajánlottHelyzet = ((FormBetűDominó)((Control)sender).FindForm()).LegközelebbiHelyHelyzete(this, hasznos.PointÖsszeadás(this.Location, egérgombLenyomásHelye));
                   if (sender == MásodikSzó)
                   {
                       ajánlottHelyzet = classDominóStatic.DominóHelyzetFordító(ajánlottHelyzet);
                   }

                   if (ajánlottHelyzet != this.DominóHelyzet)
                   {
                       Átfordítás(ajánlottHelyzet);
                   }
               }
            }
        }

        private void Átfordítás(EnumDominóHelyzet ajánlottHelyzet)
        {
            // Mouse moves are ignored until the end of the method, because resizing and relocating
            // here can raise more of them.
            mozgatásEngedélyezett = false;
            Point x1y1Új = new Point(0,0);
            // Maps the orientation-free grab point into the suggested orientation; this is the
            // inverse of the mapping in the mouse-down handler. KisebbMéret and NagyobbMéret are
            // unchanged by a width/height swap, so computing this before the swap gives the same
            // values.
            switch (ajánlottHelyzet)
            {
                case EnumDominóHelyzet.ElsőSzóBalra:
                    x1y1Új = x1y1;
                    break;
                case EnumDominóHelyzet.ElsőSzóFel:
                    x1y1Új = new Point(this.KisebbMéret - x1y1.Y, x1y1.X);
                    break;
                case EnumDominóHelyzet.ElsőSzóJobbra:
                    x1y1Új = new Point(this.NagyobbMéret - x1y1.X, this.KisebbMéret - x1y1.Y);
                    break;
                case EnumDominóHelyzet.ElsőSzóLe:
                    x1y1Új = new Point(x1y1.Y, this.NagyobbMéret - x1y1.X);
                    break;
            }

            Point eredetiPontNovirtuálisHelye = hasznos.PointÖsszeadás(egérgombLenyomásHelye,this.Location );

            // Example: a lying 100x50 tile at (200,200) grabbed at (80,40) turned to first-up
            // gives a new grab point of (10,80). The cursor is at (280,240), so the tile moves to
            // (270,160), and its 50x100 body keeps the grabbed spot under the cursor.
            Point újMozgatandó = hasznos.Point_Kivonás(eredetiPontNovirtuálisHelye, x1y1Új);
            
            // Setting the orientation may swap Size, and the Resize handler then lays out the
            // halves again.
            DominóHelyzet = ajánlottHelyzet;
   
            egérgombLenyomásHelye = x1y1Új;
            

            this.Location = újMozgatandó;

            // Repaints the whole form so no stale image of the old shape stays behind.
            this.FindForm().Refresh();
            mozgatásEngedélyezett = true;
            
        }

        

        /// <summary>
        /// Keeps the halves square at the shorter client side and lays them out again. This also
        /// runs after the DominóHelyzet setter swaps Size.
        /// </summary>
        private void ClassDominóKocka_Resize(object sender, EventArgs e)
        {
            if (ElsőSzó != null)
            {
                ElsőSzó.Width = Math.Min(this.ClientSize.Width, this.ClientSize.Height);
                ElsőSzó.Height = ElsőSzó.Width;
                MásodikSzó.Size = ElsőSzó.Size;

                ElemekElrendezése();
            }
        }


        enumDominóFélKijelzőTípus TípusMeghatározás()
        {
         // Only the mixed word-and-picture game chooses at random; Next(2) returns 0 or 1, so each
         // half is text or image with equal odds.
         switch (classDominóStatic.JátékTípus)
	     {
                case  EnumJátékTípusok.SzóDominó:
                    return enumDominóFélKijelzőTípus.szöveg;
                case  EnumJátékTípusok.SzóKépDominó:
                    if (classDominóStatic.Rnd.Next(2) == 1)
                    {
                        return enumDominóFélKijelzőTípus.szöveg;
                    }
                    else
                    {
                        return enumDominóFélKijelzőTípus.kép;
                    }
                case  EnumJátékTípusok.TitkosírásDominó:
                    return enumDominóFélKijelzőTípus.kép;
                case  EnumJátékTípusok.KépDominó:
                    return enumDominóFélKijelzőTípus.kép;
                case  EnumJátékTípusok.BetűDominó:
                    
                    return enumDominóFélKijelzőTípus.szöveg;
	        default:
                    return enumDominóFélKijelzőTípus.szöveg;
            }
        }

        #region "Halmazos labeles dolgok"

        private void labelMásodikSzó_MouseUp(object sender, MouseEventArgs e)
        {
            // Release point in parent coordinates: tile location plus half location plus the point
            // within the half. Example: tile (200,200), half at (50,0), release at (5,5) gives
            // (255,205).
            egérfelesemény(this, hasznos.PointÖsszeadás(this.Location, e.Location, MásodikSzó.Location));
        }

        private void labelElsőSzó_MouseUp(object sender, MouseEventArgs e)
        {
            egérfelesemény(this, hasznos.PointÖsszeadás(this.Location, e.Location, ElsőSzó.Location));
        }


        private void labelMásodikSzó_MouseMove(object sender, MouseEventArgs e)
        {
            // Shifts the half-local point into tile coordinates but keeps the half as sender, so
            // the move handler can tell which half is being dragged.
            MouseEventArgs eJavitott = new MouseEventArgs(e.Button, e.Clicks, e.X + MásodikSzó.Left, e.Y + MásodikSzó.Top, e.Delta);
            ClassDominóKocka_MouseMove(sender, eJavitott);
        }

        private void labelElsőSzó_MouseMove(object sender, MouseEventArgs e)
        {
            MouseEventArgs eJavitott = new MouseEventArgs(e.Button, e.Clicks, e.X + ElsőSzó.Left, e.Y + ElsőSzó.Top, e.Delta);
            ClassDominóKocka_MouseMove(sender, eJavitott);
        }

        private void labelMásodikSzó_MouseDown(object sender, MouseEventArgs e)
        {
            // Recorded before forwarding; the tile's handler sets it again from the sender.
            kattintásHelye = MásodikSzó;
            MouseEventArgs eJavitott = new MouseEventArgs(e.Button, e.Clicks, e.X + MásodikSzó.Left, e.Y + MásodikSzó.Top, e.Delta);
            ClassDominóKocka_MouseDown(sender, eJavitott);
        }

        private void labelElsőSzó_MouseDown(object sender, MouseEventArgs e)
        {
            kattintásHelye = ElsőSzó;
            MouseEventArgs eJavitott = new MouseEventArgs(e.Button, e.Clicks, e.X + ElsőSzó.Left, e.Y + ElsőSzó.Top, e.Delta);
            ClassDominóKocka_MouseDown(sender, eJavitott);
        }
        #endregion

        public Point Középpont
        {
            get
            {
                // Centre in the parent's coordinates, with integer division; a 101-wide tile at
                // Left 0 gives X 50.
                return new Point(this.Left + this.Width / 2, this.Top + this.Height / 2);
            }
        }

        private int KisebbMéret
        {
            get
            {
                return Math.Min(this.Height, this.Width);
            }
        }

        private int NagyobbMéret
        {
            get
            {
                return Math.Max(this.Height, this.Width);
            }
        }
        
       
        /// <summary>
        /// Puts the halves edge to edge starting from the top-left corner. In the first-right and
        /// first-down orientations the second half comes first. The halves must already have their
        /// square size, because Right and Bottom decide where the other half goes.
        /// </summary>
        private void ElemekElrendezése()
        {
            if (ElsőSzó != null)
            {
                switch (this.DominóHelyzet)
                {
                    case EnumDominóHelyzet.ElsőSzóBalra:
                        ElsőSzó.Left = 0; ElsőSzó.Top = 0;
                        MásodikSzó.Left = ElsőSzó.Right; MásodikSzó.Top = 0;
                        break;
                    case EnumDominóHelyzet.ElsőSzóFel:
                        ElsőSzó.Left = 0; ElsőSzó.Top = 0;
                        MásodikSzó.Left = 0; MásodikSzó.Top = ElsőSzó.Bottom;
                        break;
                    case EnumDominóHelyzet.ElsőSzóJobbra:
                        MásodikSzó.Left = 0; MásodikSzó.Top = 0;
                        ElsőSzó.Left = MásodikSzó.Right; ElsőSzó.Top = 0;
                        break;
                    case EnumDominóHelyzet.ElsőSzóLe:
                        MásodikSzó.Left = 0; MásodikSzó.Top = 0;
                        ElsőSzó.Left = 0; ElsőSzó.Top = MásodikSzó.Bottom;
                        break;
                    default:
                        break;
                }
            }

        }

        public EnumDominóHelyzet DominóHelyzet
        {
            get
            {
                return myDominóHelyzet;
            }
            set
            {
                // Lying orientations need width at least height, and standing ones need height at
                // least width. When Size must be swapped, the resulting Resize does the layout;
                // otherwise layout is called directly.
                myDominóHelyzet = value;
                
                if (!ÁllóHelyzet() && Size.Width < Size.Height)
                {
                    Size = hasznos.MéretFordító(Size);
                }
                else if ((ÁllóHelyzet() && Size.Height < Size.Width)
                    || (!ÁllóHelyzet() && Size.Width < Size.Height))
                {
                    Size = hasznos.MéretFordító(Size);
                }
                else
                {
                    ElemekElrendezése();
                }
            }
        }

        public bool ÁllóHelyzet()
        {
            // Only the first-up and first-down orientations stand upright; the other two lie.
            return (myDominóHelyzet == EnumDominóHelyzet.ElsőSzóFel) || (myDominóHelyzet == EnumDominóHelyzet.ElsőSzóLe);
        }

        public bool Joker
        {
            get
            {
                return myJoker;
            }
            set
            {
                myJoker = value;
            }
        }

        /// <summary>
        /// Starts the tile at an x equal to the form's width at the saved Y, so the step on Y is
        /// zero and the tile slides in horizontally to the place saved by HelyetRögzít.
        /// </summary>
        internal void PályánKívülrőlBecsúsztat()
        {
            Left = this.FindForm().Width;
            Top = eredetiHely.Y;
            eredetiHelyreVisszatesz();
        }
    }

    /// <summary>
    /// Label that shows the time since Start as hh:mm:ss, turning red for about a second after each
    /// penalty.
    /// </summary>
    internal class ClassFociIdőkijelző : Label
    {
        Timer timerIdőkapcsoló;
        Timer timerSzínvisszaváltó;
        /// <summary>
        /// Start time; elapsed time is always the current time minus this, so moving it earlier
        /// adds time.
        /// </summary>
        DateTime kezd;

        #region "Inicializálások"
        public ClassFociIdőkijelző()
            : base()
        {
            BorderStyle = BorderStyle.None;
            BackColor = Color.Transparent;
            AutoEllipsis = true;
            AutoSize = false;
            TextAlign = ContentAlignment.MiddleRight;
            this.SizeChanged += ClassFociIdőkijelző_SizeChanged;
            this.ParentChanged += ClassFociIdőkijelző_ParentChanged;
            // Shows zero until Start; both timers stay off until then.
            this.Text ="00:00:00";
            TimerIdőkapcsolóBeállítás();
            TimerSzínvisszaváltóBeállítás();


        }

        /// <summary>
        /// One-shot timer: its first tick sets the colour back to black and turns itself off.
        /// </summary>
        private void TimerSzínvisszaváltóBeállítás()
        {
            timerSzínvisszaváltó = new Timer();
            timerSzínvisszaváltó.Enabled = false;
            timerSzínvisszaváltó.Interval = 1000;
            timerSzínvisszaváltó.Tick += timerSzínvisszaváltó_Tick;
        }

        private void timerSzínvisszaváltó_Tick(object sender, EventArgs e)
        {
            ForeColor = Color.Black;
            timerSzínvisszaváltó.Enabled = false;
            
        }
        private void TimerIdőkapcsolóBeállítás()
        {
            timerIdőkapcsoló = new Timer();
            timerIdőkapcsoló.Enabled = false;
            // This first interval is replaced by Frissít on each update.
            timerIdőkapcsoló.Interval = 1000;
            timerIdőkapcsoló.Tick+=timerIdőkapcsoló_Tick;
        }

        private void timerIdőkapcsoló_Tick(object sender, EventArgs e)
        {
            this.Frissít();
        }
        #endregion
        
        public void Start()
        {
            kezd = DateTime.Now;
            timerIdőkapcsoló.Enabled = true;
            // Shows 00:00:00 at once instead of waiting for the first tick; calling Start again
            // restarts from zero.
            Frissít();
        }

        public void Stop()
        {
            // Updates once more before stopping, so the final time is shown.
            Frissít();
            timerIdőkapcsoló.Enabled = false;
        }


        public void Frissít()
        {
            TimeSpan idő = DateTime.Now - kezd;
            // Uses TimeSpan.Hours, which runs 0 to 23, so whole days are not shown.
            Text = Kétjegy(idő.Hours) + ":" + Kétjegy(idő.Minutes) + ":" + Kétjegy(idő.Seconds);
            // Schedules the next tick for the next whole second of elapsed time. Example:
            // 1:02:03.250 elapsed shows 01:02:03 and waits 750 ms. Milliseconds is 0 to 999, so
            // the interval stays between 1 and 1000.
            int vár = 1000 - idő.Milliseconds; //MilliSeconds-ig.
            timerIdőkapcsoló.Interval =  vár;
        }

        public void Büntetés()
        {
            // The ticks of DateTime(1,1,1,0,0,5) equal five seconds, so the start moves five
            // seconds earlier and the shown time jumps up by five seconds.
            kezd = new DateTime( kezd.Ticks - new DateTime(1, 1, 1, 0, 0, 5).Ticks);
            
            ForeColor = Color.Red;
            timerSzínvisszaváltó.Enabled = true;
            Frissít();
        }

        private string Kétjegy(int p)
        {
            // Pads with two zeros and keeps the last two characters: 7 becomes 07, and 123 would
            // become 23.
            string válasz="00" + p.ToString();
            válasz = válasz.Substring(válasz.Length - 2);
            return válasz;
        }

        void ClassFociIdőkijelző_ParentChanged(object sender, EventArgs e)
        {
            // Font is rescaled to the label whenever its parent or size changes.
            Font = hasznos.betűméretezés(this);
        }


        void ClassFociIdőkijelző_SizeChanged(object sender, EventArgs e)
        {
            Font = hasznos.betűméretezés(this);
        }
    }

}
