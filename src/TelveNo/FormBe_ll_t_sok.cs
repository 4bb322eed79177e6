using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace TelveNo
{
    public class FormBeállítások : FormMinta
    {
        public FormBeállítások()
        {
            Betöltés();
        }

        //A beállítások fájlja a program mellett.
        static string Fájlnév
        {
            get { return programpath.path + "beallitasok.txt"; }
        }

        //Soronként Név=érték, a név a Beallitasok tulajdonságának neve.
        public static void Betöltés()
        {
            foreach (string sor in File.ReadAllLines(Fájlnév))
            {
                int hely = sor.IndexOf('=');
                if (hely < 0) continue;
                PropertyInfo p = typeof(Beallitasok).GetProperty(sor.Substring(0, hely).Trim());
                if (p == null || !p.CanWrite) continue;
                p.SetValue(null, Érték(p.PropertyType, sor.Substring(hely + 1).Trim()), null);
            }
        }

        public static void Mentés()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (PropertyInfo p in typeof(Beallitasok).GetProperties(BindingFlags.Static | BindingFlags.Public))
                if (p.CanWrite) sb.AppendLine(p.Name + "=" + Szöveg(p.GetValue(null, null)));
            File.WriteAllText(Fájlnév, sb.ToString());
        }

        static object Érték(Type típus, string szöveg)
        {
            if (típus == typeof(string[])) return szöveg == "" ? new string[0] : szöveg.Split(',');
            if (típus == typeof(Color))
            {
                string[] rgb = szöveg.Split(',');
                return Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
            }
            if (típus == typeof(Size))
            {
                string[] wh = szöveg.Split('x');
                return new Size(int.Parse(wh[0]), int.Parse(wh[1]));
            }
            if (típus.IsEnum) return Enum.Parse(típus, szöveg);
            return Convert.ChangeType(szöveg, típus, CultureInfo.InvariantCulture);
        }

        static string Szöveg(object érték)
        {
            if (érték is string[]) return string.Join(",", (string[])érték);
            if (érték is Color) return ((Color)érték).R + "," + ((Color)érték).G + "," + ((Color)érték).B;
            if (érték is Size) return ((Size)érték).Width + "x" + ((Size)érték).Height;
            return Convert.ToString(érték, CultureInfo.InvariantCulture);
        }
    }
}
