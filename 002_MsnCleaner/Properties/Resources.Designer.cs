using System.Drawing;
using System.Resources;

namespace Msn_Cleaner.Properties
{
    /// <summary>The images and the icon of the main window (Resources.resx).</summary>
    internal class Resources
    {
        static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Msn_Cleaner.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap Scan1
        {
            get { return (Bitmap)ResourceManager.GetObject("Scan1"); }
        }

        internal static Bitmap Scan2
        {
            get { return (Bitmap)ResourceManager.GetObject("Scan2"); }
        }

        internal static Bitmap Scan3
        {
            get { return (Bitmap)ResourceManager.GetObject("Scan3"); }
        }

        internal static Bitmap ScanFinished
        {
            get { return (Bitmap)ResourceManager.GetObject("ScanFinished"); }
        }

        internal static Bitmap _01Scan
        {
            get { return (Bitmap)ResourceManager.GetObject("_01Scan"); }
        }

        internal static Bitmap _02Scan
        {
            get { return (Bitmap)ResourceManager.GetObject("_02Scan"); }
        }

        internal static Bitmap CleanScan
        {
            get { return (Bitmap)ResourceManager.GetObject("CleanScan"); }
        }

        internal static Bitmap virusfound
        {
            get { return (Bitmap)ResourceManager.GetObject("virusfound"); }
        }

        internal static Bitmap add
        {
            get { return (Bitmap)ResourceManager.GetObject("add"); }
        }

        internal static Bitmap remove
        {
            get { return (Bitmap)ResourceManager.GetObject("remove"); }
        }

        internal static Bitmap X
        {
            get { return (Bitmap)ResourceManager.GetObject("X"); }
        }

        internal static Bitmap _
        {
            get { return (Bitmap)ResourceManager.GetObject("_"); }
        }

        internal static Bitmap _checked
        {
            get { return (Bitmap)ResourceManager.GetObject("_checked"); }
        }

        internal static Bitmap _unchecked
        {
            get { return (Bitmap)ResourceManager.GetObject("_unchecked"); }
        }

        internal static Icon MCleaner
        {
            get { return (Icon)ResourceManager.GetObject("MCleaner"); }
        }
    }
}
