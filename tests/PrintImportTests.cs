/*
 * Checks printing and the import of sets from another colour file through the main window. Print
 * options are INI entries named "PrintColorValues" plus a model, holding "1" or "0". The preview
 * tests set these directly and then render the page document into images. Ink reduces a page image
 * to a rough count of dark pixels, so printed values can be compared without reading text. The
 * print test waits for a new PDF in the user's PDF folder and extracts its text, and the import
 * test saves a temporary file and ticks sets in the import form.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ColorManager.Tests
{
    /// <summary>
    /// Print options, preview and printing (to the CUPS-PDF queue), and the set import.
    /// </summary>
    public class PrintImportTests : IDisposable
    {
        readonly GUI Gui = Ui.NewGUI();

        public void Dispose()
        {
            Gui.Dispose();
        }

        IniFile Ini
        {
            get { return Ui.Get<IniFile>(Gui, "INI"); }
        }

        ColorSet Set
        {
            get { return Ui.Get<ColorSet>(Gui, "Set"); }
        }

        /// <summary>
        /// Blue equals the index, so the colours differ; re-selecting the set makes the window show
        /// the added colours.
        /// </summary>
        void Fill(int colours)
        {
            for (int i = 0; i < colours; i++)
            {
                ColorDef def = new ColorDef(System.Drawing.Color.FromArgb(255, 128, i));
                def.Name = "Farbe " + i;
                Set.Colors.Add(def);
            }
            Ui.Call(Gui, "SelectColorSet", Set);
        }

        [Fact]
        public void PrintOptionsStoreTheTickedModels()
        {
            // Only CMY is set beforehand, so the options form must open with just CMY ticked.
            Ini["PrintColorValuesCMY"] = "1";
            // The predicate asserts and edits the check list inside the form, then presses OK.
            Ui.Answers answers = Ui.Answer(f =>
            {
                CheckedListBox models = (CheckedListBox)Ui.Find(f, c => c is CheckedListBox);
                Assert.Equal(new object[] { "CMY" }, models.CheckedItems.Cast<object>());
                models.SetItemChecked(models.Items.IndexOf("CMY"), false);
                models.SetItemChecked(models.Items.IndexOf("RGB"), true);
                models.SetItemChecked(models.Items.IndexOf("Lab"), true);
                return Ui.Press("OK")(f);
            });
            Ui.Click(Gui, "M_File_PrintOptions");
            answers.Check();
            // CMY was unticked and Lab and RGB ticked, so these two read "1" and the rest "0".
            Assert.Equal(new[] { "0", "0", "0", "1", "1" },
                new[] { "CMY", "CMYK", "HSL", "Lab", "RGB" }.Select(m => Ini["PrintColorValues" + m]));
        }

        PreviewPageInfo[] Preview()
        {
            PrintDocument paper = Ui.Get<PrintDocument>(Gui, "Paper");
            PreviewPrintController preview = new PreviewPrintController();
            // A preview controller makes Print render the pages into images instead of sending
            // them to a printer; each call starts a new run.
            paper.PrintController = preview;
            paper.Print();
            return preview.GetPreviewPageInfo();
        }

        /// <summary>
        /// Samples every second pixel in both directions over the left half and top third of the
        /// page and counts those with brightness below 0.5; a blank white area gives 0.
        /// </summary>
        static int Ink(System.Drawing.Image page)
        {
            System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)page;
            int ink = 0;
            for (int x = 0; x < bitmap.Width / 2; x += 2)
                for (int y = 0; y < bitmap.Height / 3; y += 2)
                    if (bitmap.GetPixel(x, y).GetBrightness() < 0.5)
                        ink++;
            return ink;
        }

        [Fact]
        public void PreviewRendersASetOnSeveralPages()
        {
            Fill(40);
            Ini["PrintColorValuesRGB"] = "1";
            // Forty colours with RGB values cannot fit on one page, and more than forty pages
            // would mean less than one colour per page.
            Assert.InRange(Preview().Length, 2, 40);
        }

        [Fact]
        public void ValuesOfTheTickedModelsArePrintedUnderEachColour()
        {
            Fill(1);
            // Baseline with no model ticked.
            int bare = Ink(Preview()[0].Image);
            Ini["PrintColorValuesRGB"] = "1";
            Ini["PrintColorValuesCMYK"] = "1";
            // Two ticked models must add more than 100 sampled dark pixels.
            Assert.True(Ink(Preview()[0].Image) > bare + 100);
        }

        /// <summary>
        /// Mono's PostScript printing drops text laid out in a rectangle (set and colour names,
        /// values); the page line, drawn at a point, shows that the document was printed.
        /// </summary>
        [Fact]
        public void PrintWritesAPdfThroughTheQueue()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Directory.CreateDirectory(folder);
            // A snapshot taken before printing, so that only new files count.
            string[] before = Directory.GetFiles(folder);
            Fill(2);
            Ui.Answers answers = Ui.Answer(Ui.Press("OK"));
            Ui.Click(Gui, "M_File_Print");
            answers.Check();
            string pdf = null;
            // Polls every 500 ms, up to 60 times (30 s), for a new non-empty PDF.
            for (int i = 0; i < 60 && pdf == null; i++)
            {
                Thread.Sleep(500);
                pdf = Directory.GetFiles(folder, "*.pdf").Except(before).FirstOrDefault(f => new FileInfo(f).Length > 0);
            }
            Assert.NotNull(pdf);
            // A further second passes before reading, since a non-empty file may not yet be
            // complete.
            Thread.Sleep(1000);
            // pdftotext with "-" writes the text to standard output; the path is quoted for
            // spaces.
            Process text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string printed = text.StandardOutput.ReadToEnd();
            text.WaitForExit();
            Assert.Contains("Seite 1 - Erstellt mit ColorManager 4", printed);
        }

        [Fact]
        public void ImportOffersTheSetsOfAFileAndAppendsTheTickedOnes()
        {
            // Three empty sets saved under a GUID name in the temp folder.
            ColorFile other = new ColorFile();
            foreach (string name in new[] { "Alpha", "Beta", "Gamma" })
            {
                ColorSet set = new ColorSet();
                set.Name = name;
                other.ColorSets.Add(set);
            }
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".col");
            other.Save(path);
            // The first answer gives the path. The second returns false for any other form or
            // while the list is still empty, then checks that all three sets are offered in order,
            // ticks Alpha and Gamma, and presses OK. A final OK follows.
            Ui.Answers answers = Ui.Answer(Ui.FileName(path), f =>
            {
                CheckedListBox sets = (CheckedListBox)Ui.Find(f, c => c is CheckedListBox);
                if (!(f is ColorManagerImport) || sets.Items.Count == 0)
                    return false;
                Assert.Equal(new object[] { "Alpha", "Beta", "Gamma" }, sets.Items.Cast<object>());
                sets.SetItemChecked(0, true);
                sets.SetItemChecked(2, true);
                return Ui.Press("OK")(f);
            }, Ui.Press("OK"));
            Ui.Click(Gui, "M_X_CMImport");
            answers.Check();
            // The file is deleted before the assertion so a failure does not leave it behind.
            File.Delete(path);
            // The ticked sets are appended after the default set in file order.
            Assert.Equal(new[] { "Farbset", "Alpha", "Gamma" }, Ui.Get<ColorFile>(Gui, "CF").ColorSets.Select(s => s.Name));
        }
    }
}
