/*
 * Declares the native mouse-input structures and SendInput for sending synthetic mouse events. It
 * also checks whether a native library exports a named entry point. CheckEntryPoint loads the
 * library with LoadLibrary and asks GetProcAddress for the name. A failed load, a missing export
 * or an exception from either native call gives false.
 */
using System;
using System.Runtime.InteropServices;

namespace lastMCleaner
{
    public enum INPUTTYPE : uint
    {
        MOUSE = 0,
    }

    [Flags]
    public enum MOUSEFLAG : uint
    {
        MOUSEEVENTF_RIGHTDOWN = 0x0008,
        MOUSEEVENTF_RIGHTUP = 0x0010,
        MOUSEEVENTF_ABSOLUTE = 0x8000,
    }

    /// <summary>
    /// Sequential layout keeps the fields in the native order and packing, so SendInput reads each
    /// one where it expects it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MOUSEINPUT
    {
        public int dx;
        public int dy;
        public uint mouseData;
        public uint dwFlags;
        public uint time;
        public IntPtr dwExtraInfo;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct INPUT
    {
        /// <summary>
        /// Type 0 (INPUTTYPE.MOUSE) tells SendInput to read mi as a mouse event.
        /// </summary>
        public uint type;
        public MOUSEINPUT mi;
    }

    /// <summary>The user32 calls of the main window.</summary>
    public static class Win32
    {
        [DllImport("User32")]
        public static extern uint SendInput(uint nInputs, INPUT[] pInputs, int cbSize);
    }

    /// <summary>Checks what a native library exports.</summary>
    public static class ExitTheWin
    {
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        static extern IntPtr LoadLibrary(string fileName);

        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        static extern IntPtr GetProcAddress(IntPtr module, string procName);

        /// <summary>Whether the library can be loaded and exports the entry point.</summary>
        public static bool CheckEntryPoint(string library, string entryPoint)
        {
            try
            {
                IntPtr module = LoadLibrary(library);
                // Both calls return zero on failure, so true needs a loaded module and a found
                // export.
                return module != IntPtr.Zero && GetProcAddress(module, entryPoint) != IntPtr.Zero;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
