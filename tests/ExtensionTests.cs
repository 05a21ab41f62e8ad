/*
 * Runs each built-in extension from the main window's toolbar against a fresh window whose first
 * set starts empty. Each test answers the dialog the extension opens and checks which colours end
 * up in that set. Toolbar items are found by the name "Extension " followed by the extension's
 * name. Colours gives the set's colours as ARGB values so they can be compared in order.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ColorManager.Tests
{
    /// <summary>
    /// The factory extensions, run from the main window's toolbar.
    /// </summary>
    public class ExtensionTests : IDisposable
    {
        readonly GUI Gui = Ui.NewGUI();

        public void Dispose()
        {
            Gui.Dispose();
        }

        ColorSet Set
        {
            get { return Ui.Get<ColorFile>(Gui, "CF").ColorSets[0]; }
        }

        void Run(string extension)
        {
            Ui.Get<ToolStrip>(Gui, "ButtonBar").Items["Extension " + extension].PerformClick();
            Application.DoEvents();
        }

        int[] Colours()
        {
            return Set.Colors.Select(c => c.Color.ToArgb()).ToArray();
        }

        [Fact]
        public void PaletteClickPicksTheWellsColour()
        {
            Color picked = Color.Empty;
            Ui.Answers answers = Ui.Answer(f =>
            {
                PJLControls.ColorPanel palette = (PJLControls.ColorPanel)Ui.Find(f, c => c is PJLControls.ColorPanel);
                Assert.Equal(PJLControls.ColorSet.Web, palette.ColorSet);
                picked = Ui.Get<System.Collections.Generic.List<Color>>(palette, "Colors")[1];
                // With 16-pixel wells, x=25 falls in column 1 and y=5 in row 0, so the click hits
                // index 0 × Columns + 1 = 1, the colour read above.
                Ui.Call(palette, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 25, 5, 0));
                return true;
            });
            // The answer is registered before Run because the extension's dialog is shown while
            // the toolbar click is still running.
            Run("Webfarben und Systemschema-Farben");
            answers.Check();
            Assert.Equal(new[] { picked.ToArgb() }, Colours());
        }

        [Fact]
        public void DesktopPickAddsTheColourUnderTheMouse()
        {
            using (Form known = new Form())
            {
                known.FormBorderStyle = FormBorderStyle.None;
                known.StartPosition = FormStartPosition.Manual;
                // The cursor is put at 700,500, the centre of this 200-pixel form, so the pixel
                // under it is the form's BackColor.
                known.Bounds = new Rectangle(600, 400, 200, 200);
                known.BackColor = Color.FromArgb(12, 200, 7);
                known.Show();
                Application.DoEvents();
                Cursor.Position = new Point(700, 500);
                // The pick window is shown while Run is still inside the click, so a timer on the
                // same message loop sends it the mouse down 1.5 seconds later.
                Timer click = new Timer { Interval = 1500 };
                click.Tick += delegate
                {
                    click.Stop();
                    // The pick window is found as the only visible, top-most, borderless form
                    // other than the known one.
                    Form glass = Application.OpenForms.Cast<Form>().Single(f => f.TopMost && f.Visible && f.FormBorderStyle == FormBorderStyle.None && f != known);
                    Ui.Call(glass, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                };
                click.Start();
                Run("Farbe vom Desktop wählen");
                Assert.Equal(new[] { known.BackColor.ToArgb() }, Colours());
                // The magnifier no longer follows the mouse: a selected colour stays on the copy buttons
                Ui.Call(Gui, "SelectColorSet", Set);
                Ui.Get<ListView>(Ui.Get<UserControl>(Gui, "CurrentControl"), "ColorList").Items[0].Selected = true;
                Cursor.Position = new Point(10, 750);
                // Pumps messages for one second after moving the cursor away, giving any
                // follow-the-mouse update time to change the copy button.
                for (DateTime until = DateTime.Now.AddSeconds(1); DateTime.Now < until; )
                    Application.DoEvents();
                // 12 is the red part of the picked colour, so the selected colour, not the pixel
                // under the cursor, feeds the copy buttons.
                Assert.Equal("12", Ui.Get<ToolStripButton>(Gui, "bCopyR").Text);
            }
        }

        [Fact]
        public void WindowsColourDialogAddsTheChosenColour()
        {
            Color chosen = Color.Empty;
            Ui.Answers answers = Ui.Answer(Ui.PickColour(c => chosen = c));
            Run("Windows Farbdialog");
            answers.Check();
            Assert.Equal(new[] { chosen.ToArgb() }, Colours());
        }

        [Fact]
        public void HarmonisingColoursAddsTheCheckedProposals()
        {
            Color proposal = Color.Empty;
            Ui.Answers answers = Ui.Answer(f =>
            {
                // Only the first proposal stays checked, so Speichern adds only that one.
                foreach (string box in new[] { "cV2", "cV3", "cV4", "cV5" })
                    Ui.Get<CheckBox>(f, box).Checked = false;
                proposal = Ui.Get<Panel>(f, "pV1").BackColor;
                return Ui.Press("Speichern")(f);
            });
            Run("Harmonisierende Farben");
            answers.Check();
            Assert.Equal(Color.FromArgb(178, 0, 0).ToArgb(), proposal.ToArgb());
            // The checked proposal comes first, with Red after it.
            Assert.Equal(new[] { proposal.ToArgb(), Color.Red.ToArgb() }, Colours());
        }

        [Fact]
        public void CalculatorConvertsTypedRgbIntoCmyk()
        {
            string[] cmyk = null, labels = null;
            Ui.Answers answers = Ui.Answer(f =>
            {
                // Read before the formats are changed: the input format starts as Lab, with the
                // labels L, a and b.
                labels = new[] { "lIa", "lIb", "lIc" }.Select(label => Ui.Get<Label>(f, label).Text).ToArray();
                Ui.Get<ComboBox>(f, "iIFormat").SelectedItem = "RGB";
                Ui.Get<ComboBox>(f, "iOFormat").SelectedItem = "CMYK";
                Ui.Get<TextBox>(f, "iIa").Text = "255";
                Ui.Get<TextBox>(f, "iIb").Text = "128";
                Ui.Get<TextBox>(f, "iIc").Text = "0";
                // The outputs are read straight after typing, so the conversion runs on each text
                // change. For 255,128,0: C = 1 − 255/255 = 0, M = 1 − 128/255 ≈ 0.50, Y = 1 − 0 =
                // 1 and K = 0, shown in percent as 0, 50, 100 and 0.
                cmyk = new[] { "iOa", "iOb", "iOc", "iOd" }.Select(box => Ui.Get<TextBox>(f, box).Text).ToArray();
                return Ui.Press("Speichern")(f);
            });
            Run("Farbrechner");
            answers.Check();
            Assert.Equal(new[] { "L", "a", "b" }, labels);
            Assert.Equal(new[] { "0", "50", "100", "0" }, cmyk);
            Assert.Equal(new[] { Color.FromArgb(255, 128, 0).ToArgb() }, Colours());
        }
    }
}
