/*
 * Starts the program the ways a user does: through the start script with /setup, through menu
 * items that launch files beside the executable, and through an add-on compiled at test time.
 * Processes are found through /proc, and Within polls a condition until a deadline. Files created
 * in the working directory are removed in finally blocks. The add-on test re-runs the Plugins
 * static constructor, once to load the compiled add-on and once to drop it.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ColorManager.Tests
{
    /// <summary>
    /// Starting the program: the start script with /setup and /runtwice, programs launched from
    /// the menus, and third-party add-ons.
    /// </summary>
    public class StartTests
    {
        public StartTests()
        {
            Ui.Start();
        }

        static bool Within(int seconds, Func<bool> done)
        {
            // Polls every 100 ms, at most seconds × 10 times, then checks once more so a late
            // success still counts.
            for (int i = 0; i < seconds * 10 && !done(); i++)
                Thread.Sleep(100);
            return done();
        }

        [Fact]
        public void SetupRestartsTheProgramWithRuntwice()
        {
            // Scans the numeric /proc entries and reads each cmdline, whose arguments are
            // separated by NUL, matching ColorManager.exe followed directly by /runtwice.
            // Processes that exit while being read throw and are skipped.
            Func<int[]> running = () => Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(p => p.All(char.IsDigit))
                .Where(p => { try { return File.ReadAllText("/proc/" + p + "/cmdline").Contains("ColorManager.exe\0/runtwice"); } catch { return false; } })
                .Select(int.Parse).ToArray();
            // The script lies in the parent of the working directory and must exit with 0 within
            // 60 s.
            Process setup = Process.Start(new ProcessStartInfo("sh", "../start.sh /setup") { UseShellExecute = false });
            Assert.True(setup.WaitForExit(60000));
            Assert.Equal(0, setup.ExitCode);
            try
            {
                // Exactly one instance must appear within 30 s and still be alone 3 s later.
                Assert.True(Within(30, () => running().Length == 1));
                Thread.Sleep(3000);
                Assert.Single(running());
            }
            finally
            {
                // Whatever is running is killed even when an assertion failed.
                foreach (int id in running())
                    Process.GetProcessById(id).Kill();
            }
        }

        [Fact]
        public void MenusLaunchTheProgramsBesideTheExe()
        {
            string marks = Path.Combine(Path.GetTempPath(), "cm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(marks);
            string[] programs = { "Schema.exe", "ColorManagerTray.exe", "ColorPicker.Gadget", "ColorManager.pdf" };
            foreach (string program in programs)
            {
                // Each file is a shell script that only touches a marker named after itself, so
                // every launch leaves a visible file.
                File.WriteAllText(program, "#!/bin/sh\ntouch \"" + marks + "/" + program + "\"\n");
                // Without the executable bit the scripts could not be started.
                Process.Start("chmod", "+x " + program).WaitForExit();
            }
            try
            {
                using (GUI gui = Ui.NewGUI())
                {
                    Assert.True(Ui.Get<ToolStripMenuItem>(gui, "M_X_Scheme").Enabled);
                    foreach (string item in new[] { "M_X_Scheme", "M_X_Tray_Run", "M_X_Gadget", "M_Help_Help" })
                        Ui.Click(gui, item);
                }
                // All four markers must appear within 10 s.
                Assert.True(Within(10, () => Directory.GetFiles(marks).Length == programs.Length));
            }
            finally
            {
                foreach (string program in programs)
                    File.Delete(program);
                Directory.Delete(marks, true);
            }
        }

        [Fact]
        public void AddonsMenuRunsAnAddonFromThePluginsFolder()
        {
            // References the plugin SDK and writes the assembly straight into the Plugins folder.
            CompilerParameters options = new CompilerParameters(new[] { "ColorManagerPlugin.dll", "System.Drawing.dll", "System.Windows.Forms.dll" },
                Path.Combine("Plugins", "TestAddon.dll"));
            // The add-on's Run creates a set through the host and adds it.
            CompilerResults compiled = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(options, @"
                public class TestAddon : ColorManager.IColorManagerAddon {
                    ColorManager.IColorManager Host;
                    public string Name { get { return ""Testaddon""; } }
                    public System.Drawing.Image Icon { get { return null; } }
                    public bool CreateMenuItem { get { return true; } }
                    public void Init(ColorManager.IColorManager host, ColorManager.IColorManagerPlugins plugins) { Host = host; }
                    public void Run() { Host.AddSet(Host.CreateSet()); }
                }");
            Assert.Empty(compiled.Errors);
            try
            {
                // Invoking the type initializer re-runs the static constructor of Plugins, which
                // scans the folder again and finds the new assembly.
                typeof(Plugins).TypeInitializer.Invoke(null, null);
                using (GUI gui = Ui.NewGUI())
                {
                    ToolStripMenuItem addons = Ui.Get<ToolStripMenuItem>(gui, "M_Add");
                    Assert.True(addons.Enabled);
                    // The menu item is keyed "Addon " plus the add-on's Name.
                    addons.DropDownItems["Addon Testaddon"].PerformClick();
                    // The default set plus the one added by the add-on.
                    Assert.Equal(2, Ui.Get<ColorFile>(gui, "CF").ColorSets.Count);
                }
            }
            finally
            {
                File.Delete(Path.Combine("Plugins", "TestAddon.dll"));
                // A second scan after the delete leaves no add-on registered for later tests, as
                // the final assertion checks.
                typeof(Plugins).TypeInitializer.Invoke(null, null);
            }
            Assert.Empty(Plugins.Addons.Keys);
        }
    }
}
