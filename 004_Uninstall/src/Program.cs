/*
 * Runs a console uninstaller that asks yes or no and, on yes, stops the cleaner's process, deletes
 * its registry key, program folders and shortcuts, printing fixed progress lines between pauses.
 * Main drives the flow, renew redraws the header after each answer, and the removal helpers run in
 * a set order, process first so its executable is no longer running when its folder is deleted.
 * Every file and registry step swallows its exceptions, so a missing or locked item does not stop
 * the later steps.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Uninstall
{
    class Program
    {
        static void Main()
        {
            Console.Title = "Uninstaller";
            string space = " ";
            string answer;
            // The year is read once and reused in every header Main prints.
            string year_time = DateTime.Now.Year.ToString();

            //-----------------------Write Header-----------------------------
            Console.WriteLine("\n"
                + space + "MSN Virus Cleaner Uninstaller\n"
                + space + "Copyright © 2007-" + year_time + " Brivevex Team. All Rights Reserved.\n\n");
            //----------------------------------------------------------------

            do
            {
                Console.Write(space + "Continue with uninstall?  [yes] [no] ... ");
                // Only the exact lowercase answers end the loop; "Yes" or "y" clears the screen
                // via renew and asks again.
                answer = Console.ReadLine(); renew();
            }while(answer != "yes" && answer != "no");

            // The loop guarantees the answer is exactly one of these two, so one of the two
            // separate ifs always runs.
            if (answer == "yes")
            {
                Console.CursorVisible = false;

                Console.Clear();
                Console.WriteLine("\n"
                + space + "MSN Virus Cleaner Uninstaller\n"
                + space + "Copyright © 2007-" + year_time + " Brivevex Team. All Rights Reserved.\n\n");
                Console.WriteLine(space + "Uninstaller in progress...\n");

                Thread.Sleep(350);
                Console.WriteLine(space + "Analyzing Source Files(these mean take a few Seconds).");
                // The percentages are fixed text, not measured from the work done.
                Console.WriteLine(space + "Analyzing..........................Progress   6%");
                StopCleaner();
                
                // Pauses stretch each stage for display: about 3.05 s here plus 1.5 s inside
                // RemoveFiles, 1.85 s plus 1.5 s inside RemoveShortcuts.
                Thread.Sleep(3050);
                Console.WriteLine(space + "Removing Files.....................Progress  35%");
                RemoveFiles();
                
                Thread.Sleep(1850);
                Console.WriteLine(space + "Removing BackUp Files..............Progress  59%");
                RemoveShortcuts();
                
                Thread.Sleep(150);
                // No step runs here; the registry key was already removed in RemoveFiles, so this stage
                // is only a message.
                Console.WriteLine(space + "Removing Registry Entries..........Progress  80%");
                
                Thread.Sleep(1500);
                Console.WriteLine(space + "Uninstall completed successfully...Progress 100%");

                Console.WriteLine("\n\n" + space + "Press any key to continue...");
                // Passing true keeps the pressed key from being echoed.
                Console.ReadKey(true);
            }
            if (answer == "no")
            {
                Console.CursorVisible = false;

                Console.Clear();
                Console.WriteLine("\n"
                + space + "MSN Virus Cleaner Uninstaller\n"
                + space + "Copyright © 2007-" + year_time + " Brivevex Team. All Rights Reserved.\n\n");
                Console.WriteLine(space + "Uninstaller in progress...\n");

                Thread.Sleep(350);
                Console.WriteLine(space + "Uninstall Canceled.");

                Console.WriteLine("\n\n" + space + "Press any key to continue...");
                Console.ReadKey(true);
            }
            
        }
        private static void renew()
        {
            Console.Clear();
            string space = " ";
            string year_time = DateTime.Now.Year.ToString();

            //-----------------------Write Header-----------------------------
            Console.WriteLine("\n"
                + space + "MSN Virus Cleaner Uninstaller\n"
                + space + "Copyright © 2007-" + year_time + " Brivevex Team. All Rights Reserved.\n\n");
            //----------------------------------------------------------------
        }
        private static void StopCleaner()
        {
            // GetProcessesByName takes the name without ".exe"; when nothing matches it returns an
            // empty array and the loop does nothing.
            string process_name = "last MCleaner";
            foreach (var p in Process.GetProcessesByName(process_name))
            {
                p.Kill();
            }
        }
        private static void RemoveFiles()
        {
            // DeleteSubKeyTree removes the key with all its subkeys under the current user; if the
            // key is absent it throws and the catch ignores it.
            try { Registry.CurrentUser.DeleteSubKeyTree("Software\\Brivevex"); }
            catch { }

            // These paths are relative to the current working directory, and the folder is removed
            // recursively only when it holds the expected executable.
            if (File.Exists(Path.Combine("VirusCleaner", "last MCleaner.exe")))
            {
                try { if (Directory.Exists("VirusCleaner")) { Directory.Delete("VirusCleaner", true); } }
                catch { }
            }

            // The trailing backslash lets plain concatenation form the MsnCleaner path; the
            // Brivevex folder itself is left in place.
            string FoldPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Brivevex\";

            try { if (Directory.Exists(FoldPath + "MsnCleaner")) { Directory.Delete(FoldPath + "MsnCleaner", true); } }
            catch { }

            Thread.Sleep(1500);
        }
        private static void RemoveShortcuts()
        {
            string desk_fold = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // Only a shortcut with this exact file name on the user's desktop is removed.
            string for_sh = Path.Combine(desk_fold, "Virus Cleaner.lnk");
            try { if (File.Exists(for_sh)) { File.Delete(for_sh); } }
            catch { }


            // Built by concatenation under roaming AppData, this is the per-user Quick Launch
            // folder.
            string quick_fold = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Microsoft\Internet Explorer\Quick Launch";
            string for_sh2 = Path.Combine(quick_fold, "Virus Cleaner.lnk");
            try { if (File.Exists(for_sh2)) { File.Delete(for_sh2); } }
            catch { }
            // The pause is only for display, matching the one at the end of RemoveFiles.
            Thread.Sleep(1500);
        }
    }
}
