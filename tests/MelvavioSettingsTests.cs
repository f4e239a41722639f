/*
 * Runs one round trip through the settings store, starting from a new empty folder. On Unix, .NET
 * takes ApplicationData from XDG_CONFIG_HOME, so the settings file begins absent.
 */
using System;
using System.IO;
using MelvavioShared;
using Xunit;

public class MelvavioSettingsTests
{
    [Fact]
    public void StoreKeepsWhatTheWindowSaves()
    {
        string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);

        MelvavioSettings.Set("Old_Tool", "Key", "x");
        MelvavioSettings.Set("Dft_ExportPdf", "OutputMode", "Custom");
        MelvavioSettings.Set("Dft_ExportPdf", "OutputPath", "/out/pdf");
        Assert.Equal("Custom", MelvavioSettings.Get("Dft_ExportPdf", "OutputMode", "Source"));
        Assert.Contains("OutputPath=/out/pdf", File.ReadAllText(Path.Combine(home, "MELVAVIO", "MelvavioSettings.ini")));

        Assert.Equal("Source", MelvavioSettings.Get("Dft_ExportPdf", "ColorMode", "Source"));
        Assert.Equal("Source", MelvavioSettings.Get("Gtw_ExportStp", "OutputMode", "Source"));
        // Only OutputMode and OutputPath were set in this category, so the count is 2. The
        // ColorMode lookup above falls back to its default and stores nothing.
        Assert.Equal(2, MelvavioSettings.GetAll("Dft_ExportPdf").Count);
        Assert.Equal("/out/pdf", MelvavioSettings.GetAll("Dft_ExportPdf")["OutputPath"]);

        MelvavioSettings.DeleteCategory("Old_Tool");
        // After Old_Tool is removed, only one category is left, so the order of the list cannot
        // vary.
        Assert.Equal(new[] { "Dft_ExportPdf" }, MelvavioSettings.GetCategories());
        Assert.Empty(MelvavioSettings.GetAll("Old_Tool"));
    }
}
