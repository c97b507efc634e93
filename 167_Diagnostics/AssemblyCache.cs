/*
 * Wraps the Fusion global assembly cache COM API so callers can walk the cache and read each
 * entry's name, version, culture and public key token. Callers start with CreateGACEnum and then
 * call GetNextAssembly repeatedly, passing each returned IAssemblyName to the getters. The
 * IAssemblyName and IAssemblyEnum methods use PreserveSig, so they return HRESULTs as int. The
 * helpers turn failures into exceptions with Marshal.ThrowExceptionForHR, except GetNextAssembly,
 * which hands the code back.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace CYRETIX.Sequoia.Diagnostics
{
    // The parts of the Fusion (global assembly cache) API that FusionApi.cs does not hold: the assembly name and
    // enumerator interfaces, and the calls the diagnostic tests make to walk the cache.

    [ComImport]
    [Guid("CD193BC0-B4BC-11d2-9833-00C04FC31D2E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAssemblyName
    {
        /// <summary>
        /// PreserveSig keeps the HRESULT as the return value, so a failure here is not thrown
        /// unless the caller checks the result.
        /// </summary>
        [PreserveSig]
        int SetProperty(CYRETIX_NAME propertyId, IntPtr pvProperty, uint cbProperty);

        [PreserveSig]
        int GetProperty(CYRETIX_NAME propertyId, IntPtr pvProperty, ref uint pcbProperty);

        [PreserveSig]
        int FinalizeName();

        [PreserveSig]
        int GetDisplayName([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder szDisplayName, ref uint pccDisplayName, uint dwDisplayFlags);

        [PreserveSig]
        int BindToObject(ref Guid refIid, [MarshalAs(UnmanagedType.IUnknown)] object pUnkSink, [MarshalAs(UnmanagedType.IUnknown)] object pUnkContext, [MarshalAs(UnmanagedType.LPWStr)] string szCodeBase, long llFlags, IntPtr pvReserved, uint cbReserved, out IntPtr ppv);

        [PreserveSig]
        int GetName(ref uint lpcwBuffer, [Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pwzName);

        [PreserveSig]
        int GetVersion(out uint pdwVersionHi, out uint pdwVersionLow);

        [PreserveSig]
        int IsEqual(IAssemblyName pName, uint dwCmpFlags);

        [PreserveSig]
        int Clone(out IAssemblyName pName);
    }

    [ComImport]
    [Guid("21b8916c-f28e-11d2-a473-00c04f8ef448")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAssemblyEnum
    {
        [PreserveSig]
        int GetNextAssembly(IntPtr pvReserved, out IAssemblyName ppName, uint dwFlags);

        [PreserveSig]
        int Reset();

        [PreserveSig]
        int Clone(out IAssemblyEnum ppEnum);
    }

    [ComImport]
    [Guid("9e3aaeb4-d1cd-11d2-bab9-00c04f8eceae")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAssemblyCacheItem
    {
        /// <summary>
        /// Without PreserveSig, interop treats these methods as returning an HRESULT and throws on
        /// a failing code.
        /// </summary>
        void CreateStream(uint dwFlags, [MarshalAs(UnmanagedType.LPWStr)] string pszStreamName, uint dwFormat, uint dwFormatFlags, [MarshalAs(UnmanagedType.IUnknown)] out object ppIStream, ref long puliMaxSize);

        void Commit(uint dwFlags, out long pulDisposition);

        void AbortItem();
    }

    public static class AssemblyCache
    {
        public static IAssemblyEnum CreateGACEnum()
        {
            IAssemblyEnum assemblyEnum;
            // A null name is passed, so the enumeration is not narrowed to any one assembly.
            Marshal.ThrowExceptionForHR(CreateAssemblyEnum(out assemblyEnum, IntPtr.Zero, null, CYRETIX_CACHE_FLAGS.CYRETIX_CACHE_GAC, IntPtr.Zero));
            return assemblyEnum;
        }

        /// <summary>Returns 0 while there is a next assembly (in <paramref name="name"/>), 1 at the end.</summary>
        public static int GetNextAssembly(IAssemblyEnum assemblyEnum, out IAssemblyName name)
        {
            return assemblyEnum.GetNextAssembly(IntPtr.Zero, out name, 0);
        }

        public static string GetDisplayName(IAssemblyName name, CYRETIX_DISPLAY_FLAGS flags)
        {
            // length goes in as the buffer capacity in characters and comes back as the length
            // written. No retry with a larger buffer is made, and any failing HRESULT is thrown.
            uint length = 1024;
            var displayName = new StringBuilder((int)length);
            Marshal.ThrowExceptionForHR(name.GetDisplayName(displayName, ref length, (uint)flags));
            return displayName.ToString();
        }

        public static string GetName(IAssemblyName name)
        {
            uint length = 1024;
            var assemblyName = new StringBuilder((int)length);
            Marshal.ThrowExceptionForHR(name.GetName(ref length, assemblyName));
            return assemblyName.ToString();
        }

        public static Version GetVersion(IAssemblyName name)
        {
            uint high, low;
            Marshal.ThrowExceptionForHR(name.GetVersion(out high, out low));
            // Each uint packs two 16-bit parts: high 0x00020003 and low 0x0004000A give major 2,
            // minor 3, build 4 and revision 10, that is 2.3.4.10.
            return new Version((int)(high >> 16), (int)(high & 0xFFFF), (int)(low >> 16), (int)(low & 0xFFFF));
        }

        public static CultureInfo GetCulture(IAssemblyName name)
        {
            byte[] culture = GetProperty(name, CYRETIX_NAME.CYRETIX_NAME_CULTURE);
            // The property bytes are read as UTF-16 with trailing NULs trimmed. Fewer than 2 bytes
            // cannot hold a character, so they yield InvariantCulture, as an empty name does.
            string cultureName = culture.Length < 2 ? string.Empty : Encoding.Unicode.GetString(culture).TrimEnd('\0');
            return cultureName.Length == 0 ? CultureInfo.InvariantCulture : new CultureInfo(cultureName);
        }

        public static byte[] GetPublicKeyToken(IAssemblyName name)
        {
            return GetProperty(name, CYRETIX_NAME.CYRETIX_NAME_PUBLIC_KEY_TOKEN);
        }

        private static byte[] GetProperty(IAssemblyName name, CYRETIX_NAME property)
        {
            uint size = 0;
            // The first call passes no buffer only to learn the size, and its HRESULT is ignored.
            // A size of 0 returns an empty array without allocating.
            name.GetProperty(property, IntPtr.Zero, ref size);
            if (size == 0)
            {
                return new byte[0];
            }

            IntPtr buffer = Marshal.AllocHGlobal((int)size);
            try
            {
                Marshal.ThrowExceptionForHR(name.GetProperty(property, buffer, ref size));
                var value = new byte[size];
                // size is reread from the second call, so the copy uses the length that call
                // reported.
                Marshal.Copy(buffer, value, 0, (int)size);
                return value;
            }
            finally
            {
                // The finally block frees the unmanaged buffer even when ThrowExceptionForHR
                // throws.
                Marshal.FreeHGlobal(buffer);
            }
        }

        [DllImport("fusion.dll")]
        private static extern int CreateAssemblyEnum(out IAssemblyEnum ppEnum, IntPtr pUnkReserved, IAssemblyName pName, CYRETIX_CACHE_FLAGS dwFlags, IntPtr pvReserved);
    }
}
