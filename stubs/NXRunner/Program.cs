// Stand-in for NX running a journal: NXRunner.exe <journal.dll> [part file]. A part given becomes
// the work and display part; then the journal's static Main(string[] args) is called by reflection.
using System;
using System.Linq;
using System.Reflection;
using NXOpen;

namespace NXRunner
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            if (args.Length > 1)
            {
                Session.GetSession().Parts.Work = new Part();
                Session.GetSession().Parts.Display = Session.GetSession().Parts.Work;
            }
            MethodInfo main = Assembly.LoadFrom(args[0]).GetTypes()
                .Select(t => t.GetMethod("Main", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .First(m => m != null);
            main.Invoke(null, new object[] { new string[0] });
        }
    }
}
