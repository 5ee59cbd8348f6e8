using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConvertPowerpointToEXE4dots.Properties;
using Xunit;
using static ConvertPowerpointToEXE4dots.Tests.Helpers;

namespace ConvertPowerpointToEXE4dots.Tests
{
    public class ConversionTests
    {
        /// <summary>Runs in an AppDomain of its own, so that each slideshow loads afresh.</summary>
        public class SlideshowProbe : MarshalByRefObject
        {
            public string Run(string exe, string method, object[] args)
            {
                Assembly slideshow = Assembly.LoadFrom(exe);
                if (method == null)
                    return string.Join("\n", slideshow.GetManifestResourceNames());
                Type project = slideshow.GetType("EXESlideshow.Project");
                object result = project.GetMethod(method).Invoke(Activator.CreateInstance(project, true), args);
                Image image = result as Image;
                return image != null ? image.Width + "x" + image.Height : (string)result;
            }
        }

        /// <summary>The slideshow's resource names, or what its Project's method gives.</summary>
        static string Slideshow(string exe, string method = null, params object[] args)
        {
            AppDomain domain = AppDomain.CreateDomain("slideshow", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                return ((SlideshowProbe)domain.CreateInstanceAndUnwrap(typeof(SlideshowProbe).Assembly.FullName, typeof(SlideshowProbe).FullName)).Run(exe, method, args);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        static frmMain PrepareConversion(string output, params string[] documents)
        {
            Settings.Default.Reset();
            Settings.Default.MsgWordVisible = false;
            Settings.Default.ShowMessageOnSucess = false;
            frmMain form = OpenMainWindow();
            form.cmbOutputDir.Text = output;
            foreach (string document in documents)
                form.AddFile(document);
            return form;
        }

        [Fact]
        public void ListedDocumentsBecomeSlideshowsThatPlayTheirSlides()
        {
            string folder = NewFolder(), output = Path.Combine(folder, "out");
            frmMain form = PrepareConversion(output, MakePptx(Path.Combine(folder, "a.pptx"), "A1", "A2", "A3"), MakePptx(Path.Combine(folder, "b.pptx"), "B1", "B2"));
            File.WriteAllText(Path.Combine(folder, "bad.pptx"), "not a presentation");
            form.AddFile(Path.Combine(folder, "bad.pptx"));
            Get<NumericUpDown>(form, "nudStayDuration").Value = 0.5m;
            var shown = AnswerDialogs();

            Call(form, "tsbConvertToEXE_Click", null, EventArgs.Empty);
            form.Close();

            Assert.Equal(new[] { "a.exe", "b.exe" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(f => f));
            string[] resources = Slideshow(Path.Combine(output, "a.exe")).Split('\n');
            Assert.Equal(3, resources.Count(r => r.EndsWith(".png")));
            Assert.Contains(resources, r => r.EndsWith("project.xml"));
            Assert.Equal(2, Slideshow(Path.Combine(output, "b.exe")).Split('\n').Count(r => r.EndsWith(".png")));
            Assert.Contains(shown, s => s.Contains("Operation completed with Errors !") && s.Contains("bad.pptx") && !s.Contains("a.pptx"));

            // Half a second a slide, no loop: the slideshow closes by itself after the third.
            Process show = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(output, "a.exe") + "\"") { UseShellExecute = false });
            Assert.True(show.WaitForExit(30000));
            Assert.Equal(0, show.ExitCode);
        }
    }
}
