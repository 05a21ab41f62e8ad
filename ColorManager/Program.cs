/*
 * Application entry point. It sets the working directory to the program's folder and keeps the
 * arguments in Args. A named mutex allows only one running instance unless /runtwice is passed. It
 * then starts the plugins and either relaunches itself with /runtwice when /setup is given, or
 * shows the GUI window. Any exception that reaches Main is shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ColorManager {
    static class Program {
        public static List<string> Args = new List<string>();
        private static Mutex mutex;

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {

            try {
                // momentane Verzeichnis setzen, Falls ColorManager über die Datei-Association 
                System.IO.FileInfo fiExe = new System.IO.FileInfo(System.Reflection.Assembly.GetEntryAssembly().Location);
                // Relative paths used later, such as ColorManager.exe for the relaunch, resolve
                // against the program's folder.
                System.IO.Directory.SetCurrentDirectory(fiExe.DirectoryName);

                foreach (string s in args) { Args.Add(s); }
                // IsOtherInstanceRunning runs before the /runtwice test, so the mutex is always
                // created and claimed if it is free.
                if (IsOtherInstanceRunning() && !Args.Contains("/runtwice")) {
                    MessageBox.Show("Dieses Programm kann nicht mehrfach ausgeführt werden.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Plugins initialisieren
                Plugins.Init();

                // This process still holds the mutex while the child starts, so the child needs
                // /runtwice to get past the instance check.
                if (Args.Contains("/setup")) {
                    // Application neu starten, aber ohne /setup
                    try {
                        System.Diagnostics.Process proc = new System.Diagnostics.Process();
                        proc.StartInfo.FileName = "ColorManager.exe";
                        proc.StartInfo.Arguments = "/runtwice";
                        proc.StartInfo.WorkingDirectory = System.IO.Path.GetFullPath(@".\");
                        proc.Start();
                    } catch (Exception ex) {
                        MessageBox.Show(ex.Message, "Fehler beim Starten von ColorManager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                } else {
                    Application.Run(new GUI());
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// WaitOne(0, true) tries to take the named mutex without waiting. On success the static
        /// field keeps it owned for the life of the process; on failure another process holds it.
        /// </summary>
        private static bool IsOtherInstanceRunning() {
            string s = Application.ProductName + "_MultiStartPrevent";
            mutex = new Mutex(false, s);
            if (mutex.WaitOne(0, true)) {
                return false;
            } else {
                return true;
            }
        }
    }
}
