using System.Drawing;
using System.Resources;

namespace Setup.Properties
{
    /// <summary>
    /// Setup's pictures and the files it installs, each the build output of this repository
    /// (Resources.resx).
    /// </summary>
    internal class Resources
    {
        static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Setup.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap setup
        {
            get { return (Bitmap)ResourceManager.GetObject("setup"); }
        }

        internal static Bitmap whattodo
        {
            get { return (Bitmap)ResourceManager.GetObject("whattodo"); }
        }

        internal static byte[] Update
        {
            get { return (byte[])ResourceManager.GetObject("Update"); }
        }

        internal static byte[] fileupdate
        {
            get { return (byte[])ResourceManager.GetObject("fileupdate"); }
        }

        internal static byte[] ExpTreeLib
        {
            get { return (byte[])ResourceManager.GetObject("ExpTreeLib"); }
        }

        internal static byte[] last_MCleaner
        {
            get { return (byte[])ResourceManager.GetObject("last_MCleaner"); }
        }

        internal static byte[] Systeminfo
        {
            get { return (byte[])ResourceManager.GetObject("Systeminfo"); }
        }

        internal static byte[] Interop_IWshRuntimeLibrary
        {
            get { return (byte[])ResourceManager.GetObject("Interop_IWshRuntimeLibrary"); }
        }

        internal static byte[] searchengine
        {
            get { return (byte[])ResourceManager.GetObject("searchengine"); }
        }

        internal static byte[] Uninstall
        {
            get { return (byte[])ResourceManager.GetObject("Uninstall"); }
        }

        internal static byte[] lastMCleaner
        {
            get { return (byte[])ResourceManager.GetObject("lastMCleaner"); }
        }
    }
}
