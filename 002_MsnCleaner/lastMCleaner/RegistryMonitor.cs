/*
 * Watches one registry key by polling. A background thread turns the key's whole subtree into one
 * text every half second and raises RegChanged when that text differs from the previous one. The
 * constructor splits the path at its first backslash into a hive and a subkey. Start begins a
 * watcher thread, and Stop sets a flag that every watcher thread of this instance checks.
 */
using System;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace Cleaner.Date.Base
{
    /// <summary>
    /// Watches a registry key such as "HKEY_CURRENT_USER\AppEvents" and raises RegChanged, from a
    /// background thread, whenever a value or subkey under it changes.
    /// </summary>
    public class RegistryMonitor
    {
        const int Interval = 500;
        readonly RegistryKey hive;
        readonly string subKey;
        volatile bool stopped;

        public event EventHandler RegChanged;

        public RegistryMonitor(string path)
        {
            int slash = path.IndexOf('\\');
            string hiveName = slash < 0 ? path : path.Substring(0, slash);
            subKey = slash < 0 ? "" : path.Substring(slash + 1);
            // Any hive name other than "HKEY_LOCAL_MACHINE" falls back to the current user;
            // "HKEY_CURRENT_USER\AppEvents" gives the subkey "AppEvents".
            hive = hiveName == Registry.LocalMachine.Name ? Registry.LocalMachine : Registry.CurrentUser;
        }

        public void Start()
        {
            Thread watcher = new Thread(Watch);
            // As a background thread it does not keep the process alive once the windows have
            // closed.
            watcher.IsBackground = true;
            watcher.Start();
        }

        /// <summary>Ends the watching; RegChanged is raised no more.</summary>
        public void Stop()
        {
            stopped = true;
        }

        void Watch()
        {
            // The first snapshot is only a baseline, so only changes made after Start are
            // reported.
            string last = Snapshot();
            while (!stopped)
            {
                Thread.Sleep(Interval);
                string now = Snapshot();
                // Checking stopped again keeps a change seen during the last sleep from being
                // raised after Stop. Handlers run on this thread, so a form must marshal to its
                // own.
                if (now != last && !stopped)
                {
                    last = now;
                    EventHandler handler = RegChanged;
                    if (handler != null) { handler(this, EventArgs.Empty); }
                }
            }
        }

        /// <summary>Every subkey, value name and value under the key, as one text.</summary>
        string Snapshot()
        {
            StringBuilder text = new StringBuilder();
            try
            {
                using (RegistryKey key = hive.OpenSubKey(subKey))
                {
                    Append(key, text);
                }
            }
            catch (Exception)
            {
            }
            return text.ToString();
        }

        static void Append(RegistryKey key, StringBuilder text)
        {
            // A missing key adds nothing, so deleting the watched key turns the snapshot empty and
            // is reported as a change.
            if (key == null) { return; }
            text.Append('[').Append(key.Name).Append(']');
            foreach (string name in key.GetValueNames())
            {
                object value = key.GetValue(name);
                text.Append(name).Append('=').Append(value is string[] ? string.Join("|", (string[])value) : value is byte[] ? Convert.ToBase64String((byte[])value) : Convert.ToString(value)).Append(';');
            }
            foreach (string name in key.GetSubKeyNames())
            {
                using (RegistryKey sub = key.OpenSubKey(name))
                {
                    Append(sub, text);
                }
            }
        }
    }
}
