/*
 * Credential-taking variant of the picker interface. Initialize and InvokeDialog are declared
 * again first so that SetCredentials lands in the third vtable slot, because COM interop does not
 * lay out inherited methods in the vtable.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace CYRETIX.Sequoia.Configuration.ActiveDirectory
{
    #region IDsObjectPickerCredentials
    [ComImport()]
    [Guid("e2d3ec9b-d041-445a-8f16-4748de8fb1cf"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDsObjectPickerCredentials
    {
        [PreserveSig]
        int Initialize(ref DSOP_INIT_INFO pInitInfo);
        [PreserveSig]
        int InvokeDialog(IntPtr HWND, out IDataObject lpDataObject);
        [PreserveSig]
        int SetCredentials(string userName, string password);
    }
    #endregion

}
