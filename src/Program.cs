using System;
using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Read while Module.args still holds "-tempfile:", so the Explorer flag is set before
            // ExamineArgs replaces the arguments with the file's list.
            Module.args = args;
            if (args.Length > 0 && args[0].Trim() == "/?")
            {
                ArgsHelper.ShowCommandUsage();
            }
            bool isFromCommandLine = ArgsHelper.IsFromCommandLine;

            if (!ArgsHelper.ExamineArgs(args))
            {
                return;
            }

            if (isFromCommandLine)
            {
                ArgsHelper.ExecuteCommandLine();
                return;
            }

            Application.Run(new frmMain());
        }
    }
}
