/*
 * A two-dimensional vector of doubles, with helpers for length, sum, scaling and averaging, and
 * for moving a float point one step forward or back by a velocity. The constructors build a vector
 * from components, from the difference of two points, or by rescaling a direction to a given
 * length.
 */
using System;
using System.Drawing;

namespace TelveNo
{
    /// <summary>
    /// Sebességvektor a focijátékhoz. Érték típus: a hívók lemásolják, és helyben állítják X-et és
    /// Y-t.
    /// </summary>
    public struct Vector
    {
        public double X;
        public double Y;

        public Vector(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Az első pontból a másodikba mutató vektor.
        /// </summary>
        public Vector(Point honnan, Point hová)
        {
            X = hová.X - honnan.X;
            Y = hová.Y - honnan.Y;
        }

        /// <summary>
        /// Az irány megmarad, a hossz a megadott lesz; a nullvektor iránya (1, 1).
        /// </summary>
        public Vector(Vector irány, double hossz)
        {
            // Example: direction (3, 4) with length 10 gives h = 5 and the result (6, 8). A zero
            // direction is replaced by (1, 1), so both components become about 0.707 × length.
            double h = VektorHossza(irány);
            if (h == 0)
            {
                irány = new Vector(1, 1);
                h = VektorHossza(irány);
            }
            X = irány.X / h * hossz;
            Y = irány.Y / h * hossz;
        }

        public static double VektorHossza(Vector v)
        {
            return Math.Sqrt(v.X * v.X + v.Y * v.Y);
        }

        public static Vector VektorÖsszeadás(Vector v1, Vector v2)
        {
            return new Vector(v1.X + v2.X, v1.Y + v2.Y);
        }

        public static Vector VektorSzorzás(Vector v, double szorzó)
        {
            return new Vector(v.X * szorzó, v.Y * szorzó);
        }

        public static Vector VektorÁtlag(Vector[] vektorok)
        {
            Vector összeg = new Vector();
            foreach (Vector v in vektorok)
            {
                összeg = VektorÖsszeadás(összeg, v);
            }
            // An empty array divides by a zero count, which gives infinity and then NaN
            // components.
            return VektorSzorzás(összeg, 1.0 / vektorok.Length);
        }

        public static PointF NextPoint(PointF hely, Vector sebesség)
        {
            return new PointF((float)(hely.X + sebesség.X), (float)(hely.Y + sebesség.Y));
        }

        public static PointF PreviousPoint(PointF hely, Vector sebesség)
        {
            return new PointF((float)(hely.X - sebesség.X), (float)(hely.Y - sebesség.Y));
        }
    }
}
