/*
 * Drives the main window through its menu items, buttons and handlers, then checks the sets,
 * colours, tree, clipboard, INI values, files and registry that result. Each test gets a fresh GUI
 * and its own temporary folder, and both are disposed afterwards. The helpers read the window's
 * set list, tree and current set view. They also add named sets with distinct colours, select list
 * rows, and pair a click with the form predicates passed to Ui.Answer. Expected texts such as
 * "Farbset" and the German item names are the program's own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ColorManager.Tests
{
    /// <summary>
    /// Sets, colours, the copy buttons and the Extras menu of the main window.
    /// </summary>
    public class GuiTests : IDisposable
    {
        readonly GUI Gui = Ui.NewGUI();
        /// <summary>
        /// A GUID without dashes makes the folder unique per test instance, so runs do not share
        /// files.
        /// </summary>
        readonly string Folder = Path.Combine(Path.GetTempPath(), "cm-" + Guid.NewGuid().ToString("N"));

        public GuiTests()
        {
            Directory.CreateDirectory(Folder);
        }

        public void Dispose()
        {
            Gui.Dispose();
            // The delete is recursive because tests save files into the folder.
            Directory.Delete(Folder, true);
        }

        List<ColorSet> Sets
        {
            get { return Ui.Get<ColorFile>(Gui, "CF").ColorSets; }
        }

        TreeView Tree
        {
            get { return Ui.Get<TreeView>(Gui, "Tree"); }
        }

        ColorSetOptions SetView
        {
            get { return (ColorSetOptions)Ui.Get<UserControl>(Gui, "CurrentControl"); }
        }

        ColorSet AddSet(string name, params string[] colours)
        {
            ColorSet set = new ColorSet();
            set.Name = name;
            foreach (string colour in colours)
            {
                // Red is 255, green is 128 and blue equals the colour's index, so the colours in a
                // set differ. The first one is 255, 128, 0, the orange that the copy-button test
                // expects.
                ColorDef def = new ColorDef(Color.FromArgb(255, 128, set.Colors.Count));
                def.Name = colour;
                set.Colors.Add(def);
            }
            // The set is added to the list directly, so RedrawTree and SelectColorSet are called
            // to bring the tree and the set view up to date.
            Sets.Add(set);
            Ui.Call(Gui, "RedrawTree");
            Ui.Call(Gui, "SelectColorSet", set);
            return set;
        }

        void Select(params int[] rows)
        {
            // The lookup relies on each item's Name being its row index as text; Single throws if
            // a row is missing or appears twice.
            ListView list = Ui.Get<ListView>(SetView, "ColorList");
            foreach (int row in rows)
                list.Items.Cast<ListViewItem>().Single(i => i.Name == row.ToString()).Selected = true;
            // Pumps pending events so selection-changed handlers have run before the caller clicks
            // anything.
            Application.DoEvents();
        }

        void Clicked(string item, params Func<Form, bool> [] answers)
        {
            // The answers are set up before the click and checked only after it returns.
            Ui.Answers answered = Ui.Answer(answers);
            Ui.Click(Gui, item);
            answered.Check();
        }

        [Fact]
        public void SetsGetTheLowestFreeNameAndAreDeletedAfterConfirmation()
        {
            // The window starts with one set, so two clicks give three, each with the lowest free
            // suffix.
            Ui.Click(Gui, "M_Edit_Addset");
            Ui.Click(Gui, "M_Edit_Addset");
            Assert.Equal(new[] { "Farbset", "Farbset (1)", "Farbset (2)" }, Sets.Select(s => s.Name));
            Ui.Call(Gui, "SelectColorSet", Sets[1]);
            // Answering No to the confirmation must leave all three sets.
            Clicked("M_Edit_Delset", Ui.Press("No"));
            Assert.Equal(3, Sets.Count);
            Clicked("M_Edit_Delset", Ui.Press("Yes"));
            // The tree is checked rather than the list, so the redraw is covered too.
            Assert.Equal(new[] { "Farbset", "Farbset (2)" }, Tree.Nodes["root"].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Ui.Click(Gui, "bAddSet");
            // The freed suffix (1) is reused even though (2) still exists.
            Assert.Equal("Farbset (1)", Sets.Last().Name);
            // After a save under a real file name, a later deletion must clear the Saved flag
            // again.
            Ui.Get<ColorFile>(Gui, "CF").FileName = Path.Combine(Folder, "Sets.col");
            Ui.Click(Gui, "M_File_Save");
            Clicked("M_Edit_Delset", Ui.Press("Yes"));
            Assert.Equal(new[] { "Farbset", "Farbset (2)" }, Tree.Nodes["root"].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.False(Ui.Get<bool>(Gui, "Saved"));
        }

        [Fact]
        public void SetIsRenamedInItsViewButNotToAnEmptyName()
        {
            ToolStripTextBox name = Ui.Get<ToolStripTextBox>(SetView, "iName");
            // The hosted text box must sit exactly where its tool strip item is laid out, in both
            // X and width.
            Assert.Equal(new[] { name.Bounds.X, name.Bounds.Width }, new[] { name.Control.Left, name.Control.Width });
            name.Text = "";
            // An empty name is refused; the refusal is answered with OK and the old name comes
            // back.
            Ui.Answers refused = Ui.Answer(Ui.Press("OK"));
            Ui.Click(SetView, "bSave");
            refused.Check();
            Assert.Equal("Farbset", name.Text);
            // Spaces and an equals sign must be kept verbatim in the set and in the tree node.
            name.Text = "Haus = Farben";
            Ui.Click(SetView, "bSave");
            Assert.Equal("Haus = Farben", Sets[0].Name);
            Assert.Equal("Haus = Farben", Tree.SelectedNode.Text);
        }

        [Fact]
        public void IconViewIsKeptForTheNextSetView()
        {
            AddSet("Bunt", "Rot");
            // Pressing the button part of the split button switches the list to icons before the
            // view is closed.
            Ui.Get<ToolStripSplitButton>(SetView, "bView").PerformButtonClick();
            Ui.Click(SetView, "bClose");
            Assert.Equal("1", Ui.Get<IniFile>(Gui, "INI")["LargeIcons"]);
            // Re-selecting Bunt opens a new view, which must take the stored LargeIcons setting.
            Ui.Call(Gui, "SelectColorSet", Sets[1]);
            Assert.Equal(View.LargeIcon, Ui.Get<ListView>(SetView, "ColorList").View);
        }

        [Fact]
        public void SelectedColoursAreDeletedAfterConfirmation()
        {
            ColorSet set = AddSet("Bunt", "Rot", "Grün", "Blau");
            // Rows 0 and 2 are Rot and Blau, so only Grün may remain.
            Select(0, 2);
            Clicked("M_Edit_Delcolor", Ui.Press("Yes"));
            Assert.Equal(new[] { "Grün" }, set.Colors.Select(c => c.Name));
        }

        [Fact]
        public void CopiedAndCutColoursArePastedUnderAFreeName()
        {
            // Worked example: the target holds Rot and Rot (1), so a pasted Blau keeps its name
            // and a pasted Rot becomes Rot (2), appended in the asserted order.
            ColorSet target = AddSet("Ziel", "Rot", "Rot (1)");
            ColorSet source = AddSet("Quelle", "Rot", "Blau");
            Select(0, 1);
            Ui.Click(Gui, "M_Edit_Copy");
            Ui.Call(Gui, "SelectColorSet", target);
            Ui.Click(Gui, "M_Edit_Paste");
            Assert.Equal(new[] { "Rot", "Rot (1)", "Blau", "Rot (2)" }, target.Colors.Select(c => c.Name));
            // Equal Lab values to ten decimals but a different object show that the paste holds a
            // copy, not the source colour.
            Assert.Equal(source.Colors[1].Lab.b, target.Colors[2].Lab.b, 10);
            Assert.NotSame(source.Colors[1], target.Colors[2]);
            Ui.Call(Gui, "SelectColorSet", source);
            Select(1);
            // Cut asks for confirmation like delete and removes Blau from the source.
            Clicked("M_Edit_Cut", Ui.Press("Yes"));
            Assert.Equal(new[] { "Rot" }, source.Colors.Select(c => c.Name));
            Ui.Call(Gui, "SelectColorSet", target);
            Ui.Click(Gui, "M_Edit_Paste");
            // Blau already exists in the target, so the cut colour arrives as Blau (1).
            Assert.Equal("Blau (1)", target.Colors.Last().Name);
        }

        [Fact]
        public void DragCopiesToAnotherSetAndShiftMoves()
        {
            ColorSet target = AddSet("Ziel");
            ColorSet source = AddSet("Quelle", "Rot", "Blau");
            // Nodes are keyed by index; "1" is Ziel, the second set after the default one.
            TreeNode node = Tree.Nodes["root"].Nodes["1"];
            // DragEventArgs takes screen coordinates, so a point just inside the node's bounds is
            // converted.
            Point at = Tree.PointToScreen(new Point(node.Bounds.X + 2, node.Bounds.Y + 2));
            // KeyState 0 is a plain drop and 4 is the Shift bit. Both drops carry
            // source.Colors[0], which is Rot both times because the first drop only copies it.
            foreach (int keys in new[] { 0, 4 })
            {
                DataObject data = new DataObject(new List<ColorDef> { source.Colors[0] });
                Ui.Call(Gui, "Tree_DragDrop", Tree, new DragEventArgs(data, keys, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move));
            }
            // Dropped colours keep their name even when it repeats, unlike pasted ones.
            Assert.Equal(new[] { "Rot", "Rot" }, target.Colors.Select(c => c.Name));
            Assert.Equal(new[] { "Blau" }, source.Colors.Select(c => c.Name));
        }

        [Fact]
        public void CopyButtonsCopyTheChannelsAndTheChosenConverterBecomesTheDefault()
        {
            AddSet("Bunt", "Orange");
            Select(0);
            // The three buttons show the selected colour's channels as text.
            Assert.Equal(new[] { "255", "128", "0" }, new[] { "bCopyR", "bCopyG", "bCopyB" }.Select(b => Ui.Get<ToolStripButton>(Gui, b).Text));
            Ui.Click(Gui, "bCopyG");
            Assert.Equal("128", Clipboard.GetText());
            ToolStripSplitButton formatted = Ui.Get<ToolStripSplitButton>(Gui, "bCopyColor");
            // The order of the converter items is not asserted, so they are sorted ordinally
            // first.
            Assert.Equal(new[] { "#FF8000", "255;128;0", "Color.FromArgb(255, 128, 0)", "FF8000" },
                formatted.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).OrderBy(t => t, StringComparer.Ordinal));
            // Choosing an item copies its text, stores it as DefaultConverter and makes it the
            // split button's own text.
            formatted.DropDownItems["HEX Wert"].PerformClick();
            Assert.Equal("FF8000", Clipboard.GetText());
            Assert.Equal("HEX Wert", Ui.Get<IniFile>(Gui, "INI")["DefaultConverter"]);
            Assert.Equal("FF8000", formatted.Text);
        }

        [Fact]
        public void ClipboardImportTakesThreeValuesUpTo255()
        {
            // Three numbers in free text, here 12, 200 and 7, are read as red, green and blue.
            Clipboard.SetText("rgb(12, 200, 7)");
            Ui.Click(Gui, "M_X_Import");
            Assert.Equal(Color.FromArgb(12, 200, 7).ToArgb(), Sets[0].Colors.Single().Color.ToArgb());
            // After an import the current control is the colour's options, not the set view.
            Assert.IsType<ColorDefOptions>(Ui.Get<UserControl>(Gui, "CurrentControl"));
            // Text without numbers and a value above 255 are both refused. Each refusal is
            // answered with OK, so the set keeps its single colour.
            foreach (string text in new[] { "kein Farbwert", "300, 1, 1" })
            {
                Clipboard.SetText(text);
                Clicked("M_X_Import", Ui.Press("OK"));
            }
            Assert.Single(Sets[0].Colors);
        }

        [Fact]
        public void EmptyClipboardDisablesPasteAndFailsTheImport()
        {
            Clipboard.Clear();
            ToolStripMenuItem edit = Ui.Get<ToolStripMenuItem>(Gui, "M_Edit");
            // The Edit menu is opened and events are pumped so that Paste's Enabled state is read
            // while the menu is showing.
            edit.ShowDropDown();
            Application.DoEvents();
            Assert.False(Ui.Get<ToolStripMenuItem>(Gui, "M_Edit_Paste").Enabled);
            edit.HideDropDown();
            // Calling the paste handler directly on an empty clipboard must leave the window open.
            Ui.Call(Gui, "c_PasteColors");
            Assert.True(Gui.Visible);
            // This answer presses OK only on the form titled "Import fehlgeschlagen".
            Clicked("M_X_Import", f => f.Text == "Import fehlgeschlagen" && Ui.Press("OK")(f));
            Assert.Empty(Sets[0].Colors);
        }

        [Fact]
        public void SchemaOfVersion2BecomesASetNamedAfterTheFile()
        {
            string schema = Path.Combine(Folder, "Ozean.schema"), old = Path.Combine(Folder, "Alt.schema");
            // A version 2 file with one unreadable entry, using \n line ends.
            File.WriteAllText(schema, "Version=2\nCRGB1=0,0,255\nCRGB2=kaputt\nTitel=Ozean\n");
            File.WriteAllText(old, "Version=1\nCRGB1=0,0,255\n");
            // The version 1 file is rejected and answered with OK, so no set is added.
            Clicked("M_X_Schema", Ui.FileName(old), Ui.Press("OK"));
            Assert.Single(Sets);
            // The version 2 file is accepted after answering No and then OK.
            Clicked("M_X_Schema", Ui.FileName(schema), Ui.Press("No"), Ui.Press("OK"));
            Assert.Equal(new[] { "Farbset", "Ozean" }, Tree.Nodes["root"].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // CRGB2=kaputt is skipped; the remaining colour is named after its key.
            Assert.Equal(new[] { "CRGB1" }, Sets[1].Colors.Select(c => c.Name));
            Assert.Equal(Color.Blue.ToArgb(), Sets[1].Colors[0].Color.ToArgb());
        }

        [Fact]
        public void UsbInstallCopiesTheProgramFolderWithoutTheGadget()
        {
            // A gadget file is created in the working directory so that leaving it out of the copy
            // can be verified. The finally block removes it even if the click throws.
            File.WriteAllText("ColorPicker.Gadget", "");
            try
            {
                Ui.Get<FolderBrowserDialog>(Gui, "fbd").SelectedPath = Folder;
                Clicked("M_X_USB", Ui.Press("OK"), Ui.Press("Yes"), Ui.Press("OK"));
            }
            finally
            {
                File.Delete("ColorPicker.Gadget");
            }
            // The copy goes into a "ColorManager 4" subfolder holding the executable and the
            // plugins.
            string target = Path.Combine(Folder, "ColorManager 4");
            Assert.True(File.Exists(Path.Combine(target, "ColorManager.exe")));
            Assert.True(File.Exists(Path.Combine(target, "Plugins", "FactoryPlugins.dll")));
            Assert.False(File.Exists(Path.Combine(target, "ColorPicker.Gadget")));
        }

        [Fact]
        public void TrayAutorunIsSwitchedInTheRegistry()
        {
            // The expected Run value is the quoted full path of the tray program in the working
            // directory, followed by /tray.
            string tray = "\"" + Path.Combine(Path.GetFullPath("./"), "ColorManagerTray.exe") + "\" /tray";
            // Reads the current user's Run key anew on each call, so each assertion sees the
            // current value.
            Func<object> value = () => Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run").GetValue("ColorManager 4 Tray");
            Ui.Click(Gui, "M_X_Tray_Autorun");
            Assert.Equal(tray, value());
            Assert.True(Ui.Get<ToolStripMenuItem>(Gui, "M_X_Tray_Autorun").Checked);
            // A second click removes the value again and unticks the item.
            Ui.Click(Gui, "M_X_Tray_Autorun");
            Assert.Null(value());
            Assert.False(Ui.Get<ToolStripMenuItem>(Gui, "M_X_Tray_Autorun").Checked);
        }
    }
}
