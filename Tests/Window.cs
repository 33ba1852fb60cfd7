using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Drives the real windows: opens them, pumps their messages, answers their dialogs.</summary>
    static class Window
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Opens the cleaner's main window as if started from a fresh install root: its exe folder
        /// is taken as that root's VirusCleaner folder.
        /// </summary>
        public static Form Cleaner(bool iconsShownBefore = true)
        {
            string root = Run.NewFolder();
            Directory.CreateDirectory(Path.Combine(root, "VirusCleaner"));
            Run.SetValue("installationRoot", root);
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Brivevex\MSNCleaner\Appsettings"))
            {
                if (iconsShownBefore) { key.SetValue("iconwindow", "shown"); } else { key.DeleteValue("iconwindow", false); }
            }
            var window = new Msn_Cleaner.mainwindow();
            window.GetType().GetField("strexeRoot", Private).SetValue(window, Path.Combine(root, "VirusCleaner"));
            window.Show();
            Pump(200);
            return window;
        }

        public static object Call(Form window, string method, params object[] args)
        {
            return window.GetType().GetMethod(method, Private).Invoke(window, args);
        }

        public static void Click(Form window, string handler)
        {
            Call(window, handler, window, EventArgs.Empty);
            Pump(50);
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        /// <summary>Pumps messages until the condition holds or the time is up.</summary>
        public static bool Until(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) { return false; }
                Pump(50);
            }
            return true;
        }

        /// <summary>The title of the dialog that Answer last answered.</summary>
        public static string Answered;

        /// <summary>
        /// Presses the button with this text in the next dialog that opens (a message box or a
        /// window of the program), as a user would.
        /// </summary>
        public static void Answer(string button)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    Button found = Buttons(form).FirstOrDefault(b => b.Text.Replace("&", "") == button);
                    if (found != null)
                    {
                        timer.Stop();
                        Answered = form.Text;
                        found.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
        }

        static System.Collections.Generic.IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is Button) { yield return (Button)child; }
                foreach (Button inner in Buttons(child)) { yield return inner; }
            }
        }
    }
}
