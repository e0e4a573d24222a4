// Example: plays the part of the Display Properties dialog that hosts the preview on Windows. It opens a small
// window, starts "StaticSaver.exe /p <its handle>" (the path is the first argument) and closes the window after
// five seconds, which ends the preview.
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace StaticSaverNS
{
    class PreviewHost
    {
        [STAThread]
        static void Main(string[] args)
        {
            Form objForm = new Form();
            objForm.Text = "Preview";
            objForm.ClientSize = new System.Drawing.Size(152, 112);
            objForm.Shown += delegate { Process.Start("mono", "\"" + args[0] + "\" /p " + objForm.Handle); };
            Timer objTimer = new Timer();
            objTimer.Interval = 5000;
            objTimer.Tick += delegate { objForm.Close(); };
            objTimer.Start();
            Application.Run(objForm);
        }
    }
}
