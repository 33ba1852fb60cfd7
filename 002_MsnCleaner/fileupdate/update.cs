using System;
using System.IO;
using System.Reflection;

[assembly: AssemblyVersion("1.0.0.0")]

namespace Cleaner.Date.Base
{
    /// <summary>
    /// The versions the program shows: its own, and that of this detection database library
    /// with its date, read from the installed files.
    /// </summary>
    public class update
    {
        static readonly Assembly Database = typeof(update).Assembly;

        /// <summary>The version of "last MCleaner.exe" in this library's folder.</summary>
        public string thisAppVersion
        {
            get
            {
                string app = Path.Combine(Path.GetDirectoryName(Database.Location), "last MCleaner.exe");
                return AssemblyName.GetAssemblyName(app).Version.ToString();
            }
        }

        public string thisDllVersion
        {
            get { return Database.GetName().Version.ToString(); }
        }

        public string thisDllDate
        {
            get { return File.GetLastWriteTime(Database.Location).ToString(); }
        }
    }
}
