/*
 * Late-bound COM view of a name-translation object that is dispatched through IDispatch, so each
 * member is reached by its DispId rather than by its declaration order.
 */
using System;
using System.Runtime.InteropServices;

namespace CYRETIX.Sequoia.Configuration.ActiveDirectory
{
    #region IADsNameTranslate
    [Guid("B1B272A3-3625-11D1-A3A4-00C04FB950DC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    internal interface IADsNameTranslate
    {
        [DispId(1)]
        int ChaseReferral { set; }

        [DispId(5)]
        string Get(int lnFormatType);

        [DispId(7)]
        object GetEx(int lnFormatType);

        [DispId(2)]
        void Init(int lnSetType, string bstrADsPath);

        /// <summary>
        /// Takes the same set type and path as Init, plus user ID, domain and password arguments.
        /// </summary>
        [DispId(3)]
        void InitEx(int lnSetType, string bstrADsPath, string bstrUserID, string bstrDomain, string bstrPassword);

        [DispId(4)]
        void Set(int lnSetType, string bstrADsPath);

        [DispId(6)]
        void SetEx(int lnFormatType, Object pVar);
    }
    #endregion
}
