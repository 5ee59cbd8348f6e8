/*
 * Drives whole conversions through the main window as a user would, then inspects what they
 * produce. Each test prepares a form with PrepareConversion, sets its controls by name, hands
 * AnswerDialogs a handler for the dialogs the run opens, and calls the private click handlers by
 * name. Results are read from the output files, the saved settings and the messages shown. Built
 * slideshows are examined in a throwaway AppDomain through SlideshowProbe. One test also runs an
 * EXE under mono, and another catches its mail with a local listener.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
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
            /// <summary>
            /// With no method name, Run returns the manifest resource names joined by newlines.
            /// Otherwise it builds a Project, allowing a non-public constructor, and invokes the
            /// named method. An Image comes back as its size and the ARGB name of its top-left
            /// pixel, for example "266x200 ffff0000" for opaque red on a 266 by 200 image. Any
            /// other result is cast, so it must be a string or null. A string is returned so the
            /// answer crosses the domain boundary.
            /// </summary>
            public string Run(string exe, string method, object[] args)
            {
                Assembly slideshow = Assembly.LoadFrom(exe);
                if (method == null)
                    return string.Join("\n", slideshow.GetManifestResourceNames());
                Type project = slideshow.GetType("EXESlideshow.Project");
                object result = project.GetMethod(method).Invoke(Activator.CreateInstance(project, true), args);
                Image image = result as Image;
                return image != null ? image.Width + "x" + image.Height + " " + ((Bitmap)image).GetPixel(0, 0).Name : (string)result;
            }
        }

        /// <summary>The slideshow's resource names, or what its Project's method gives.</summary>
        static string Slideshow(string exe, string method = null, params object[] args)
        {
            // The new domain copies this one's setup so it can find the test assembly that holds
            // SlideshowProbe. The finally block unloads it, and the loaded EXE with it, even when
            // Run throws.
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

        /// <summary>
        /// Every conversion starts from reset settings with MsgWordVisible and ShowMessageOnSucess
        /// off. The output folder is set before the documents are added.
        /// </summary>
        static frmMain PrepareConversion(string output, params string[] documents)
        {
            ResetSettings();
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
            // This file is not a zip, so opening it fails and it leaves no EXE. Only a.exe (three
            // slides) and b.exe (two) are written, and the error message names bad.pptx alone.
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
            // Thirty seconds is a loose bound for three half-second slides. Exit code 0 shows the
            // show ended normally.
            Assert.True(show.WaitForExit(30000));
            Assert.Equal(0, show.ExitCode);
        }
    
        [Fact]
        public void ProtectedZipSlideshowHoldsEncryptedMarkedSlidesMusicAndRefusesModificationAndExtraViews()
        {
            string folder = NewFolder(), output = Path.Combine(folder, "out");
            string document = MakePptx(Path.Combine(folder, "a.pptx"), "A1", "A2");
            // A fixed timestamp lets the ZIP's last write time be compared exactly once
            // chkKeepLastModificationDate carries it over.
            File.SetLastWriteTime(document, new DateTime(2020, 1, 2, 3, 4, 5));
            frmMain form = PrepareConversion(output, document);
            string watermark = Path.Combine(folder, "red.png");
            // The image is an all-red 10 by 10 PNG, placed at 10 by 10, so the decrypted slide's
            // top-left pixel must come out red.
            using (Bitmap red = new Bitmap(10, 10))
            {
                using (Graphics g = Graphics.FromImage(red))
                    g.Clear(Color.Red);
                red.Save(watermark);
            }
            Get<TextBox>(form, "txtWatermarkImage").Text = watermark;
            Settings.Default.WatermarkLogoFilepath = watermark;
            Get<NumericUpDown>(form, "nudWatermarkWidth").Value = 10;
            Get<NumericUpDown>(form, "nudWatermarkHeight").Value = 10;
            Get<TextBox>(form, "txtLogoText").Text = "(c) Tester";
            Get<CheckBox>(form, "chkEncryptImages").Checked = true;
            Get<CheckBox>(form, "chkPreventModification").Checked = true;
            Get<CheckBox>(form, "chkUACAdmin").Checked = true;
            Get<CheckBox>(form, "chkMaximumViewTimes").Checked = true;
            Get<CheckBox>(form, "chkKeepLastModificationDate").Checked = true;
            Get<ComboBox>(form, "cmbBackgroundMusic").Text = MakeWav(Path.Combine(folder, "music.wav"));
            Get<ComboBox>(form, "cmbVolume").Text = "80%";
            // When the output format dialog opens, the handler picks ZIP and presses OK, and
            // frmOutputFormat copies that to chkZIPSlideshow, which is checked after the run.
            var shown = AnswerDialogs(f => { if (f is frmOutputFormat) { Get<RadioButton>(f, "rdZIP").Checked = true; Get<Button>(f, "btnOK").PerformClick(); } });

            Call(form, "outputFormatToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(form, "tsbConvertToEXE_Click", null, EventArgs.Empty);
            form.Close();

            Assert.True(form.chkZIPSlideshow.Checked);
            string zip = Path.Combine(output, "a.zip");
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), File.GetLastWriteTime(zip));
            ZipFile.ExtractToDirectory(zip, folder);
            string exe = Path.Combine(folder, "a.exe");
            Assert.Contains("belbenexAudioBackgroundMusic.wav", Slideshow(exe));
            // Run as Administrator: mt.exe embedded the manifest that asks for it.
            Assert.Contains("requireAdministrator", Encoding.UTF8.GetString(File.ReadAllBytes(exe)));
            // Decrypted, the first slide carries the red watermark in its top left corner.
            Assert.Equal("266x200 ffff0000", Slideshow(exe, "GetSlide", 0));
            // The first check passes (null) and the second is refused. Each call loads the EXE
            // into a fresh domain, so the view count that refuses it outlives the loaded assembly.
            Assert.Null(Slideshow(exe, "CheckRestrictions"));
            Assert.Contains("any more times", Slideshow(exe, "CheckRestrictions"));

            // Flipping the lowest bit of the middle byte gives a file of the same size with one
            // changed byte, which the modification check must catch.
            byte[] bytes = File.ReadAllBytes(exe);
            bytes[bytes.Length / 2] ^= 1;
            File.WriteAllBytes(Path.Combine(folder, "modified.exe"), bytes);
            Assert.Contains("modified", Slideshow(Path.Combine(folder, "modified.exe"), "CheckRestrictions"));
        }

        [Fact]
        public void PatternFromOptionsNamesTheOutputInTheEXESubfolderWhichIsMailedAndRefusedAfterItsViewDate()
        {
            string folder = NewFolder();
            // "Subfolder : EXE" puts the result in an EXE folder beside the document, as the path
            // in the last assert shows.
            frmMain form = PrepareConversion("Subfolder : EXE", MakePptx(Path.Combine(folder, "a.pptx"), "A1"));
            // A last view date two days back makes the built slideshow refuse to show.
            Get<DateTimePicker>(form, "dpViewToDate").Value = DateTime.Now.AddDays(-2);
            Get<DateTimePicker>(form, "dpViewToDate").Checked = true;
            form.chkZIPSlideshow.Checked = false;
            Get<CheckBox>(form, "chkEmailSlideshow").Checked = true;
            // With the pattern set here, [FILENAME] becomes the document name without extension,
            // so a.pptx gives a-show.exe. The mail dialog is filled in and accepted.
            AnswerDialogs(f =>
            {
                if (f is frmOptions)
                {
                    Get<TextBox>(f, "txtPattern").Text = "[FILENAME]-show";
                    Get<Button>(f, "btnOK").PerformClick();
                }
                if (f is frmMailMessage)
                {
                    Get<TextBox>(f, "txtFrom").Text = "me@example.com";
                    Get<TextBox>(f, "txtTo").Text = "you@example.com";
                    Get<TextBox>(f, "txtSubject").Text = "The show";
                    Get<TextBox>(f, "txtBody").Text = "Here it is";
                    f.DialogResult = DialogResult.OK;
                }
            });
            // The test expects the conversion's mail to reach this loopback listener on port 2525,
            // which must be free. It is read on a background task so the conversion can run
            // meanwhile, and mail.Result waits for that task.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 2525);
            listener.Start();
            Task<string> mail = Task.Run(() => MailTests.ReceiveOneMessage(listener));

            Call(form, "outputFilenamePatternToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(form, "tsbConvertToEXE_Click", null, EventArgs.Empty);
            form.Close();
            listener.Stop();

            Assert.Equal("[FILENAME]-show", Settings.Default.EXEFilename);
            string message = mail.Result;
            Assert.Contains("MAIL FROM:<me@example.com>", message);
            Assert.Contains("RCPT TO:<you@example.com>", message);
            Assert.Contains("Subject: The show", message);
            Assert.Contains("Here it is", message);
            Assert.Contains("a-show.exe", message);
            Assert.Contains("can't be shown after", Slideshow(Path.Combine(folder, "EXE", "a-show.exe"), "CheckRestrictions"));

            // With no document the warning ends the job: no success, no mail.
            form = PrepareConversion(folder);
            Get<CheckBox>(form, "chkEmailSlideshow").Checked = true;
            var shown = AnswerDialogs();
            Call(form, "tsbConvertToEXE_Click", null, EventArgs.Empty);
            form.Close();
            Assert.Contains("Please add a Document first !", Assert.Single(shown));
        }

        /// <summary>
        /// Writes a minimal PCM WAV file. The RIFF size 36 + 3200 counts "WAVE" (4), the fmt header
        /// and body (8 + 16), the data header (8) and the data. The packed ints read little-endian
        /// as format 1, one channel, 8000 Hz, 16000 bytes a second, 2-byte blocks and 16 bits. The
        /// 3200 zero bytes are therefore 1600 samples, 0.2 s of silence.
        /// </summary>
        static string MakeWav(string path)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                w.Write(36 + 3200);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(new int[] { 16, 0x10001, 8000, 16000, 0x100002 }.SelectMany(BitConverter.GetBytes).ToArray());
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(3200);
                w.Write(new byte[3200]);
            }
            return path;
        }
    }
}
