/*
 * IUnknown COM interface of the object picker; both methods keep their vtable order and return raw
 * HRESULTs because of PreserveSig.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace CYRETIX.Sequoia.Configuration.ActiveDirectory
{
    #region IDsObjectPicker
    [ComImport(),
     Guid("0C87E64E-3B7A-11D2-B9E0-00C04FD8DBF7"),
     InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDsObjectPicker
    {
        [PreserveSig]
        int Initialize(ref DSOP_INIT_INFO pInitInfo);
        /// <summary>
        /// The selection comes back through the out data object.
        /// </summary>
        [PreserveSig]
        int InvokeDialog(IntPtr HWND, out IDataObject lpDataObject);
    }

    #endregion
}
