/*
 * Drives the colour definition panel of a fresh main window through its controls. Adding or
 * editing a colour opens the panel, and an editor plugin opened from its drop-down changes the
 * panel's current colour. Speichern or Add as new then writes that colour back into the set. Each
 * test gets its own window, and Dispose closes every Editor window left open before the main
 * window, so Last() in a later test cannot find a stale editor.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ColorManager.Tests
{
    /// <summary>
    /// The colour editor panel and the Editor window with the editor plugins.
    /// </summary>
    public class ColorDefOptionsTests : IDisposable
    {
        /// <summary>
        /// Created anew per test, as xUnit makes a new instance for each Fact.
        /// </summary>
        readonly GUI Gui = Ui.NewGUI();

        public void Dispose()
        {
            foreach (Editor editor in Application.OpenForms.OfType<Editor>().ToArray())
                editor.Dispose();
            Gui.Dispose();
        }

        ColorSet Set
        {
            get { return Ui.Get<ColorSet>(Gui, "Set"); }
        }

        ColorDefOptions Panel
        {
            get { return (ColorDefOptions)Ui.Get<UserControl>(Gui, "CurrentControl"); }
        }

        /// <summary>
        /// Opens the editor plugin from the panel's drop-down; gives its control in the Editor window.
        /// </summary>
        Control OpenEditor(string name)
        {
            Ui.Get<ToolStripDropDownButton>(Panel, "bEditor").DropDownItems[name].PerformClick();
            Application.DoEvents();
            // Last() takes the newest Editor window, the one this click opened; its pEditor panel
            // holds the plugin control as its only child.
            return Ui.Get<Panel>(Application.OpenForms.OfType<Editor>().Last(), "pEditor").Controls[0];
        }

        /// <summary>
        /// The panel on a colour that already exists, opened from the Edit menu or by a double click
        /// in the set view.
        /// </summary>
        ColorDef EditExisting(bool doubleClick)
        {
            ColorDef def = new ColorDef(System.Drawing.Color.Red);
            Set.Colors.Add(def);
            // The set is shown and its first item selected first, because both the Edit menu and
            // the double click act on the list's selection.
            Ui.Call(Gui, "SelectColorSet", Set);
            ListView list = Ui.Get<ListView>(Ui.Get<UserControl>(Gui, "CurrentControl"), "ColorList");
            list.Items[0].Selected = true;
            if (doubleClick)
                Ui.Call(list, "OnDoubleClick", EventArgs.Empty);
            else
                Ui.Click(Gui, "M_Edit_Editcolor");
            return def;
        }

        [Fact]
        public void AddingAColourOpensThePanelOnIt()
        {
            Ui.Click(Gui, "bAddColor");
            Assert.Same(Set.Colors.Single(), Panel.Color);
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), Panel.CurrentColor.ToArgb());
            ToolStripTextBox name = Ui.Get<ToolStripTextBox>(Panel, "iName");
            // The name box's hosted control must sit exactly where the tool strip item is laid
            // out, in both left edge and width.
            Assert.Equal(new[] { name.Bounds.X, name.Bounds.Width }, new[] { name.Control.Left, name.Control.Width });
        }

        [Fact]
        public void LongValueBecomesTheCurrentColourAndIsStoredBySpeichern()
        {
            ColorDef def = EditExisting(false);
            // 65280 is 0x00FF00; read as a Win32 colour in 0x00BBGGRR order, the green byte is 255
            // and the others 0, which gives Lime.
            Ui.Get<TextBox>(OpenEditor("LONG"), "iLong").Text = "65280";
            Assert.Equal(System.Drawing.Color.Lime.ToArgb(), Panel.CurrentColor.ToArgb());
            // Typing only changes the panel's current colour; the definition keeps Red until it is
            // saved.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), def.Color.ToArgb());
            // The main window's copy button already shows the red part of the unsaved current
            // colour, which is 0 for Lime.
            Assert.Equal("0", Ui.Get<ToolStripButton>(Gui, "bCopyR").Text);
            // Marks the file as saved, so the last assertion can show that saving the definition
            // clears that flag.
            typeof(GUI).GetField("Saved", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(Gui, true);
            Ui.Get<ToolStripTextBox>(Panel, "iName").Text = "";
            // With an empty name Speichern is refused with a message, answered with OK, and the
            // definition keeps Red.
            Ui.Answers refused = Ui.Answer(Ui.Press("OK"));
            Ui.Click(Panel, "bSave");
            refused.Check();
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), def.Color.ToArgb());
            Ui.Get<ToolStripTextBox>(Panel, "iName").Text = "Grün";
            Ui.Click(Panel, "bSave");
            Assert.Equal("Grün", def.Name);
            Assert.Equal(System.Drawing.Color.Lime.ToArgb(), def.Color.ToArgb());
            Assert.False(Ui.Get<bool>(Gui, "Saved"));
        }

        [Fact]
        public void InfoTextIsKeptInTheDefinitionsData()
        {
            ColorDef def = EditExisting(true);
            // The stored bytes are written before the Info editor opens, so the editor has to read
            // them from the definition's Data.
            def.Data["Info"] = System.Text.Encoding.Default.GetBytes("alt");
            TextBox text = Ui.Get<TextBox>(OpenEditor("Info"), "iText");
            Assert.Equal("alt", text.Text);
            text.Text = "Hausfarbe, nur für Überschriften";
            // Typing writes the text back into Data at once, with no save step, in the same
            // Encoding.Default used for reading.
            Assert.Equal("Hausfarbe, nur für Überschriften", System.Text.Encoding.Default.GetString(def.Data["Info"]));
        }

        [Fact]
        public void AddAsNewPutsTheCurrentColourIntoTheSet()
        {
            Ui.Click(Gui, "bAddColor");
            // 16711680 is 0xFF0000, whose top byte in Win32 order is blue, so the current colour
            // becomes Blue.
            Ui.Get<TextBox>(OpenEditor("LONG"), "iLong").Text = "16711680";
            Ui.Click(Panel, "bAdd");
            // bAdd appends a new definition and leaves the first one at Red, so the set holds Red
            // and then Blue.
            Assert.Equal(new[] { System.Drawing.Color.Red.ToArgb(), System.Drawing.Color.Blue.ToArgb() }, Set.Colors.Select(c => c.Color.ToArgb()));
        }

        [Fact]
        public void ExtensionInTheEditorWindowSetsTheColour()
        {
            Ui.Click(Gui, "bAddColor");
            TextBox value = Ui.Get<TextBox>(OpenEditor("LONG"), "iLong");
            System.Drawing.Color chosen = System.Drawing.Color.Empty;
            Ui.Answers answers = Ui.Answer(Ui.PickColour(c => chosen = c));
            // The extension button in the Editor window sets the panel's current colour. The LONG
            // editor's text follows as the Win32 value of the chosen colour.
            Ui.Get<ToolStrip>(Application.OpenForms.OfType<Editor>().Last(), "ButtonBar").Items["Extension Windows Farbdialog"].PerformClick();
            answers.Check();
            Assert.Equal(chosen.ToArgb(), Panel.CurrentColor.ToArgb());
            Assert.Equal(System.Drawing.ColorTranslator.ToWin32(chosen).ToString(), value.Text);
        }

        [Fact]
        public void WebColourButtonSnapsTheCurrentColour()
        {
            Ui.Click(Gui, "bAddColor");
            // 1606762 is 0x18846A, so R=106, G=132 and B=24. Rounding each to the nearest multiple
            // of 51 gives 102, 153 and 0, the colour asserted below.
            Ui.Get<TextBox>(OpenEditor("LONG"), "iLong").Text = "1606762";
            Ui.Click(Application.OpenForms.OfType<Editor>().Last(), "bWebcolor");
            Assert.Equal(System.Drawing.Color.FromArgb(102, 153, 0).ToArgb(), Panel.CurrentColor.ToArgb());
        }
    }
}
