/*
 * Opens a presentation in PowerPoint read-only and without a window, and records its built-in
 * document properties. It then exports each slide as a PNG, named by its 1-based number, into the
 * output folder. The exported paths are collected in order in ExtractedFilepaths. PowerPoint is
 * closed and quit whether the export succeeds or throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Office.Core;
using ConvertPowerpointToEXE4dots.Properties;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace ConvertPowerpointToEXE4dots
{
    /// <summary>
    /// Exports every slide of a presentation as an image, through PowerPoint's automation.
    /// </summary>
    class PowerpointImageExtractor
    {
        public List<string> ExtractedFilepaths = new List<string>();
        public Dictionary<string, string> dictMetadata = new Dictionary<string, string>();

        /// <summary>
        /// An empty output folder means a new temporary folder, deleted when the program closes.
        /// </summary>
        public void ExtractImages(string filepath, string outputFolder)
        {
            if (outputFolder == string.Empty)
            {
                outputFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                Module.GeneratedTemporaryFiles.Add(outputFolder);
            }
            Directory.CreateDirectory(outputFolder);

            PowerPoint.Application app = new PowerPoint.Application();
            PowerPoint.Presentation pres = null;
            try
            {
                // The arguments are read-only true, untitled false and window false.
                pres = app.Presentations.Open(filepath, MsoTriState.msoTrue, MsoTriState.msoFalse, MsoTriState.msoFalse);

                foreach (DocumentProperty prop in (DocumentProperties)pres.BuiltInDocumentProperties)
                {
                    try
                    {
                        if (prop.Value != null)
                            dictMetadata[prop.Name] = prop.Value.ToString();
                    }
                    catch
                    {
                        // PowerPoint throws for a property that the document doesn't hold.
                    }
                }

                // A width or height alone keeps the slide's proportions.
                float ratio = pres.PageSetup.SlideWidth / pres.PageSetup.SlideHeight;
                int width = Settings.Default.ImageWidthValue;
                int height = Settings.Default.ImageHeightValue;
                // Example: a 960 by 540 slide has a ratio of 1.78, so with only a width of 1920
                // set, the height becomes 1080; with both set, both are used as given and the
                // image can stretch.
                if (!Settings.Default.ImageWidth)
                    width = (int)(height * ratio);
                if (!Settings.Default.ImageHeight)
                    height = (int)(width / ratio);

                for (int i = 1; i <= pres.Slides.Count; i++)
                {
                    string imagefilepath = Path.Combine(outputFolder, "Slide" + i.ToString() + ".png");
                    // With neither size set, PowerPoint exports at its own default size and the
                    // computed values go unused.
                    if (Settings.Default.ImageWidth || Settings.Default.ImageHeight)
                        pres.Slides[i].Export(imagefilepath, "PNG", width, height);
                    else
                        pres.Slides[i].Export(imagefilepath, "PNG");
                    // The list grows across calls, since it is never cleared.
                    ExtractedFilepaths.Add(imagefilepath);
                }
            }
            finally
            {
                // pres stays null when Open throws, so only a presentation that actually opened is
                // closed.
                if (pres != null)
                    pres.Close();
                app.Quit();
            }
        }
    }
}
