/*
 * Holds program-wide static state, such as the command-line arguments, run-mode flags and
 * temporary paths. It also provides small helpers for showing messages, deleting files and
 * folders, and escaping XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    class Module
    {
        public static string[] args = new string[0];
        public static bool IsFromWindowsExplorer = false;
        public static bool IsCommandLine = false;

        public static string TempFolder = "";
        public static string TempFolderGUID = "";
        /// <summary>
        /// Temporary paths recorded during the run, as PowerpointImageExtractor adds its generated
        /// folder.
        /// </summary>
        public static List<string> GeneratedTemporaryFiles = new List<string>();

        public static string AudioFilesFilter = "Audio Files (*.mp3;*.wav;*.wma;*.ogg;*.m4a;*.aac;*.flac)|*.mp3;*.wav;*.wma;*.ogg;*.m4a;*.aac;*.flac|All Files (*.*)|*.*";

        public static void ShowMessage(string msg)
        {
            MessageBox.Show(TranslateHelper.Translate(msg), Application.ProductName);
        }

        public static void ShowError(string msg, string details)
        {
            MessageBox.Show(TranslateHelper.Translate(msg) + "\n\n" + details, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(Exception ex)
        {
            ShowError("Error", ex.Message);
        }

        public static void DeleteFileInfo(string filepath)
        {
            FileInfo fi = new FileInfo(filepath);
            // Resetting to Normal first clears read-only, which would otherwise make Delete fail.
            fi.Attributes = FileAttributes.Normal;
            fi.Delete();
        }

        public static void DeleteDirectoryInfo(string dirpath)
        {
            DirectoryInfo di = new DirectoryInfo(dirpath);
            di.Attributes = FileAttributes.Normal;
            // Delete without recursion, so a folder that still has contents throws.
            di.Delete();
        }

        public static string XmlEncode(string text)
        {
            // Escapes <, >, &, quote and apostrophe for use in XML text.
            return SecurityElement.Escape(text);
        }
    }
}
