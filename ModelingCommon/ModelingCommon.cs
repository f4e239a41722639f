/*
 * Captures the NX graphics window to the Windows clipboard. Main stops with a warning when no work
 * part is open; otherwise ScreenShotToClipBoard has ExportScreenshot write a PNG with a white
 * background to a temp file, then loads that file onto the clipboard. ExportScreenshot hides the
 * WCS, the triad and the model view names and borders only while the image is created, and puts
 * back their earlier values even when creation fails. CropScreenshot trims the white margin from
 * such an image file and pads the result with an even white border.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using NXOpen;
using NXOpen.UF;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Microsoft.VisualBasic;


namespace ModelingCommon
{
    public class ModelingCommon
    {
        //------------------------------------------------------------------------------
        //工程入口，程序启动所调用的函数
        //------------------------------------------------------------------------------
        static void Main(string[] args)
        {
            // 检查是否有活动零部件
            if (Session.GetSession().Parts.Work == null)
            {
                UI.GetUI().NXMessageBox.Show("臭豆腐工具箱UG版", 
                                            NXMessageBox.DialogType.Warning,
                                            "没有活动零部件！");
                return;
            }
            
            // 直接调用截图功能
            ModelingCommon.ScreenShotToClipBoard();
        }


        public static void ScreenShotToClipBoard()
        {
            // 创建临时文件路径
            // The file name is fixed, so each run overwrites the previous capture in the temp
            // folder.
            string imageFile = Path.Combine(Path.GetTempPath(), "NXscreenshot.png");
            
            try
            {
                // 调用截图功能
                ExportScreenshot(
                    imageFile,
                    "Png",
                    "White");
            }
            catch (Exception)
            {
                // ExportScreenshot has already shown the error in a message box, so this just
                // returns and the clipboard is left unchanged.
                return;
            }
            
            // GDI+ keeps the file open while the bitmap loaded from it is alive, so the clipboard
            // gets a copy and the loaded bitmap is disposed.
            using (Image screenshot = Image.FromFile(imageFile))
            {
                Clipboard.SetImage(new Bitmap(screenshot));
            }
        }
        
        public static void ExportScreenshot(string filename,
        string imageformat, string backgroundcolor)
        {
            Session theSession = Session.GetSession();
            UFSession theUFSession = UFSession.GetUFSession();

            //prevent coordinate marker and work layer number display
            bool origDispWcs = theSession.Parts.BaseDisplay.WCS.Visibility;
            int origAxis = theSession.Preferences.ScreenVisualization.TriadVisibility;
            bool origNames = theSession.Parts.BaseDisplay.Preferences.NamesBorderVisualization.ShowModelViewNames;
            bool origBorders = theSession.Parts.BaseDisplay.Preferences.NamesBorderVisualization.ShowModelViewBorders;
            // The four values read above are put back in the finally block, whether or not the
            // image gets created.
            theSession.Parts.BaseDisplay.WCS.Visibility = false;
            theSession.Preferences.ScreenVisualization.TriadVisibility = 0;
            theSession.Parts.BaseDisplay.Preferences.NamesBorderVisualization.ShowModelViewBorders = false;
            theSession.Parts.BaseDisplay.Preferences.NamesBorderVisualization.ShowModelViewNames = false;

            try
            {
                // Export a screenshot of the displayed part
                try
                {
                    // Enum.Parse matches member names case-sensitively, so callers must pass exact
                    // names such as "Png" and "White"; an unknown name throws and lands in the
                    // catch below.
                    UFDisp.ImageFormat format = (UFDisp.ImageFormat)Enum.Parse(typeof(UFDisp.ImageFormat), imageformat);
                    UFDisp.BackgroundColor color = (UFDisp.BackgroundColor)Enum.Parse(typeof(UFDisp.BackgroundColor), backgroundcolor);

                    theUFSession.Disp.CreateImage(filename,
                        format,
                        color);
                }
                catch (Exception ex)
                {
                    Interaction.MsgBox(ex.Message + "\r\n'" + filename + "' could not be created", MsgBoxStyle.OkOnly, null);
                    // The original exception is replaced by a generic one, so its details reach
                    // the user only through the message box above; the finally block still runs
                    // afterwards.
                    throw new Exception("Screenshot could not be created");
                }
            }
            finally
            {
                theSession.Parts.BaseDisplay.WCS.Visibility = origDispWcs;
                theSession.Preferences.ScreenVisualization.TriadVisibility = origAxis;
                theSession.Parts.BaseDisplay.Preferences.NamesBorderVisualization.ShowModelViewBorders = origBorders;
                theSession.Parts.BaseDisplay.Preferences.NamesBorderVisualization.ShowModelViewNames = origNames;
            }
        }

        //截图去边框
        public void CropScreenshot(string theImageFile, int borderWidth)
        {
            Bitmap bmp = new Bitmap(theImageFile);

            // The minimums start at the image size and the maximums at 0, so the first non-white
            // pixel sets all four bounds; if there is none, xmax stays below xmin.
            int xmin = bmp.Width, xmax = 0, ymin = bmp.Height, ymax = 0;
            Color colorToBeCropped = Color.White;

            for (int y = 0; y <= bmp.Height - 1; y++)
            {
                for (int x = 0; x <= bmp.Width - 1; x++)
                {
                    // The test compares full ARGB values, so near-white or partly transparent
                    // white pixels count as content and are kept.
                    if (bmp.GetPixel(x, y).ToArgb() != colorToBeCropped.ToArgb())
                    {
                        if (x < xmin)
                            xmin = x;
                        if (x > xmax)
                            xmax = x;
                        if (y < ymin)
                            ymin = y;
                        if (y > ymax)
                            ymax = y;
                    }
                }
            }

            // An all-white image has nothing to crop, so the file is left as it is.
            if (xmax < xmin)
            {
                bmp.Dispose();
                return;
            }

            //find the entire component
            Rectangle cropRect = new Rectangle(xmin, ymin, xmax - xmin + 1, ymax - ymin + 1);
            Bitmap orgnlBmp = bmp.Clone(cropRect, bmp.PixelFormat);
            Bitmap newImg = new Bitmap(orgnlBmp.Width + 2 * borderWidth, orgnlBmp.Height + 2 * borderWidth, orgnlBmp.PixelFormat);

            Graphics g = Graphics.FromImage(newImg);
            using (Brush brush = new SolidBrush(Color.White))
            {
                g.FillRectangle(brush, 0, 0, newImg.Width, newImg.Height);
            }

            // Both offsets work out to borderWidth, e.g. 66-50-8 = 8 and 56-40-8 = 8, so the
            // content is centred inside the border.
            int x_offset = newImg.Width - orgnlBmp.Width - borderWidth;
            int y_offset = newImg.Height - orgnlBmp.Height - borderWidth;
            g.CompositingMode = CompositingMode.SourceOver;
            g.DrawImage(orgnlBmp, new Point(x_offset, y_offset));

            // bmp must be released before the save below, because it still holds theImageFile open
            // and writing over that file would fail.
            bmp.Dispose();
            orgnlBmp.Dispose();
            g.Dispose();

            // The input file is overwritten as PNG whatever format it had before.
            newImg.Save(theImageFile, ImageFormat.Png);
        }
    }
}
