/*
 * Fills the main window's output folder combo box and keeps its saved folders in the OutputFolders
 * setting as one string separated by "|||".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ConvertPowerpointToEXE4dots.Properties;

namespace ConvertPowerpointToEXE4dots
{
    /// <summary>
    /// The output folder box: [0] the document's folder, [1] the EXE subfolder, [2] Documents,
    /// [3] Desktop, then the saved folders, newest first, at most 10.
    /// </summary>
    class OutputFolderHelper
    {
        public const int FirstSavedIndex = 4;
        const int MaxSavedFolders = 10;

        public static void LoadOutputFolders()
        {
            ComboBox cmb = frmMain.Instance.cmbOutputDir;
            cmb.Items.Clear();
            cmb.Items.Add(TranslateHelper.Translate("Same Folder of Document"));
            cmb.Items.Add(TranslateHelper.Translate("Subfolder") + " : EXE");
            cmb.Items.Add(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
            cmb.Items.Add(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            // RemoveEmptyEntries makes an empty setting add no items.
            cmb.Items.AddRange(Settings.Default.OutputFolders.Split(new string[] { "|||" }, StringSplitOptions.RemoveEmptyEntries));
        }

        public static void SaveOutputFolder(string folder)
        {
            ComboBox cmb = frmMain.Instance.cmbOutputDir;
            object selected = cmb.SelectedItem;
            // Walks backwards so RemoveAt doesn't shift entries not yet visited, and checks only
            // saved entries from index 4 on.
            for (int i = cmb.Items.Count - 1; i >= FirstSavedIndex; i--)
            {
                if (cmb.Items[i].ToString() == folder)
                    cmb.Items.RemoveAt(i);
            }
            // Example: with C:\A, C:\B saved, saving C:\B leaves C:\B, C:\A.
            cmb.Items.Insert(FirstSavedIndex, folder);
            // Removing and inserting items can move the selection, so it is put back.
            if (selected != null)
                cmb.SelectedItem = selected;

            List<string> folders = new List<string>();
            // Only the first 10 saved entries are written, so the oldest drops out of the setting
            // while staying in the box until the next load.
            for (int i = FirstSavedIndex; i < cmb.Items.Count && folders.Count < MaxSavedFolders; i++)
            {
                folders.Add(cmb.Items[i].ToString());
            }
            Settings.Default.OutputFolders = string.Join("|||", folders.ToArray());
        }
    }
}
