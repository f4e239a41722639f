// Stand-in for NX Open's session, parts and UI (NX itself is not here): only the members the
// journal calls, plus a settable work and display part for the runner.
using System;

namespace NXOpen
{
    public class Session
    {
        private static readonly Session theSession = new Session();

        public PartCollection Parts { get; } = new PartCollection();
        public SessionPreferences Preferences { get; } = new SessionPreferences();

        public static Session GetSession()
        {
            return theSession;
        }
    }

    public class PartCollection
    {
        public Part Work { get; set; }
        public Part Display { get; set; }
        public BasePart BaseDisplay
        {
            get { return Display; }
        }
    }

    public class BasePart
    {
        public WCS WCS { get; } = new WCS();
        public PartPreferences Preferences { get; } = new PartPreferences();
    }

    public class Part : BasePart
    {
    }

    public class WCS
    {
        public bool Visibility { get; set; } = true;
    }

    public class PartPreferences
    {
        public NamesBorderVisualization NamesBorderVisualization { get; } = new NamesBorderVisualization();
    }

    public class NamesBorderVisualization
    {
        public bool ShowModelViewNames { get; set; } = true;
        public bool ShowModelViewBorders { get; set; } = true;
    }

    public class SessionPreferences
    {
        public ScreenVisualization ScreenVisualization { get; } = new ScreenVisualization();
    }

    public class ScreenVisualization
    {
        public int TriadVisibility { get; set; } = 1;
    }

    public class UI
    {
        private static readonly UI theUI = new UI();

        public NXMessageBox NXMessageBox { get; } = new NXMessageBox();

        public static UI GetUI()
        {
            return theUI;
        }
    }

    public class NXMessageBox
    {
        public enum DialogType
        {
            Warning
        }

        /// <summary>
        /// Writes the title, type and message to the console and returns 0, unlike NX, which shows
        /// a message dialog.
        /// </summary>
        public int Show(string title, DialogType type, string message)
        {
            Console.WriteLine(title + " [" + type + "] " + message);
            return 0;
        }
    }
}
