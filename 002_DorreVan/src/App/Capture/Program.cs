using System;
using System.Windows.Forms;

namespace App.Capture
{
    /// <summary>
    /// The timelapse program's start.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SplashScreen.Show();
            MainForm form = new MainForm();
            SplashScreen.CloseSplash();
            if (MainForm.AppOptions.mainOpts.DontAllowMultipleInstances && MainForm.FindOtherInstance() != null)
            {
                MessageBox.Show("The program is already running", Application.ProductName);
                return;
            }
            Application.Run(form);
        }
    }
}
