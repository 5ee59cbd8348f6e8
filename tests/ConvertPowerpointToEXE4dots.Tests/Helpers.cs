/*
 * Shared test plumbing: reflection shortcuts that reach the main form's private controls and
 * handlers by name, throwaway temp folders, minimal ZIP and .pptx packages, a timer that records
 * and closes modal dialogs, and a settings reset. Parallel test runs are switched off for the
 * whole assembly because Settings.Default, the dialog timer and the open forms are shared by every
 * test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ConvertPowerpointToEXE4dots.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConvertPowerpointToEXE4dots.Tests
{
    static class Helpers
    {
        /// <summary>
        /// Covers public and private, instance and static members. A missing name yields null and
        /// so a NullReferenceException, and an overloaded method name makes GetMethod throw
        /// AmbiguousMatchException.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static string NewFolder()
        {
            // Each call makes a new GUID-named folder under the temp path, and nothing here
            // deletes it.
            string folder = Path.Combine(Path.GetTempPath(), "pptexe-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>A ZIP package of the given entries, named and written in turn.</summary>
        public static void WriteZip(string path, params string[] namesAndTexts)
        {
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                // Arguments come in pairs, with the entry name at an even index and its text after
                // it; an odd count throws on the last name.
                for (int i = 0; i < namesAndTexts.Length; i += 2)
                {
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(namesAndTexts[i]).Open()))
                        w.Write(namesAndTexts[i + 1]);
                }
            }
        }

        /// <summary>A .pptx holding one text a slide.</summary>
        public static string MakePptx(string path, params string[] slides)
        {
            // Slide i is listed as rId{i}, which points to slides/slide{i}.xml. The size of
            // 2540000 × 1905000 EMU is 200 × 150 points. Slide text goes into the XML unescaped,
            // so callers must pass plain text.
            WriteZip(path, new[]
            {
                "ppt/presentation.xml", "<p:presentation xmlns:p='http://schemas.openxmlformats.org/presentationml/2006/main' xmlns:r='http://schemas.openxmlformats.org/officeDocument/2006/relationships'><p:sldIdLst>"
                    + string.Concat(slides.Select((s, i) => "<p:sldId r:id='rId" + i + "'/>")) + "</p:sldIdLst><p:sldSz cx='2540000' cy='1905000'/></p:presentation>",
                "ppt/_rels/presentation.xml.rels", "<Relationships xmlns='http://schemas.openxmlformats.org/package/2006/relationships'>"
                    + string.Concat(slides.Select((s, i) => "<Relationship Id='rId" + i + "' Target='slides/slide" + i + ".xml'/>")) + "</Relationships>"
            }.Concat(slides.SelectMany((s, i) => new[] { "ppt/slides/slide" + i + ".xml", "<p:sld xmlns:p='http://schemas.openxmlformats.org/presentationml/2006/main' xmlns:a='http://schemas.openxmlformats.org/drawingml/2006/main'><a:p><a:t>" + s + "</a:t></a:p></p:sld>" })).ToArray());
            return path;
        }

        /// <summary>
        /// Closes each modal window that opens while a test waits in a message loop, after noting
        /// its texts; <paramref name="answer"/> may fill it in and choose its result first.
        /// </summary>
        public static List<string> AnswerDialogs(Action<Form> answer = null)
        {
            List<string> shown = new List<string>();
            // Only one timer runs at a time: a new call stops the previous one, whose list then
            // stops growing.
            if (timer != null)
                timer.Dispose();
            timer = new Timer { Interval = 300 };
            // A Windows Forms timer ticks only while the creating thread pumps messages, so
            // dialogs are caught inside modal loops of the code under test, and the returned list
            // should be read after that code returns.
            timer.Tick += delegate
            {
                // ToList takes a snapshot because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // Mono's message box draws its text itself and keeps it in this field.
                    FieldInfo message = f.GetType().GetField("msgbox_text", Any);
                    shown.Add(Texts(f) + (message != null ? message.GetValue(f) : ""));
                    if (answer != null)
                        answer(f);
                    // The answer callback may already have closed the dialog, so Close is called
                    // only on dialogs still visible.
                    if (f.Visible)
                        f.Close();
                }
            };
            timer.Start();
            return shown;
        }

        static Timer timer;

        static string Texts(Control c)
        {
            return c.Text + "\n" + string.Join("\n", c.Controls.Cast<Control>().Select(Texts));
        }

        /// <summary>Every option back to its default (Mono's Settings.Reset keeps the saved ones).</summary>
        public static void ResetSettings()
        {
            // Each default is converted from its invariant string to the property's type, so every
            // DefaultValue must be a string that type's converter accepts.
            foreach (SettingsProperty p in Settings.Default.Properties)
                Settings.Default[p.Name] = TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString((string)p.DefaultValue);
        }

        static Helpers()
        {
            // Under the test host the program's folder is the host's: what the build puts beside
            // the program goes there too.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => f.EndsWith("pk.dat") || f.EndsWith(".manifest") || Path.GetFileName(f).Contains("mt.exe") || Path.GetFileName(f).StartsWith("ffmpeg")))
                File.Copy(file, Path.Combine(Application.StartupPath, Path.GetFileName(file)), true);
        }

        /// <summary>
        /// Shows the window modelessly; the caller must Close it.
        /// </summary>
        public static frmMain OpenMainWindow()
        {
            frmMain form = new frmMain();
            form.Show();
            return form;
        }
    }
}
