// Stand-in for Microsoft PowerPoint driven through its automation object model, which no registry
// serves and which needs Windows. It holds only the members that the program calls. It reads a
// .pptx package (the slides in the presentation's order, the slide size, the text of each slide,
// the core properties) and draws each slide's text on a blank image; a file that is not such a
// package fails to open, as PowerPoint's Open would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }

    public class DocumentProperty
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class DocumentProperties : List<DocumentProperty>
    {
    }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    public class Application
    {
        public Presentations Presentations { get { return new Presentations(); } }

        /// <summary>
        /// This stub quits nothing, unlike PowerPoint's Quit, which ends the application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Presentations
    {
        static readonly XNamespace P = "http://schemas.openxmlformats.org/presentationml/2006/main";
        static readonly XNamespace A = "http://schemas.openxmlformats.org/drawingml/2006/main";
        static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        static readonly XNamespace Rel = "http://schemas.openxmlformats.org/package/2006/relationships";

        /// <summary>
        /// This stub ignores ReadOnly, Untitled and WithWindow, whereas PowerPoint honours them,
        /// for instance opening a window when WithWindow is msoTrue.
        /// </summary>
        public Presentation Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse, MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            Presentation pres = new Presentation();
            using (ZipArchive zip = ZipFile.OpenRead(FileName))
            {
                XElement presentation = Read(zip, "ppt/presentation.xml");
                XElement size = presentation.Element(P + "sldSz");
                // Slide sizes are in EMU, 12700 to a point.
                pres.PageSetup.SlideWidth = (float)size.Attribute("cx") / 12700f;
                pres.PageSetup.SlideHeight = (float)size.Attribute("cy") / 12700f;
                Dictionary<string, string> targets = Read(zip, "ppt/_rels/presentation.xml.rels").Elements(Rel + "Relationship")
                    .ToDictionary(r => (string)r.Attribute("Id"), r => (string)r.Attribute("Target"));
                foreach (XElement id in presentation.Element(P + "sldIdLst").Elements(P + "sldId"))
                {
                    XElement slide = Read(zip, "ppt/" + targets[(string)id.Attribute(R + "id")].TrimStart('/').Replace("ppt/", ""));
                    Slide s = new Slide(pres);
                    s.Lines = slide.Descendants(A + "p").Select(p => string.Concat(p.Descendants(A + "t").Select(t => t.Value))).Where(t => t != "").ToList();
                    pres.Slides.Add(s);
                }
                ZipArchiveEntry core = zip.GetEntry("docProps/core.xml");
                if (core != null)
                {
                    foreach (XElement e in Read(zip, core.FullName).Elements())
                    {
                        pres.Properties.Add(new DocumentProperty { Name = e.Name.LocalName, Value = e.Value });
                    }
                }
            }
            return pres;
        }

        static XElement Read(ZipArchive zip, string name)
        {
            using (Stream s = zip.GetEntry(name).Open())
            {
                return XDocument.Load(s).Root;
            }
        }
    }

    public class PageSetup
    {
        public float SlideWidth { get; set; }
        public float SlideHeight { get; set; }
    }

    public class Presentation
    {
        internal DocumentProperties Properties = new DocumentProperties();

        public Presentation()
        {
            PageSetup = new PageSetup();
            Slides = new Slides();
        }

        public PageSetup PageSetup { get; private set; }
        public Slides Slides { get; private set; }
        public object BuiltInDocumentProperties { get { return Properties; } }

        /// <summary>
        /// This stub closes nothing, unlike PowerPoint's Close, which closes the presentation.
        /// </summary>
        public void Close()
        {
        }
    }

    public class Slides : IEnumerable
    {
        readonly List<Slide> slides = new List<Slide>();

        public int Count { get { return slides.Count; } }

        /// <summary>1-based, as in PowerPoint.</summary>
        public Slide this[int index] { get { return slides[index - 1]; } }

        internal void Add(Slide slide)
        {
            slides.Add(slide);
        }

        public IEnumerator GetEnumerator()
        {
            return slides.GetEnumerator();
        }
    }

    public class Slide
    {
        readonly Presentation presentation;
        internal List<string> Lines;

        internal Slide(Presentation presentation)
        {
            this.presentation = presentation;
        }

        /// <summary>A scale of 0 takes the slide's size at 96 pixels an inch.</summary>
        public void Export(string FileName, string FilterName, int ScaleWidth = 0, int ScaleHeight = 0)
        {
            int width = ScaleWidth > 0 ? ScaleWidth : (int)(presentation.PageSetup.SlideWidth * 96 / 72);
            int height = ScaleHeight > 0 ? ScaleHeight : (int)(presentation.PageSetup.SlideHeight * 96 / 72);
            using (Bitmap bmp = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(8, height / 16), GraphicsUnit.Pixel))
            {
                // Only the slide's text is drawn here, black on white, unlike PowerPoint's Export,
                // which renders the whole slide.
                g.Clear(Color.White);
                float y = height / 10f;
                foreach (string line in Lines)
                {
                    g.DrawString(line, font, Brushes.Black, new RectangleF(width / 10f, y, width * 0.8f, height - y));
                    y += g.MeasureString(line, font, (int)(width * 0.8f)).Height;
                }
                // Any filter other than JPG or BMP saves a PNG in this stub, while PowerPoint uses
                // the named filter, such as GIF or TIF.
                ImageFormat format = FilterName.ToUpper() == "JPG" ? ImageFormat.Jpeg : FilterName.ToUpper() == "BMP" ? ImageFormat.Bmp : ImageFormat.Png;
                bmp.Save(FileName, format);
            }
        }
    }
}
