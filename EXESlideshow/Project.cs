/*
 * Reads the settings, slides and music embedded in the running assembly and answers the
 * slideshow's questions about them. The constructor sorts the manifest resources into the settings
 * document, the music and the slides. The getters then read attributes of the Misc element,
 * decrypting the protected ones. CheckRestrictions decides whether the show may start, checking in
 * order the file's integrity, the viewing dates and times, the user and machine lists, and a
 * per-user start counter kept in a file under the application data folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using ConvertPowerpointToEXE4dots;

namespace EXESlideshow
{
    /// <summary>
    /// The slideshow's project.xml and the embedded slides and music, as the converter wrote them.
    /// </summary>
    class Project
    {
        static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff" };

        public XmlElement Misc;
        public List<string> SlideResources = new List<string>();
        public string MusicResource = null;
        Assembly assembly = Assembly.GetExecutingAssembly();

        public Project()
        {
            XmlDocument doc = new XmlDocument();
            foreach (string name in assembly.GetManifestResourceNames())
            {
                // Tested in this order, so a resource ending with project.xml or the music name is
                // never taken as a slide; slides keep the order in which the assembly lists them.
                if (name.EndsWith("project.xml"))
                    doc.Load(assembly.GetManifestResourceStream(name));
                else if (name.EndsWith("belbenexAudioBackgroundMusic.wav"))
                    MusicResource = name;
                else if (Array.IndexOf(ImageExtensions, Path.GetExtension(name).ToLower()) >= 0)
                    SlideResources.Add(name);
            }
            // Without a project.xml resource the document has no root element and this line
            // throws.
            Misc = (XmlElement)doc.DocumentElement.SelectSingleNode("Misc");
        }

        public string Get(string attribute)
        {
            // A missing attribute reads as an empty string, so absent flags count as false and
            // absent limits as unset.
            return Misc.GetAttribute(attribute);
        }

        public bool IsTrue(string attribute)
        {
            return Get(attribute) == "True";
        }

        public double GetNumber(string attribute)
        {
            // Invariant culture, so "2.5" reads as 2.5 whatever the system locale.
            return double.Parse(Get(attribute), CultureInfo.InvariantCulture);
        }

        public Color GetColor(string attribute)
        {
            // Expects decimal "R-G-B", e.g. "255-128-0" gives orange; fewer than three parts
            // throw.
            string[] rgb = Get(attribute).Split('-');
            return Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
        }

        /// <summary>
        /// An encrypted attribute's "GUID|||value" parts; null when the attribute is empty.
        /// </summary>
        public string[] GetProtected(string attribute)
        {
            if (Get(attribute) == "")
                return null;
            // Part [0] is the GUID and callers read values from [1] on, e.g. ExpireAfter keeps
            // days in [1] and seconds in [2].
            return EncryptHelper.DecryptString(Get(attribute), "PROJECT_ENCRYPTION_KEY").Split(new string[] { "|||" }, StringSplitOptions.None);
        }

        public Image GetSlide(int index)
        {
            MemoryStream ms = new MemoryStream();
            assembly.GetManifestResourceStream(SlideResources[index]).CopyTo(ms);
            byte[] bytes = ms.ToArray();
            if (IsTrue("EncryptImages"))
                bytes = EncryptHelper.DecryptBytes(bytes, "YOUR_IMAGE_ENCRYPTION_KEY");
            // The stream is left open, because an Image created from a stream needs that stream
            // for the image's whole lifetime.
            return Image.FromStream(new MemoryStream(bytes));
        }

        public Stream GetMusic()
        {
            return assembly.GetManifestResourceStream(MusicResource);
        }

        /// <summary>
        /// Why the slides may not be shown here and now, or null when they may.
        /// </summary>
        public string CheckRestrictions()
        {
            // Integrity is checked first, so a modified file is refused before the start counter
            // is read or changed.
            if (!IsUnmodified())
                return "This slideshow has been modified and can't be shown.";

            DateTime now = DateTime.UtcNow;
            if (Get("ViewDateFrom") != "" && now < DateTime.FromFileTimeUtc(long.Parse(Get("ViewDateFrom"))))
                return "This slideshow can't be shown before " + DateTime.FromFileTimeUtc(long.Parse(Get("ViewDateFrom"))).ToShortDateString() + ".";
            if (Get("ViewDateTo") != "" && now > DateTime.FromFileTimeUtc(long.Parse(Get("ViewDateTo"))))
                return "This slideshow can't be shown after " + DateTime.FromFileTimeUtc(long.Parse(Get("ViewDateTo"))).ToShortDateString() + ".";
            // Only the time of day is compared, e.g. a ViewTimeFrom whose time is 08:00 UTC
            // refuses a start at 07:30 UTC on any date.
            if (Get("ViewTimeFrom") != "" && now.TimeOfDay < DateTime.FromFileTimeUtc(long.Parse(Get("ViewTimeFrom"))).TimeOfDay)
                return "This slideshow can't be shown at this time of day.";
            if (Get("ViewTimeTo") != "" && now.TimeOfDay > DateTime.FromFileTimeUtc(long.Parse(Get("ViewTimeTo"))).TimeOfDay)
                return "This slideshow can't be shown at this time of day.";

            if (!IsListed("ViewUserNames", Environment.UserName) || !IsListed("ViewDomainNames", Environment.UserDomainName) || !IsListed("ViewComputerNames", Environment.MachineName))
                return "This slideshow can't be shown to this user or on this computer.";

            string[] maxViews = GetProtected("MaxViewTimes");
            string[] expire = GetProtected("ExpireAfter");
            if (maxViews == null && expire == null)
                return null;

            // The starts and the first start, kept per slideshow under its GUID.
            string stateFile = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EXESlideshow"), Get("GUID"));
            long views = 0;
            long firstStart = now.ToFileTimeUtc();
            if (File.Exists(stateFile))
            {
                string[] state = File.ReadAllText(stateFile).Split('|');
                views = long.Parse(state[0]);
                firstStart = long.Parse(state[1]);
            }
            // The start is counted and saved before the limits are compared, so a refused start is
            // counted too.
            views++;
            Directory.CreateDirectory(Path.GetDirectoryName(stateFile));
            File.WriteAllText(stateFile, views + "|" + firstStart);

            // Example: a saved count of 3 becomes 4, and with a limit of 3, 4 > 3 refuses, so the
            // limit allows exactly that many starts.
            if (maxViews != null && views > long.Parse(maxViews[1]))
                return "This slideshow can't be shown any more times.";
            // Expiry runs from the first recorded start, e.g. 2 days plus 3600 seconds after a
            // first start at noon ends at 13:00 two days later.
            if (expire != null && now > DateTime.FromFileTimeUtc(firstStart).AddDays(double.Parse(expire[1], CultureInfo.InvariantCulture)).AddSeconds(double.Parse(expire[2], CultureInfo.InvariantCulture)))
                return "This slideshow has expired.";
            return null;
        }

        bool IsListed(string attribute, string name)
        {
            if (Get(attribute) == "")
                return true;
            // The decrypted list holds one name per line; lines are trimmed, so a trailing \r
            // doesn't block a match, and case is ignored.
            foreach (string line in EncryptHelper.DecryptString(Get(attribute), "SETTINGS_ENCRYPTION_KEY").Split('\n'))
            {
                if (string.Equals(line.Trim(), name, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The converter appends "|||" to the EXE and, when asked to prevent modification, the
        /// encrypted CRC-32 of everything before the marker.
        /// </summary>
        bool IsUnmodified()
        {
            byte[] file = File.ReadAllBytes(assembly.Location);
            // Looks for the marker only among the last 99 bytes, scanning backwards, so the marker
            // found is the one nearest the end.
            for (int i = file.Length - 3; i >= 0 && i > file.Length - 100; i--)
            {
                if (file[i] != '|' || file[i + 1] != '|' || file[i + 2] != '|')
                    continue;
                // A marker that ends the file means no checksum was appended, so the file counts
                // as unmodified.
                if (i == file.Length - 3)
                    return true;
                byte[] tail = new byte[file.Length - i - 3];
                Array.Copy(file, i + 3, tail, 0, tail.Length);
                byte[] expected;
                try
                {
                    expected = EncryptHelper.DecryptBytes(tail, "ENCRYPTION_KEY_PLACEHOLDER");
                }
                catch
                {
                    // A tail that doesn't decrypt means these three bytes weren't the marker, so
                    // the scan goes on further back.
                    continue;
                }
                // The CRC covers bytes 0 to i-1, and comparing the Base64 forms is a byte-for-byte
                // equality test.
                byte[] actual = new FileCRC32().ComputeHash(file, 0, i);
                return Convert.ToBase64String(actual) == Convert.ToBase64String(expected);
            }
            return false;
        }
    }
}
