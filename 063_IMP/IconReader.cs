// Written for the build: the shell's icon and type name of a file extension, which the client's document lists show
// (177's document page, 046's consolidation editor, 204's ocean documentation) with `using CYRETIX.Common;`. They ask the
// Windows shell (SHGetFileInfo); where there is no Windows shell (Mono here) the icon is the system's application icon
// and the type name is "<EXT> File", as the shell names an unregistered type.
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace CYRETIX.Common
{
    public static class IconReader
    {
        public enum IconSize
        {
            Large = 0,
            Small = 1
        }

        /// <summary>The icon the shell shows for files with the extension (".pdf").</summary>
        public static Icon GetFileIcon(string extension, IconSize size, bool linkOverlay)
        {
            var flags = ShellFileInfo.SHGFI_ICON | ShellFileInfo.SHGFI_USEFILEATTRIBUTES
                        | (size == IconSize.Small ? ShellFileInfo.SHGFI_SMALLICON : ShellFileInfo.SHGFI_LARGEICON)
                        | (linkOverlay ? ShellFileInfo.SHGFI_LINKOVERLAY : 0);
            var info = ShellFileInfo.Get(extension, flags);
            if (info.hIcon == IntPtr.Zero)
            {
                return SystemIcons.Application;
            }

            var icon = (Icon)Icon.FromHandle(info.hIcon).Clone();
            ShellFileInfo.DestroyIcon(info.hIcon);
            return icon;
        }
    }

    public static class FileTypeReader
    {
        /// <summary>The shell's name of the type of files with the extension (".pdf" → "PDF File" where nothing names it).</summary>
        public static string GetShellFileType(string extension)
        {
            var info = ShellFileInfo.Get(extension, ShellFileInfo.SHGFI_TYPENAME | ShellFileInfo.SHGFI_USEFILEATTRIBUTES);
            return string.IsNullOrEmpty(info.szTypeName)
                ? string.Format("{0} File", (extension ?? string.Empty).TrimStart('.').ToUpperInvariant())
                : info.szTypeName;
        }
    }

    internal static class ShellFileInfo
    {
        internal const uint SHGFI_ICON = 0x100, SHGFI_TYPENAME = 0x400, SHGFI_LINKOVERLAY = 0x8000, SHGFI_LARGEICON = 0x0,
            SHGFI_SMALLICON = 0x1, SHGFI_USEFILEATTRIBUTES = 0x10;

        private const uint FILE_ATTRIBUTE_NORMAL = 0x80;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public string szTypeName;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("user32.dll")]
        internal static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>The shell's information on the extension; empty where there is no Windows shell.</summary>
        internal static SHFILEINFO Get(string extension, uint flags)
        {
            var info = new SHFILEINFO();
            try
            {
                SHGetFileInfo(extension, FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info), flags);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                info = new SHFILEINFO();
            }
            return info;
        }
    }
}
