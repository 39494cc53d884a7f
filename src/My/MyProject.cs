namespace trial_expired.My
{
    /// <summary>
    /// The project's My module, as Visual Basic generates it: the computer's services (registry,
    /// file system) and the application object.
    /// </summary>
    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class MyProject
    {
        private static readonly global::Microsoft.VisualBasic.Devices.Computer computer = new global::Microsoft.VisualBasic.Devices.Computer();
        private static readonly trial_expired.My.MyApplication application = new trial_expired.My.MyApplication();

        internal static global::Microsoft.VisualBasic.Devices.Computer Computer
        {
            get { return computer; }
        }

        internal static trial_expired.My.MyApplication Application
        {
            get { return application; }
        }
    }
}
