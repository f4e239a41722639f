using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NXOpen;
using Xunit;

public class ModelingCommonTests
{
    private static readonly string ImageFile = Path.Combine(Path.GetTempPath(), "NXscreenshot.png");

    /// <summary>
    /// Main is not public, so it is found by reflection. Deleting the image file and clearing the
    /// clipboard first means the assertions see only what this run produced.
    /// </summary>
    private static void RunJournal(Part workPart)
    {
        Session.GetSession().Parts.Work = workPart;
        Session.GetSession().Parts.Display = workPart;
        File.Delete(ImageFile);
        Clipboard.Clear();
        typeof(ModelingCommon.ModelingCommon).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
            .Invoke(null, new object[] { new string[0] });
    }

    [Fact]
    public void MainCopiesTheViewToTheClipboard()
    {
        RunJournal(new Part());
        Assert.True(Clipboard.ContainsImage());
        Assert.True(File.Exists(ImageFile));
    }

    [Fact]
    public void MainWithoutWorkPartCapturesNothing()
    {
        RunJournal(null);
        Assert.False(Clipboard.ContainsImage());
        Assert.False(File.Exists(ImageFile));
    }

    [Fact]
    public void ExportScreenshotRestoresTheDisplay()
    {
        var part = new Part();
        Session.GetSession().Parts.Display = part;
        Session.GetSession().Preferences.ScreenVisualization.TriadVisibility = 1;
        // The names setting starts as false, so the assertions below can tell a restored value
        // apart from one forced back to true.
        part.Preferences.NamesBorderVisualization.ShowModelViewNames = false;

        ModelingCommon.ModelingCommon.ExportScreenshot(ImageFile, "Png", "White");

        Assert.True(part.WCS.Visibility);
        Assert.Equal(1, Session.GetSession().Preferences.ScreenVisualization.TriadVisibility);
        Assert.False(part.Preferences.NamesBorderVisualization.ShowModelViewNames);
        Assert.True(part.Preferences.NamesBorderVisualization.ShowModelViewBorders);
    }

    [Fact]
    public void CropScreenshotKeepsTheWholeContentInsideTheBorder()
    {
        string file = Path.GetTempFileName();
        using (var bmp = new Bitmap(60, 40))
        using (var g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.White);
            g.FillRectangle(Brushes.Black, 10, 5, 10, 10);
            bmp.Save(file);
        }

        // The black square covers x 10..19 and y 5..14, which is 10 by 10. With a margin of 2 the
        // result is 10+2*2 = 14 pixels on each side. The square then lies at 2..11, and pixels 1
        // and 12 are margin.
        new ModelingCommon.ModelingCommon().CropScreenshot(file, 2);

        using (var result = new Bitmap(file))
        {
            Assert.Equal(new Size(14, 14), result.Size);
            Assert.Equal(Color.Black.ToArgb(), result.GetPixel(2, 2).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), result.GetPixel(11, 11).ToArgb());
            Assert.Equal(Color.White.ToArgb(), result.GetPixel(1, 1).ToArgb());
            Assert.Equal(Color.White.ToArgb(), result.GetPixel(12, 12).ToArgb());
        }

        using (var bmp = new Bitmap(60, 40))
        using (var g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.White);
            bmp.Save(file);
        }

        // An all-white image has no content to crop to, so it is expected to keep its full 60 by
        // 40 size.
        new ModelingCommon.ModelingCommon().CropScreenshot(file, 2);

        using (var result = new Bitmap(file))
        {
            Assert.Equal(new Size(60, 40), result.Size);
        }
    }
}
