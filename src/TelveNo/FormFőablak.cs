/*
 * Builds the program's main menu window: ten launcher buttons sized from the window, placed from a
 * saved file of relative positions and sharing one caption font, plus two transparent corner
 * hotspots that open a clock and a reward game. Clicking a launcher maps its caption to an action.
 * The domino game forms are constructed while a worker thread shows and advances a progress
 * window, then shown modally. When position editing is on, releasing a button writes every
 * position back to the same file, and closing the window saves history.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace TelveNo
{
  public class FormFőablak : FormMinta
  {

    /// <summary>
    /// Worker thread that runs the progress window; FolyamatjelzőLeállítás assumes
    /// FolyamatjelzőIndítás has set it.
    /// </summary>
    Thread szál;
    /// <summary>
    /// Progress window; it is created, advanced and closed only on the worker thread.
    /// </summary>
    FormFolyamatjelző Türelem;

    PictureBox óraTitkosgomb;
    PictureBox fociTitkosgomb;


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

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #region kezelőfelület
    private System.ComponentModel.IContainer components = null;
    #endregion

    /// <summary>
    /// The index order here is also the line order of the positions file, and GombokFeltöltése
    /// fills every slot before anything reads them.
    /// </summary>
    Indítógomb[] indító = new Indítógomb[10];


    public FormFőablak()
    {
      InitializeComponent();
      AblakBeállítás();
      Súgófájl = "foablak.mht";
    }

    private void AkármiGombBeállítása()
    {
      Button akarmi = new Button();
      akarmi.UseVisualStyleBackColor = true;
      akarmi.Size = new Size(100, 100);
      akarmi.Top = 100;
      akarmi.Left = ClientSize.Width / 2 - akarmi.Width / 2;
      akarmi.Text = "akármi";
      Controls.Add(akarmi);
      akarmi.Click += new EventHandler(buttonAkármi_Click);
    }

    private void buttonAkármi_Click(object sender, EventArgs e)
    {
      new FormAraszto().ShowDialog();
    }

    private void AblakBeállítás()
    {
      this.Súgófájl = "fokepernyo";
      this.BackgroundImageLayout = ImageLayout.Stretch;
      this.BackgroundImage = Image.FromFile(programpath.Képek + "foablak.wmf");
      this.FormClosing += new FormClosingEventHandler(Form_főablak_FormClosing);
      GombokFeltöltése();

      ÓraTitkosGombBeállítása();
      FociTitkosgombBeállítása();
      Refresh();
    }

    private void FociTitkosgombBeállítása()
    {
      fociTitkosgomb = new PictureBox();
      fociTitkosgomb.Size = new Size(50, 50);
      // Pinned to the top-right corner using the client width at setup time, mirroring the
      // top-left clock hotspot.
      fociTitkosgomb.Location = new Point(ClientSize.Width - fociTitkosgomb.Width, 0);
      fociTitkosgomb.BackColor = Color.Transparent;
      Controls.Add(fociTitkosgomb);
      fociTitkosgomb.Click += new EventHandler(fociTitkosgomb_Click);
    }

    private void fociTitkosgomb_Click(object sender, EventArgs e)
    {
      using (FormJutalomjáték jutalomjáték = new FormJutalomjáték(true)) jutalomjáték.ShowDialog();
    }

    private void ÓraTitkosGombBeállítása()
    {
      óraTitkosgomb = new PictureBox();
      óraTitkosgomb.Size = new Size(50, 50);
      óraTitkosgomb.Location = new Point(0, 0);
      óraTitkosgomb.BackColor = Color.Transparent;
      Controls.Add(óraTitkosgomb);
      óraTitkosgomb.Click += new EventHandler(óraTitkosgomb_Click);
    }

    private void óraTitkosgomb_Click(object sender, EventArgs e)
    {
      // The main window stays hidden for the whole modal clock dialog, then is shown and brought
      // to the front.
      Visible = false;
      using (FormÓra óra = new FormÓra()) óra.ShowDialog();
      Visible = true;
      Activate();
    }

    private void FormFőablak_FormClosing(object sender, FormClosingEventArgs e)
    {
      közös.Történet.automatikusMentés();
    }



    private void Form_főablak_FormClosing(object sender, FormClosingEventArgs e)
    {
      közös.Történet.automatikusMentés();
      // After history is saved, the default browser is started with an ordering page if this
      // setting is on.
      if (Beallitasok._ReklámAVégén)
      {

        System.Diagnostics.Process.Start("http://cyveno.example/megrendel/szodomino.htm");

      }

    }

    private void GombokFeltöltése()
    {
      // Button size comes from the window, e.g. 900×700 gives 150×200 before being passed to
      // hasznos.négyzetesít.
      Size s = new Size(this.Width / 6, (int)(this.Height / 3.5));
      s = hasznos.négyzetesít(s, NégyzetesítésTípusok.Kisebbre);

      indító[0] = new Indítógomb("Beállítások", "beallitasok");
      indító[1] = new Indítógomb("Betűdominó", "betu");
      indító[2] = new Indítógomb("Képdominó", "kep");
      indító[3] = new Indítógomb("Súgó", "sugo");
      indító[4] = new Indítógomb("Szó-kép dominó", "szokep");
      indító[5] = new Indítógomb("Szódominó", "szo");
      indító[6] = new Indítógomb("Titkosírás-dominó", "titkosiras");
      indító[7] = new Indítógomb("Napló", "naplo");
      indító[8] = new Indítógomb(" www.cyveno.example ", "cyveno");
      indító[9] = new Indítógomb("Jutalomjátékok", "jutalom");
      foreach (Indítógomb ig in indító)
      {
        ig.Size = s;
        Controls.Add(ig);
        ig.katt += new Indítógomb.kattint(ig_katt);
        // The save handler is attached only if position editing was on when the buttons were
        // built.
        if (Beallitasok._PozícióSzerkesztése)
        {
          ig.MouseUp += new MouseEventHandler(ig_MouseUp);
        }
      }
      // Runs after sizing and adding, so positions are scaled from the current client size.
      HelyekBetöltése();
      int n = 8; //melyik gombot nagyobb fonttal rendelkezzen
      indító[n].FontMéretezés();
      for (int i = 0; i < indító.Length; i++)
      {
        if (i != n)
        {
          indító[i].FeliratFont = indító[n].FeliratFont;
        }          
        indító[i].Refresh();
      }
      JutalomjátékIkonMegjelenítése();
    }//gmb

    private void JutalomjátékIkonMegjelenítése()
    {
      indító[9].Visible = Beallitasok._JutalomjátékokIkonjaMegjelenítve;
    }

    private void HelyekBetöltése()
    {
      // The file holds two lines per button, x then y, in thousandths of the client size; without
      // the file the buttons keep their default locations.
      if (File.Exists(programpath.path + "poziciok.list"))
      {
        StreamReader SR = new StreamReader(programpath.path + "poziciok.list");
        for (int i = 0; i < indító.Length; i++)
        {
          double xkoord = System.Convert.ToDouble(SR.ReadLine()) / 1000;
          double ykoord = System.Convert.ToDouble(SR.ReadLine()) / 1000;
          // E.g. a line of 250 gives 0.25, and with a client width of 800 this yields X = 200.
          indító[i].Location = new Point((int)(ClientSize.Width * xkoord), (int)(ClientSize.Height * ykoord));
        }
        SR.Close();
      }
    }

    private void ig_MouseUp(object sender, MouseEventArgs e)
    {
      Point p;
      try
      {
        StreamWriter SW = new StreamWriter(programpath.path + "poziciok.list");
        // Every button's position is rewritten whenever any one is released; errors while writing
        // are ignored.
        for (int i = 0; i < indító.Length; i++)
        {
          p = new Point();
          // Inverse of HelyekBetöltése: Left 200 in a width of 800 is stored as 250, with the int
          // cast truncating.
          p.X = (int)((float)indító[i].Left / (float)ClientSize.Width * 1000f);
          p.Y = (int)((float)indító[i].Top / (float)ClientSize.Height * 1000f);
          SW.WriteLine(p.X.ToString());
          SW.WriteLine(p.Y.ToString());
        }
        SW.Close();
      }
      catch (Exception)
      {
      }
    }

    private void ig_katt(string gombNév)
    {
      // In editing mode clicks only move buttons, so nothing is launched.
      if (Beallitasok._PozícióSzerkesztése) return;
      Form játékAblak = null;
      // Dispatches on the caption, which must match GombokFeltöltése exactly, including the spaces
      // around the web caption; an unknown caption does nothing.
      switch (gombNév)
      {
        case "Szódominó":
          // The progress window runs only while the game form is being constructed and is stopped
          // before the dialog is shown.
          FolyamatjelzőIndítás();
          játékAblak = new FormSzótagDominó  (EnumJátékTípusok.SzóDominó);
          FolyamatjelzőLeállítás();
          break;
        case "Szó-kép dominó":
          FolyamatjelzőIndítás();
          játékAblak = new FormSzóKépDominó(EnumJátékTípusok.SzóKépDominó);
          FolyamatjelzőLeállítás();
          break;
        case "Képdominó":
          FolyamatjelzőIndítás();
          játékAblak = new FormKépdominó(EnumJátékTípusok.KépDominó);
          FolyamatjelzőLeállítás();
          break;
        case "Titkosírás-dominó":
          FolyamatjelzőIndítás();
          játékAblak = new FormTitkosírásDominó(EnumJátékTípusok.TitkosírásDominó);
          FolyamatjelzőLeállítás();
          break;
        case "Betűdominó":
          FolyamatjelzőIndítás();
          játékAblak = new FormBetűDominó(EnumJátékTípusok.BetűDominó);
          FolyamatjelzőLeállítás();
          break;
        case "Súgó":
          SúgóIndítása();
          break;
        case "Jutalomjátékok":
          using (FormJutalomjáték jutalomjáték = new FormJutalomjáték(true)) jutalomjáték.ShowDialog();
          break;
        case "Beállítások":
          Beallitasok.BeállításokablakMegjelenítése();
          // Re-applied after the settings dialog so a changed reward-icon setting takes effect at
          // once.
          JutalomjátékIkonMegjelenítése();
          break;
        case "Napló":
          közös.Történet.TörténetMegjelenítés();
          break;
        case " www.cyveno.example ":
          System.Diagnostics.Process.Start("http://www.cyveno.example");
          break;
      }//sw
      // Only the game cases set the form; it is shown inside a background window or directly, then
      // disposed.
      if (játékAblak != null)
      {
        if(Beallitasok._FeketeHáttérAblakokMögött)
        {
          using (FormIndítóÉsHáttér háttér = new FormIndítóÉsHáttér(játékAblak)) háttér.ShowDialog();
        }
        else
        {
          játékAblak.ShowDialog();
        }
        játékAblak.Dispose(); játékAblak = null;
      }//eif
    }


    private void FolyamatjelzőIndítás()
    {
      if (szál != null)
      {
        // A leftover worker is interrupted so it closes its window before a new one is created.
        szál.Interrupt();
        szál = null;
      }
      szál = new Thread(new ThreadStart(FolyamatjelzőSzámlálóNövelés));
      szál.IsBackground = true;
      szál.Start();
    }

    private void FolyamatjelzőLeállítás()
    {
      // Interrupt wakes the worker out of Thread.Sleep with a ThreadInterruptedException, which
      // its catch turns into closing the window.
      szál.Interrupt();
      // Waits until the worker has closed its window: under Mono two threads building or closing
      // windows at once corrupt memory in libgdiplus/Xlib.
      szál.Join();
    }//esub

    private void FolyamatjelzőSzámlálóNövelés()
    {
      try
      {
        // Inside the try: the Interrupt may come while Show still waits (seen under Mono).
        Türelem = new FormFolyamatjelző();
        Türelem.Show();
        // Advances the bar every 50 ms until interrupted; the window was created on this thread,
        // so it is closed here as well.
        while (true)
        {
          Türelem.ÉrtéketNövel();
          Thread.Sleep(50);
        }
      }
      catch (Exception)
      {
        if (Türelem != null) Türelem.Close();
      }
    }//esub

  }//eclass

}//enamespace
