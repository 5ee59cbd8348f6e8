/*
 * Checks the ways documents reach the main window's dt table and what the grid menu does with
 * them. The routes are a temp file list passed to Program.Main, ArgsHelper's parsing, a typed list
 * in frmMultipleFiles, an Excel workbook read by ExcelImporter, and the copy and selection
 * commands. Static state such as frmMain.Instance and Module.args is reset around the tests that
 * touch it.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static ConvertPowerpointToEXE4dots.Tests.Helpers;

namespace ConvertPowerpointToEXE4dots.Tests
{
    public class DocumentListTests
    {
        [Fact]
        public void TempFileListFromExplorerOpensTheWindowWithItsDocuments()
        {
            string folder = NewFolder();
            string list = Path.Combine(folder, "list.tmp");
            // Three documents are written as UTF-16 text, two in double quotes and one in single
            // quotes, so "a b.pptx" must stay whole.
            File.WriteAllText(list, "\"" + MakePptx(Path.Combine(folder, "a b.pptx"), "A") + "\" \"" + MakePptx(Path.Combine(folder, "c.pptx"), "C") + "\" '" + MakePptx(Path.Combine(folder, "d.ppsx"), "D") + "'", Encoding.Unicode);
            int listed = -1;
            // The test relies on Main keeping the window up until it closes. This timer polls
            // every 300 ms, then reads the row count and closes the window once it shows.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                if (frmMain.Instance != null && frmMain.Instance.Visible)
                {
                    timer.Stop();
                    listed = frmMain.Instance.dt.Rows.Count;
                    frmMain.Instance.Close();
                }
            };
            timer.Start();
            // Instance is cleared so the timer waits for the window Main opens, not one left by
            // another test.
            frmMain.Instance = null;

            typeof(frmMain).Assembly.GetType("ConvertPowerpointToEXE4dots.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "-tempfile:" + list } });

            // These static fields are reset so later tests don't see this run's arguments.
            Module.args = new string[0];
            Module.IsFromWindowsExplorer = false;
            Assert.Equal(3, listed);
        }

        [Fact]
        public void UnreadableTempFileShowsAnErrorAndStops()
        {
            var shown = AnswerDialogs();
            // A missing list file makes ExamineArgs return false and show the parse error rather
            // than throw.
            Assert.False(ArgsHelper.ExamineArgs(new[] { "-tempfile:/no/such/list.tmp" }));
            Module.args = new string[0];
            Assert.Contains(shown, s => s.Contains("Error could not parse Arguments !"));
        }

        [Fact]
        public void SplitArgumentsHonoursBothQuotesAndNewlines()
        {
            // Runs of spaces give no empty item, single quotes keep inner double quotes, and a
            // newline splits like a space.
            Assert.Equal(new[] { "a", "b c", "d \"e\"", "f" }, ArgsHelper.SplitArguments("a  \"b c\" 'd \"e\"'\nf"));
        }

        [Fact]
        public void EnteredListKeepsDocumentsAndFoldersOfDocuments()
        {
            string folder = NewFolder(), sub = Path.Combine(folder, "sub", "deeper");
            Directory.CreateDirectory(sub);
            MakePptx(Path.Combine(folder, "sub", "c.pptx"), "C");
            MakePptx(Path.Combine(sub, "d.pot"), "D");
            File.WriteAllText(Path.Combine(sub, "notes.txt"), "");
            // " b.ppt " still counts despite its spaces. The folder adds c.pptx and, from deeper,
            // d.pot but not notes.txt, and "nothing here" is dropped, giving four rows with d.pot
            // last.
            string lines = MakePptx(Path.Combine(folder, "a.pptx"), "A") + "\r\n " + MakePptx(Path.Combine(folder, "b.ppt"), "B") + " \r\n" + Path.Combine(folder, "sub") + "\r\nnothing here";
            frmMain form = OpenMainWindow();
            AnswerDialogs(f => { if (f is frmMultipleFiles) { Get<TextBox>(f, "txtFiles").Text = lines; f.DialogResult = DialogResult.OK; } });

            Call(form, "enterFileListToolStripMenuItem_Click", null, EventArgs.Empty);

            Assert.Equal(4, form.dt.Rows.Count);
            Assert.Equal("d.pot", form.dt.Rows[3]["filename"]);
            form.Close();
        }

        [Fact]
        public void ExcelListAddsItsExistingPathsAndAnUnreadableFileChangesNothing()
        {
            string folder = NewFolder();
            string workbook = Path.Combine(folder, "list.xlsx");
            string[] cells = { MakePptx(Path.Combine(folder, "a.pptx"), "A"), "not a path", MakePptx(Path.Combine(folder, "b.pptx"), "B") };
            // One sheet holds one inline-string cell per row. The middle cell is no path, so two
            // of the three cells become rows.
            WriteZip(workbook,
                "xl/workbook.xml", "<workbook xmlns='http://schemas.openxmlformats.org/spreadsheetml/2006/main' xmlns:r='http://schemas.openxmlformats.org/officeDocument/2006/relationships'><sheets><sheet name='Sheet1' sheetId='1' r:id='rId1'/></sheets></workbook>",
                "xl/_rels/workbook.xml.rels", "<Relationships xmlns='http://schemas.openxmlformats.org/package/2006/relationships'><Relationship Id='rId1' Type='http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet' Target='worksheets/sheet1.xml'/></Relationships>",
                "xl/worksheets/sheet1.xml", "<worksheet xmlns='http://schemas.openxmlformats.org/spreadsheetml/2006/main'><sheetData>"
                    + string.Concat(Array.ConvertAll(cells, c => "<row><c t='inlineStr'><is><t>" + c + "</t></is></c></row>")) + "</sheetData></worksheet>");
            // This file is not a zip, so the second import fails, shows the read error and adds no
            // row.
            File.WriteAllText(Path.Combine(folder, "text.xlsx"), "just text");
            frmMain form = OpenMainWindow();
            var shown = AnswerDialogs();

            Assert.True(new ExcelImporter().ImportListExcel(workbook).Success);
            Assert.Equal(2, form.dt.Rows.Count);
            Assert.False(new ExcelImporter().ImportListExcel(Path.Combine(folder, "text.xlsx")).Success);
            Assert.Equal(2, form.dt.Rows.Count);
            Assert.Contains(shown, s => s.Contains("Error could not read Excel File !"));
            form.Close();
        }

        [Fact]
        public void GridMenuAndExploreOutputExploreCopyThePathAndChangeTheSelection()
        {
            frmMain form = OpenMainWindow();
            // AddFile lists paths that don't exist, which is enough for the menu commands.
            form.AddFile("/docs/a.pptx");
            form.AddFile("/docs/b.pptx");
            // Explore Output and the menu's Explore start the shell on the current row's document.
            Call(form, "btnOpenFolder_Click_1", null, EventArgs.Empty);
            DataGridView grid = Get<DataGridView>(form, "dgFiles");
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Call(form, "exploreToolStripMenuItem_Click", null, EventArgs.Empty);

            // The copy takes the current row's path, row 1 here.
            Call(form, "copyFullFilePathToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("/docs/b.pptx", Clipboard.GetText());

            // Select all marks both rows, and invert then unmarks both.
            Call(form, "selectAllToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(2, grid.SelectedRows.Count);
            Call(form, "invertSelectionToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(0, grid.SelectedRows.Count);
            grid.Rows[0].Selected = true;
            Call(form, "seelctNoneToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(0, grid.SelectedRows.Count);
            form.Close();
        }
    }
}
