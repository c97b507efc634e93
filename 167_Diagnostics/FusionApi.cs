/*
 * Declares the managed signatures for the Fusion global assembly cache COM interface. These are
 * flag and value enums, the IAssemblyCache interface, and the two structs it passes across the COM
 * boundary. Nothing here runs by itself: callers obtain an IAssemblyCache instance and call its
 * methods, which return HRESULT codes rather than throwing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CYRETIX.Sequoia.Diagnostics
{
    [Flags]
    public enum CYRETIX_CACHE_FLAGS
    {
        CYRETIX_CACHE_ZAP = 0x1,
        CYRETIX_CACHE_GAC = 0x2,
        CYRETIX_CACHE_DOWNLOAD = 0x4
    }

    [Flags]
    public enum CYRETIX_CMP_FLAGS
    {
        NAME = 0x1,
        MAJOR_VERSION = 0x2,
        MINOR_VERSION = 0x4,
        BUILD_NUMBER = 0x8,
        REVISION_NUMBER = 0x10,
        PUBLIC_KEY_TOKEN = 0x20,
        CULTURE = 0x40,
        CUSTOM = 0x80,
        /// <summary>
        /// ALL combines the eight comparison bits into 0xFF. DEFAULT, 0x100, lies outside it as a
        /// separate choice.
        /// </summary>
        ALL = (NAME | MAJOR_VERSION | MINOR_VERSION | BUILD_NUMBER | REVISION_NUMBER | PUBLIC_KEY_TOKEN | CULTURE | CUSTOM),
        DEFAULT = 0x100
    }


    [Flags]
    public enum CYRETIX_DISPLAY_FLAGS
    {
        VERSION = 0x1,
        CULTURE = 0x2,
        PUBLIC_KEY_TOKEN = 0x4,
        PUBLIC_KEY = 0x8,
        CUSTOM = 0x10,
        PROCESSORARCHITECTURE = 0x20,
        LANGUAGEID = 0x40,
    }

    public enum CYRETIX_NAME
    {
        /// <summary>
        /// Values run consecutively from 0, so MAX_PARAMS equals 20, the count of the members
        /// before it.
        /// </summary>
        CYRETIX_NAME_PUBLIC_KEY = 0,
        CYRETIX_NAME_PUBLIC_KEY_TOKEN,
        CYRETIX_NAME_HASH_VALUE,
        CYRETIX_NAME_NAME,
        CYRETIX_NAME_MAJOR_VERSION,
        CYRETIX_NAME_MINOR_VERSION,
        CYRETIX_NAME_BUILD_NUMBER,
        CYRETIX_NAME_REVISION_NUMBER,
        CYRETIX_NAME_CULTURE,
        CYRETIX_NAME_PROCESSOR_ID_ARRAY,
        CYRETIX_NAME_OSINFO_ARRAY,
        CYRETIX_NAME_HASH_ALGID,
        CYRETIX_NAME_ALIAS,
        CYRETIX_NAME_CODEBASE_URL,
        CYRETIX_NAME_CODEBASE_LASTMOD,
        CYRETIX_NAME_NULL_PUBLIC_KEY,
        CYRETIX_NAME_NULL_PUBLIC_KEY_TOKEN,
        CYRETIX_NAME_CUSTOM,
        CYRETIX_NAME_NULL_CUSTOM,
        CYRETIX_NAME_MVID,
        CYRETIX_NAME_MAX_PARAMS
    }

    public enum CREATE_CYRETIX_NAME_OBJ_FLAGS
    {
        CANOF_PARSE_DISPLAY_NAME = 0x1,
        CANOF_SET_DEFAULT_VALUES = 0x2
    }

    public enum IASSEMBLYCACHE_INSTALL_FLAG
    {
        IASSEMBLYCACHE_INSTALL_FLAG_REFRESH = 1,
        IASSEMBLYCACHE_INSTALL_FLAG_FORCE_REFRESH = 2
    }

    public enum IASSEMBLYCACHE_UNINSTALL_DISPOSITION
    {
        /// <summary>
        /// Values start at 1, so 0 is not a named disposition, and the rest follow as 2 to 6.
        /// </summary>
        IASSEMBLYCACHE_UNINSTALL_DISPOSITION_UNINSTALLED = 1,
        IASSEMBLYCACHE_UNINSTALL_DISPOSITION_STILL_IN_USE,
        IASSEMBLYCACHE_UNINSTALL_DISPOSITION_ALREADY_UNINSTALLED,
        IASSEMBLYCACHE_UNINSTALL_DISPOSITION_DELETE_PENDING,
        IASSEMBLYCACHE_UNINSTALL_DISPOSITION_HAS_INSTALL_REFERENCES,
        IASSEMBLYCACHE_UNINSTALL_DISPOSITION_REFERENCE_NOT_FOUND
    }

    /// <summary>
    /// ComImport with an IUnknown interface type maps methods onto the native vtable by declaration
    /// order, so these methods must stay in this order and none may be inserted.
    /// </summary>
    [ComImport]
    [Guid("e707dcde-d1cd-11d2-bab9-00c04f8eceae")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAssemblyCache
    {
        /// <summary>
        /// PreserveSig keeps the native HRESULT as the int return value instead of turning failures
        /// into exceptions, so callers must check it themselves.
        /// </summary>
        [PreserveSig]
        int UninstallAssembly(uint dwFlags, [MarshalAs(UnmanagedType.LPWStr)] String pszAssemblyName, [MarshalAs(UnmanagedType.LPArray)] FUSION_INSTALL_REFERENCE[] pRefData, out uint pulDisposition);

        [PreserveSig]
        int QueryAssemblyInfo(uint dwFlags, [MarshalAs(UnmanagedType.LPWStr)] String pszAssemblyName, ref ASSEMBLY_INFO pCyretixInfo);

        [PreserveSig]
        int CreateAssemblyCacheItem(uint dwFlags, IntPtr pvReserved, out IAssemblyCacheItem ppCyretixItem, [MarshalAs(UnmanagedType.LPWStr)] String pszAssemblyName);

        [PreserveSig]
        int CreateAssemblyScavenger([MarshalAs(UnmanagedType.IUnknown)] out Object ppCyretixScavenger);

        [PreserveSig]
        int InstallAssembly(uint dwFlags, [MarshalAs(UnmanagedType.LPWStr)] String pszManifestFilePath, [MarshalAs(UnmanagedType.LPArray)] FUSION_INSTALL_REFERENCE[] pRefData);
    }

    /// <summary>
    /// Sequential layout with Unicode strings keeps the fields in declared order and marshals the
    /// path as a wide-character pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ASSEMBLY_INFO
    {
        public uint cbAssemblyInfo;
        public uint dwAssemblyFlags;
        public ulong uliAssemblySizeInKB;
        
        [MarshalAs(UnmanagedType.LPWStr)] 
        public string currentAssemblyPath;

        public uint cchBuf;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct FUSION_INSTALL_REFERENCE
    {
        /// <summary>
        /// These fields must keep their order and types, since sequential layout maps them
        /// one-to-one onto the native structure.
        /// </summary>
        public uint cbSize;
        public uint dwFlags;
        public Guid guidScheme;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string szIdentifier;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string szNonCannonicalData;
    }
}
