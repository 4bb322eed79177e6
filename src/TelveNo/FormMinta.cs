/*
 * Base window for the program's forms. On construction it fills most of the primary screen's
 * working area, centres itself, prefixes a translated program title and loads an icon from the
 * program folder if the file exists. Derived forms can switch to fixed-ratio or content-driven
 * sizing through the other helpers. A one-shot timer backs a wait that keeps pumping messages.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace TelveNo
{
	public class FormMinta : FormSúgóval
	{
		protected Timer timer_várakozó;
		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer_várakozó = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			this.timer_várakozó.Tick += new System.EventHandler(this.timer_várakozó_Tick);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = Beallitasok._AblakHáttérszíne;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMinta";
			this.Text = "Dratetec Dominó";
			this.ResumeLayout(false);
		}

		public FormMinta()
		{
			InitializeComponent();
			
			// When DesignMode is true, screen sizing and the icon file lookup are skipped.
			if (this.DesignMode) return;
			
			ablakméretezés();
			
			string ico = programpath.path + "szodomino.ico";
			if (File.Exists(ico)) {
				this.Icon = new System.Drawing.Icon(ico);
			}
		}
		
		protected virtual void ablakméretezés()
		{
			double arány = 1;
			// Example: a 1080-pixel-high working area gives a height of 1026 at 0.95, or 1080 at
			// 1.
			if (Beallitasok._FeketeHáttérAblakokMögött || 
			    this is FormFőablak) arány = 0.95;
			Height = (int)(Screen.PrimaryScreen.WorkingArea.Height * arány);
			Width = (int)(Screen.PrimaryScreen.WorkingArea.Width * arány);
			
			CenterToScreen();
			
			CímBeállítás();
		}
		
		protected void CímBeállítás()
		{
			// Skipping already-prefixed titles keeps repeated calls from stacking the prefix.
			if (!Text.StartsWith("Dratetec Dominó"))
			{
				if (Text == "")
					Text = nyelvek.fordít("Dratetec Dominó");
				else
					Text = nyelvek.fordít("Dratetec Dominó") + " - " + nyelvek.fordít(Text);
			}
		}

		protected void ablakméretezés(double arány, bool átméretez)
		{
			if (átméretez) Size = new System.Drawing.Size((int)(Screen.PrimaryScreen.WorkingArea.Width * arány), (int)(Screen.PrimaryScreen.WorkingArea.Height * arány));
			
			CímBeállítás();
			CenterToScreen();
		}
		
		protected void ablakméretezésVezérlőkhöz()
		{
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			
			CímBeállítás();
			CenterToScreen();
		}

		// for X Mililiseconds
		protected void várj(int ezredmásodperc)
		{
			if (ezredmásodperc == 0) return;
			// A WinForms Timer rejects a zero interval, so zero returns early instead.
			timer_várakozó.Interval = ezredmásodperc;
			timer_várakozó.Enabled = true;
			do
			{
				// DoEvents lets the Tick handler run; the loop ends once that handler disables the
				// timer.
				System.Windows.Forms.Application.DoEvents(); //Ezt még beszúrom, hogy a Windows "életben tartsa magát".
			} while (timer_várakozó.Enabled);
		}
		
		// a vezérlőt középre helyezi, vagy csak az egyik koordinátájában
		protected void VezérlőKözépre(Control c, bool vízszintesen, bool függőlegesen)
		{
			// Integer division: a client width of 400 and a control width of 101 give Left = 200 -
			// 50 = 150.
			if (vízszintesen) c.Left = ClientSize.Width / 2 - c.Width / 2;
			if (függőlegesen) c.Top = ClientSize.Height / 2 - c.Height / 2;
		}

		private void timer_várakozó_Tick(object sender, EventArgs e)
		{
			// Disabling on the first tick makes the timer one-shot and ends the wait in várj.
			timer_várakozó.Enabled = false;
		}
	}
}
