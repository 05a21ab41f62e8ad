/*
 * Checks .col files in both directions and the File menu of the main window. Each test works in
 * its own temporary folder, created in the constructor and deleted in Dispose, and Saved writes a
 * file there with one teal colour per named set. Program.Args is a static list shared by every
 * window, so Dispose clears it after each test. The recent list is kept in the INI and read by
 * each new GUI, which lets one window check what the next start shows.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ColorManager.Tests
{
    /// <summary>
    /// .col files and the File menu.
    /// </summary>
    public class FileTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance keeps runs from sharing files.
        /// </summary>
        readonly string Folder = Path.Combine(Path.GetTempPath(), "cm-" + Guid.NewGuid().ToString("N"));

        public FileTests()
        {
            Ui.Start();
            Directory.CreateDirectory(Folder);
        }

        static System.Collections.Generic.List<string> Args
        {
            // Read by reflection from the static Args list of ColorManager.Program, where the
            // window finds its command line.
            get { return Ui.Get<System.Collections.Generic.List<string>>(typeof(GUI).Assembly.GetType("ColorManager.Program"), "Args"); }
        }

        public void Dispose()
        {
            Args.Clear();
            Directory.Delete(Folder, true);
        }

        string Saved(params string[] setNames)
        {
            ColorFile file = new ColorFile();
            foreach (string name in setNames)
            {
                ColorSet set = new ColorSet();
                set.Name = name;
                set.Colors.Add(new ColorDef(System.Drawing.Color.Teal));
                file.ColorSets.Add(set);
            }
            // The file is named after its first set, so the first names must differ between calls
            // within one test.
            string path = Path.Combine(Folder, setNames[0] + ".col");
            file.Save(path);
            return path;
        }

        static string[] Sets(GUI gui)
        {
            // Only the children of the tree's root node are sets; the root itself carries the file
            // name.
            return Ui.Get<TreeView>(gui, "Tree").Nodes["root"].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void FileKeepsSetsColoursAndNotes()
        {
            ColorFile file = new ColorFile();
            // The set name and the note contain "=" and ";" to check that these characters survive
            // the file format.
            foreach (string name in new[] { "Erstes Set = Blau", "Zweites" })
            {
                ColorSet set = new ColorSet();
                set.Name = name;
                ColorDef def = new ColorDef(System.Drawing.Color.SteelBlue);
                def.Name = "Farbe mit Notiz";
                // A value with many decimals checks that Lab values come back to ten decimal
                // places.
                def.a = -12.345678;
                def.Data["Info"] = System.Text.Encoding.Default.GetBytes("Notiz; mit = Zeichen");
                set.Colors.Add(def);
                set.Colors.Add(new ColorDef(System.Drawing.Color.Black));
                file.ColorSets.Add(set);
            }
            string path = Path.Combine(Folder, "zwei.col");
            file.Save(path);
            ColorFile back = new ColorFile();
            back.Load(path);
            Assert.Equal(file.ColorSets.Select(s => s.Name), back.ColorSets.Select(s => s.Name));
            Assert.All(back.ColorSets, set =>
            {
                // A colour given no name of its own loads back as "Farbe".
                Assert.Equal(new[] { "Farbe mit Notiz", "Farbe" }, set.Colors.Select(c => c.Name));
                ColorDef first = file.ColorSets[0].Colors[0];
                // Both sets hold the same colours, so every loaded set is compared against the
                // first original definition.
                Assert.Equal(first.L, set.Colors[0].L, 10);
                Assert.Equal(first.a, set.Colors[0].a, 10);
                Assert.Equal(first.b, set.Colors[0].b, 10);
                Assert.Equal("Notiz; mit = Zeichen", System.Text.Encoding.Default.GetString(set.Colors[0].Data["Info"]));
                // A colour saved without data loads with an empty Data.
                Assert.Equal(0, set.Colors[1].Data.Count);
            });
        }

        [Fact]
        public void MissingFileIsNamedInTheError()
        {
            string path = Path.Combine(Folder, "fehlt.col");
            // Any exception type passes, as long as its message contains the full path.
            Assert.Contains(path, Assert.ThrowsAny<Exception>(() => new ColorFile().Load(path)).Message);
        }

        [Fact]
        public void OpenOnTheCommandLineShowsTheSetsAndBecomesRecent0()
        {
            string path = Saved("Alpha", "Beta");
            // Args are filled before the window is made, because the window reads them while
            // starting.
            Args.AddRange(new[] { "/open", path });
            using (GUI gui = Ui.NewGUI())
            {
                Assert.Equal(new[] { "Alpha", "Beta" }, Sets(gui));
                // Opening from the command line records the file as Recent0 in the INI.
                Assert.Equal(path, Ui.Get<IniFile>(gui, "INI")["Recent0"]);
            }
        }

        [Fact]
        public void OpenFromTheMenuShowsTheChosenFile()
        {
            string path = Saved("Gamma");
            using (GUI gui = Ui.NewGUI())
            {
                Ui.Answers answers = Ui.Answer(Ui.FileName(path));
                Ui.Click(gui, "M_File_Open");
                answers.Check();
                Assert.Equal(new[] { "Gamma" }, Sets(gui));
                // The root node shows the file's name without the .col extension.
                Assert.Equal("Gamma", Ui.Get<TreeView>(gui, "Tree").Nodes["root"].Text);
            }
        }

        [Fact]
        public void RecentFilesAreNewestFirstAndMissingOnesDropped()
        {
            string first = Saved("Erste"), second = Saved("Zweite");
            using (GUI gui = Ui.NewGUI())
            {
                Ui.Call(gui, "Open", first);
                Ui.Call(gui, "Open", second);
                ToolStripMenuItem recent = Ui.Get<ToolStripMenuItem>(gui, "M_File_Recent");
                // Menu items are named by full path with the newest first, and the second one is
                // reached with Ctrl+2.
                Assert.Equal(new[] { second, first }, recent.DropDownItems.Cast<ToolStripItem>().Select(i => i.Name));
                Assert.Equal(Keys.Control | Keys.D2, ((ToolStripMenuItem)recent.DropDownItems[1]).ShortcutKeys);
                recent.DropDownItems[1].PerformClick();
                Assert.Equal(new[] { "Erste" }, Sets(gui));
                // Saves the INI while the window is still open, so the next GUI reads the same
                // recent list.
                Ui.Get<IniFile>(gui, "INI").Save();
            }
            // With the second file deleted, the next window lists only the first one.
            File.Delete(second);
            GUI next = new GUI();
            Assert.Equal(new[] { first }, Ui.Get<ToolStripMenuItem>(next, "M_File_Recent").DropDownItems.Cast<ToolStripItem>().Select(i => i.Name));
            next.Dispose();
        }

        [Fact]
        public void SaveWritesTheOpenedFile()
        {
            string path = Saved("Alpha");
            using (GUI gui = Ui.NewGUI())
            {
                Ui.Call(gui, "Open", path);
                Ui.Click(gui, "bAddSet");
                // A file that already has a path is saved there with no dialog, and the new set is
                // named Farbset.
                Ui.Click(gui, "M_File_Save");
            }
            ColorFile back = new ColorFile();
            back.Load(path);
            Assert.Equal(new[] { "Alpha", "Farbset" }, back.ColorSets.Select(s => s.Name));
        }

        [Fact]
        public void NewAsksToSaveChangesAndKeepsThemUntilTheyAreSavedUnderAChosenName()
        {
            string path = Path.Combine(Folder, "neu.col");
            using (GUI gui = Ui.NewGUI())
            {
                // The new window already holds a set named Farbset, so the added one becomes
                // Farbset (1).
                Ui.Click(gui, "bAddSet");
                Ui.Answers answers = Ui.Answer(Ui.Press("Cancel"));
                // Save on an untitled file asks for a name, and Cancel leaves the file unsaved.
                Ui.Click(gui, "M_File_Save");
                answers.Check();
                // Close offers to save the changes. Yes followed by Cancel in the file dialog
                // aborts the close and keeps both sets.
                answers = Ui.Answer(Ui.Press("Yes"), Ui.Press("Cancel"));
                Ui.Click(gui, "M_File_Close");
                answers.Check();
                Assert.Equal(new[] { "Farbset", "Farbset (1)" }, Sets(gui));
                // This time a name is given, so the file is written and closed. A new untitled
                // file with one Farbset set takes its place.
                answers = Ui.Answer(Ui.Press("Yes"), Ui.FileName(path));
                Ui.Click(gui, "M_File_Close");
                answers.Check();
                Assert.Equal(new[] { "Farbset" }, Sets(gui));
                Assert.Equal("(Unbenannt)", Ui.Get<TreeView>(gui, "Tree").Nodes["root"].Text);
            }
            ColorFile back = new ColorFile();
            back.Load(path);
            Assert.Equal(new[] { "Farbset", "Farbset (1)" }, back.ColorSets.Select(s => s.Name));
        }

        [Fact]
        public void ExitWithChangesCanBeCancelled()
        {
            using (GUI gui = Ui.NewGUI())
            {
                Ui.Click(gui, "bAddSet");
                Ui.Answers answers = Ui.Answer(Ui.Press("Cancel"));
                // Exit asks about the unsaved set: Cancel keeps the window open, while No closes
                // it without saving.
                Ui.Click(gui, "M_File_Exit");
                answers.Check();
                Assert.True(gui.Visible);
                answers = Ui.Answer(Ui.Press("No"));
                Ui.Click(gui, "M_File_Exit");
                answers.Check();
                Assert.False(gui.Visible);
            }
        }

        [Fact]
        public void ClosingKeepsTheWindowLayoutForTheNextStart()
        {
            using (GUI gui = Ui.NewGUI())
            {
                gui.Bounds = new System.Drawing.Rectangle(40, 30, 700, 500);
                Ui.Get<SplitContainer>(gui, "Content").SplitterDistance = 250;
                // Closing the window stores its bounds and splitter distance for the next window.
                gui.Close();
            }
            // A second window reads the stored layout back when it is shown.
            using (GUI gui = new GUI())
            {
                gui.Show();
                Assert.Equal(new System.Drawing.Rectangle(40, 30, 700, 500), gui.Bounds);
                Assert.Equal(250, Ui.Get<SplitContainer>(gui, "Content").SplitterDistance);
            }
        }
    }
}
