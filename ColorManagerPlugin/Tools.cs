/*
 * Starts an external program without waiting for it to finish, defaulting the working directory to
 * the current directory and the arguments to none.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace ColorManager
{
    public static class Tools
    {
        public static void RunProcess(string filename)
        {
            RunProcess(filename, null, null);
        }

        public static void RunProcess(string filename, string directory)
        {
            RunProcess(filename, directory, null);
        }

        public static void RunProcess(string filename, string directory, string args)
        {
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = filename;
                // Path.GetFullPath turns the relative current directory into an absolute path.
                p.StartInfo.WorkingDirectory = directory == null ? Path.GetFullPath(".\\") : directory;
                p.StartInfo.Arguments = args == null ? "" : args;
                p.Start();
            }
            catch (Exception e)
            {
                // A failed start is shown to the user in a message box and not rethrown, so the
                // caller gets no signal of the failure.
                System.Windows.Forms.MessageBox.Show(e.Message, "Fehler beim Starten der Anwendung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
