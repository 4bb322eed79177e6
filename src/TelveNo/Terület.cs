namespace TelveNo
{
    /// <summary>
    /// Egy téglalap alakú terület az ablakon belül.
    /// </summary>
    public class Terület
    {
        public int Top;
        public int Left;
        public int Width;
        public int Height;

        public int VizszintesKözépvonal
        {
            get { return Top + Height / 2; }
        }
    }
}
