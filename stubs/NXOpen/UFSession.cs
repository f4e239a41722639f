// Stand-in for NX Open's UF session and its renderer (NX itself is not here): CreateImage draws a
// plain shape for the displayed part on the requested background instead of the real view.
using System.Drawing;

namespace NXOpen.UF
{
    public class UFSession
    {
        private static readonly UFSession theUFSession = new UFSession();

        public UFDisp Disp { get; } = new UFDisp();

        public static UFSession GetUFSession()
        {
            return theUFSession;
        }
    }

    public class UFDisp
    {
        public enum ImageFormat
        {
            Png
        }

        public enum BackgroundColor
        {
            White
        }

        public void CreateImage(string filename, ImageFormat format, BackgroundColor backgroundColor)
        {
            using (var bmp = new Bitmap(640, 480))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromName(backgroundColor.ToString()));
                g.FillEllipse(Brushes.SteelBlue, 220, 140, 200, 200);
                bmp.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
            }
        }
    }
}
