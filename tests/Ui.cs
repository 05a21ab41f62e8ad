using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ColorManager.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: private members by reflection, dialogs answered
    /// from a WinForms timer.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// The build folder as current directory, as Program.Main sets it, the registry key that
        /// the GUI constructor opens, and the desktop folder, where Mono's file dialogs start when
        /// their last folder is gone (else a message box stops the answer); both always exist on Windows.
        /// </summary>
        public static void Start()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
                ".mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"));
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        /// <summary>
        /// A shown main window on a fresh ColorManager.ini.
        /// </summary>
        public static GUI NewGUI()
        {
            Start();
            File.Delete("ColorManager.ini");
            GUI gui = new GUI();
            gui.Show();
            Application.DoEvents();
            return gui;
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            FieldInfo field = type.GetField(name, All);
            return (T)(field != null ? field.GetValue(target) : type.GetProperty(name, All).GetValue(target, null));
        }

        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length
                && m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void Click(object target, string item)
        {
            Get<ToolStripItem>(target, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the dialogs that the next call opens: each step is offered the newest open modal
        /// form until it returns true. Dialogs still open after ten seconds are cancelled, so that
        /// no test hangs; Assert.Empty(steps left) then fails the test.
        /// </summary>
        public static Answers Answer(params Func<Form, bool>[] steps)
        {
            Answers answers = new Answers { Left = steps.ToList() };
            Timer timer = new Timer { Interval = 100 };
            DateTime end = DateTime.Now.AddSeconds(10);
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                try
                {
                    if (top != null && answers.Left.Count > 0 && answers.Left[0](top))
                        answers.Left.RemoveAt(0);
                }
                catch (Exception e)
                {
                    answers.Error = e;
                    end = DateTime.Now;
                }
                if (answers.Left.Count == 0 || DateTime.Now > end)
                {
                    timer.Stop();
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        f.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            return answers;
        }

        public class Answers
        {
            public System.Collections.Generic.List<Func<Form, bool>> Left;
            public Exception Error;

            public void Check()
            {
                Assert.Null(Error);
                Assert.Empty(Left);
            }
        }

        public static Control Find(Control parent, Func<Control, bool> match)
        {
            foreach (Control c in parent.Controls)
            {
                Control found = match(c) ? c : Find(c, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Presses the button with this text (a message box answer, OK, Abbrechen...).
        /// </summary>
        public static Func<Form, bool> Press(string text)
        {
            return f =>
            {
                Button button = (Button)Find(f, c => c is Button && c.Text.Replace("&", "") == text);
                if (button == null)
                    return false;
                button.PerformClick();
                return true;
            };
        }

        /// <summary>
        /// Picks a base colour other than red in a colour dialog and accepts it.
        /// </summary>
        public static Func<Form, bool> PickColour(Action<System.Drawing.Color> picked)
        {
            return f =>
            {
                Control well = Find(f, c => c.GetType().Name == "SmallColorControl" && Get<System.Drawing.Color>(c, "InternalColor") != System.Drawing.Color.Red);
                picked(Get<System.Drawing.Color>(well, "InternalColor"));
                Call(well, "OnClick", EventArgs.Empty);
                return Press("OK")(f);
            };
        }

        /// <summary>
        /// Types the name into a file dialog and accepts it.
        /// </summary>
        public static Func<Form, bool> FileName(string path)
        {
            return f =>
            {
                ComboBox name = (ComboBox)Find(f, c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown);
                if (name == null)
                    return false;
                name.Text = path;
                ((Button)Find(f, c => c is Button && (c.Text == "Open" || c.Text == "Save"))).PerformClick();
                return true;
            };
        }
    }
}
