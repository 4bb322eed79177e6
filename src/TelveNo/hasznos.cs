using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    /// <summary>
    /// A dominólánc két iránya egy hely számától: balra a lánc közepe (a 12-es hely) felé.
    /// </summary>
    public enum enumSzámszomszédTípus
    {
        balra
    }

    /// <summary>
    /// Hasznos segédfüggvények.
    /// </summary>
    static class hasznos
    {
        /// <summary>
        /// A lánc közepe, ahonnan a dominók két irányba épülnek.
        /// </summary>
        const int láncKözepe = 12;

        public static Size négyzetesít(Size méret, NégyzetesítésTípusok típus)
        {
            int oldal = típus == NégyzetesítésTípusok.Kisebbre
                ? Math.Min(méret.Width, méret.Height)
                : Math.Max(méret.Width, méret.Height);
            return new Size(oldal, oldal);
        }

        public static Point PointÖsszeadás(Point p1, Point p2)
        {
            return new Point(p1.X + p2.X, p1.Y + p2.Y);
        }

        public static Point PointÖsszeadás(Point p1, Point p2, Point p3)
        {
            return new Point(p1.X + p2.X + p3.X, p1.Y + p2.Y + p3.Y);
        }

        public static PointF PointÖsszeadás(PointF p1, PointF p2)
        {
            return new PointF(p1.X + p2.X, p1.Y + p2.Y);
        }

        public static PointF PointÖsszeadás(PointF p1, PointF p2, PointF p3)
        {
            return new PointF(p1.X + p2.X + p3.X, p1.Y + p2.Y + p3.Y);
        }

        public static Point Point_Kivonás(Point p1, Point p2)
        {
            return new Point(p1.X - p2.X, p1.Y - p2.Y);
        }

        public static Size MéretFordító(Size méret)
        {
            return new Size(méret.Height, méret.Width);
        }

        public static Font betűméretezés(Control c)
        {
            return betűméretezés(c, 1);
        }

        /// <summary>
        /// A legnagyobb betűméret, amellyel a vezérlő szövege még elfér a kliensterületén, a
        /// szorzóval megszorozva.
        /// </summary>
        public static Font betűméretezés(Control c, double szorzó)
        {
            float méret = 1;
            string szöveg = c.Text == "" ? " " : c.Text;
            while (méret < 500)
            {
                using (Font próba = new Font(c.Font.FontFamily, méret + 1, c.Font.Style))
                {
                    Size kell = TextRenderer.MeasureText(szöveg, próba);
                    if (kell.Width > c.ClientSize.Width || kell.Height > c.ClientSize.Height) break;
                }
                méret++;
            }
            return new Font(c.Font.FontFamily, (float)Math.Max(1, méret * szorzó), c.Font.Style);
        }

        public static bool benneVanEgyPontEgyTerületben(Point pont, Control terület)
        {
            return terület.Bounds.Contains(pont);
        }

        /// <summary>
        /// Igaz, ha a kisebbik vezérlő teljes területe a nagyobbikén belül van.
        /// </summary>
        public static bool BenneVanEgyikTerületAMásikban(Control c1, Control c2)
        {
            return c1.Bounds.Contains(c2.Bounds) || c2.Bounds.Contains(c1.Bounds);
        }

        public static bool ÜtközikKétTerület(Control c1, Control c2)
        {
            return c1.Bounds.IntersectsWith(c2.Bounds);
        }

        public static bool ÜtközikKétTerület(RectangleF r1, RectangleF r2)
        {
            return r1.IntersectsWith(r2);
        }

        public static Point Középpont(Control c)
        {
            return new Point(c.Left + c.Width / 2, c.Top + c.Height / 2);
        }

        /// <summary>
        /// Egy dominóhely szomszédja a lánc közepe felé; a 12-es hely önmaga.
        /// </summary>
        public static int SzámSzomszéd(int szám, enumSzámszomszédTípus típus)
        {
            if (szám < láncKözepe) return szám + 1;
            if (szám > láncKözepe) return szám - 1;
            return szám;
        }

        /// <summary>
        /// Pontosan darab betű az összetéveszthető betűk csoportjából (szóközzel elválasztott
        /// betűk, pl. "b d p q g"), véletlen sorrendben. Ha a csoport kisebb, a betűk ismétlődnek.
        /// </summary>
        public static string[] PontosanMeghatározottSzámúÖsszetéveszthetőBetű(string alapbetűk, int darab)
        {
            string[] csoport = alapbetűk.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Random r = new Random();
            //Összekeverjük a csoportot
            for (int i = csoport.Length - 1; i > 0; i--)
            {
                int j = r.Next(i + 1);
                string csere = csoport[i];
                csoport[i] = csoport[j];
                csoport[j] = csere;
            }
            string[] eredmény = new string[darab];
            for (int i = 0; i < darab; i++)
            {
                eredmény[i] = csoport[i % csoport.Length];
            }
            return eredmény;
        }

        public static void Hanglejátszás(string fájl)
        {
            new System.Media.SoundPlayer(fájl).Play();
        }
    }
}
