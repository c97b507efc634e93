/*
 * IUnknown-based declaration of the OLE data object that carries the picker's selection; the
 * methods are listed in vtable order, so reordering them breaks calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace CYRETIX.Sequoia.Configuration.ActiveDirectory
{
    #region IDataObject
    [ComImport,
    Guid("0000010e-0000-0000-C000-000000000046"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDataObject
    {
        /// <summary>
        /// PreserveSig returns the HRESULT as an int instead of throwing, so callers must check it.
        /// </summary>
        [PreserveSig]
        int GetData(ref FORMATETC pFormatEtc, ref STGMEDIUM pMedium);
        /// <summary>
        /// Without PreserveSig, a failing HRESULT here surfaces as an exception.
        /// </summary>
        void GetDataHere(ref FORMATETC pFormatEtc, ref STGMEDIUM pMedium);
        [PreserveSig]
        int QueryGetData(IntPtr pFormatEtc);
        [PreserveSig]
        int GetCanonicalFormatEtc(IntPtr pFormatIn, IntPtr pFormatOut);
        [PreserveSig]
        int SetData(IntPtr pFormatIn, IntPtr pMedium, int fRelease);
        [PreserveSig]
        int EnumFormatEtc(uint dwDirection, IntPtr ppEnumFormatEtc);
        [PreserveSig]
        int DAdvise(IntPtr pFormatEtc, uint advf, IntPtr pAdvSink, ref uint pdwConnection);
        [PreserveSig]
        int DUnadvise(uint dwConnection);
        [PreserveSig]
        int EnumDAdvise(IntPtr ppEnumAdvise);
    }
    #endregion
}
