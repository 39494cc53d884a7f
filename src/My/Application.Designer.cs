using System;

namespace trial_expired.My
{
    /// <summary>
    /// The Visual Basic application: it starts with Form1 as its main form and ends when that
    /// form closes.
    /// </summary>
    internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
    {
        [STAThread]
        internal static void Main(string[] args)
        {
            trial_expired.My.MyProject.Application.Run(args);
        }

        protected override void OnCreateMainForm()
        {
            this.MainForm = new trial_expired.Form1();
        }
    }
}
