using System;
using System.Windows.Forms;

namespace IIIU
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // The window's constructor picks the language, so the saved settings come first
            try { OptionsControl.LoadSettings(ref Options.Instance, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.xml")); } catch { }
            Application.Run(new MainWindow());
        }
    }
}
