using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

namespace Fenlerio.UsbKit
{
    internal static class Program
    {
        [DllImport("kernel32.dll")]
        public static extern uint SetThreadExecutionState(uint esFlags);
        public const uint ES_SYSTEM_REQUIRED = 0x00000001;
        public const uint ES_CONTINUOUS = 0x80000000;

        [STAThread]
        private static void Main()
        {
            // ES_CONTINUOUS keeps the system-required flag in force for this thread until it is
            // changed again, so the machine stays awake for the whole session rather than just
            // resetting the idle timer once.
            SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            // make sure that our basic devices are provisioned.  If the appropriate
            // folder doesn't exist then create it and copy any *BASIC* configuration
            // files over.
            SetupProfiles();
            
            try
            {
                // Exceptions that escape the message loop end the application after the message is
                // shown.
                Application.Run(new MDIParentWnd());
            }
            catch (Exception excep)
            {
                const string caption = "Fatal Application Error";
                string errMsg = excep.Message;
                MessageBox.Show(null, errMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Create a folder to store our sensor configurations and copy the basic ones into it.
        /// </summary>
        private static void SetupProfiles()
        {
            // check to see if the default directory exists.  if it doesn't then we're going to create 
            // a set of default sensors that are in the BasicSensors folder.
            bool created = false;
            try
            {
                // Provisioning runs only when the profile folder is missing; an existing folder is
                // left as is, even if it is empty.
                if (Directory.Exists(TempSensor.DefaultSensorFolder))
                {
                    return;
                }
                else
                {
                    // Checked before creating the profile folder, so a missing template folder
                    // leaves no empty profile folder behind and the next launch tries again.
                    if (!Directory.Exists(TempSensor.SensorTemplatePath))
                    {
                        // Any failure, this one included, ends in the catch below, and startup
                        // carries on without the profiles.
                        throw new Exception();
                    }

                    // create the default directory and copy all of the configuration
                    // file from the basic sensor directory to the user's profile.
                    Directory.CreateDirectory(TempSensor.DefaultSensorFolder);
                    created = true;
                    var files = Directory.GetFiles(TempSensor.SensorTemplatePath, string.Format("*{0}",TempSensor.DefaultExtension), SearchOption.TopDirectoryOnly);
                    foreach (var f in files)
                    {
                        var fname = Path.GetFileName(f);
                        var destFile = Path.Combine(TempSensor.DefaultSensorFolder, fname);
                        // Copy without overwrite throws if a file with that name is already in the
                        // new folder.
                        File.Copy(f, destFile);
                    }
                }
            }
            catch
            {
                // A folder made here but left incomplete is taken away again, so the next launch
                // provisions it anew.
                if (created)
                {
                    try
                    {
                        Directory.Delete(TempSensor.DefaultSensorFolder, true);
                    }
                    catch
                    {
                    }
                }
                var errMsg = "Unable to create sensor profile directory.  Please make sure that you have write access" +
                    "\nto the Public Documents folder and try again.  If this problem persists please contact" +
                    "\ntechnical support.";
                MessageBox.Show(errMsg, "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
