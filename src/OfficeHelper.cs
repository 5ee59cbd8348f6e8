/*
 * Finds an Office application already running under a given ProgID and asks it to quit through
 * late-bound COM. It does nothing when no instance is running.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace ConvertPowerpointToEXE4dots
{
    /// <summary>
    /// Quits an Office application that is left running, through its automation interface.
    /// </summary>
    class OfficeHelper
    {
        public static void QuitWordApplication()
        {
            QuitApplication("Word.Application");
        }

        public static void QuitPowerPointApplication()
        {
            QuitApplication("PowerPoint.Application");
        }

        public static void QuitExcelApplication()
        {
            QuitApplication("Excel.Application");
        }

        public static void QuitOfficeApplications()
        {
            QuitWordApplication();
            QuitPowerPointApplication();
            QuitExcelApplication();
        }

        private static void QuitApplication(string progID)
        {
            object app;
            try
            {
                // Throws when no instance is registered as running, and the catch turns that into
                // doing nothing.
                app = Marshal.GetActiveObject(progID);
            }
            catch
            {
                // None runs.
                return;
            }
            // Late binding calls Quit without needing a reference to the Office type libraries.
            app.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, app, null);
            Marshal.ReleaseComObject(app);
        }
    }
}
