using System;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace ConvertPowerpointToEXE4dots
{
    class ExcelImporter
    {
        /// <summary>
        /// Adds each cell of the first sheet's first column that names an existing document or
        /// folder. The whole sheet is read first, so a file that can't be read adds nothing.
        /// </summary>
        public ReadListsResult ImportListExcel(string filepath)
        {
            ReadListsResult result = new ReadListsResult();
            List<string> paths = new List<string>();
            try
            {
                using (FileStream stream = File.Open(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                {
                    while (reader.Read())
                    {
                        object value = reader.FieldCount > 0 ? reader.GetValue(0) : null;
                        if (value != null)
                            paths.Add(value.ToString().Trim());
                    }
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.err = ex.Message;
                Module.ShowError("Error could not read Excel File !", ex.Message);
                return result;
            }

            for (int i = 0; i < paths.Count; i++)
            {
                if (File.Exists(paths[i]))
                {
                    frmMain.Instance.AddFile(paths[i]);
                }
                else if (Directory.Exists(paths[i]))
                {
                    frmMain.Instance.AddFolder(paths[i]);
                }
            }
            return result;
        }
    }
}
