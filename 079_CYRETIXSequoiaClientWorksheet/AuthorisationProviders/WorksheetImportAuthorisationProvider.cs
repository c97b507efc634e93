/*
 * Decides whether the worksheet import action may run. IsAuthorised requires both a licence for
 * the "WorksheetImport" module from UserInfoService and a true answer from the
 * DefaultAuthorisation delegate for ActionKey. The three Dialog properties supply resource text.
 * Both injected members must be set before IsAuthorised is called.
 */
using System;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Worksheet.AuthorisationProviders
{
    public class WorksheetImportAuthorisationProvider : IAuthorisationProvider
    {
        public string ActionKey
        {
            get
            {
                return "action://worksheets/import";
            }
        }

        /// <summary>
        /// Invoked with ActionKey and true. If it is left null, IsAuthorised throws a
        /// NullReferenceException.
        /// </summary>
        public Func<string, bool, bool> DefaultAuthorisation
        {
            get;
            set;
        }

        public IUserInfoService UserInfoService
        {
            get;
            set;
        }

        public IUnityContainer UnityContainer
        {
            get;
            set;
        }

        public string DialogCaption
        {
            get
            {
                return Resources.WorksheetAuthorisationProviderCaption;
            }
        }

        public string DialogMessage
        {
            get
            {
                return Resources.WorksheetAuthorisationProviderMessage;
            }
        }

        public string DialogInstruction
        {
            get
            {
                return Resources.WorksheetAuthorisationProviderExplanation;
            }
        }

        public bool IsAuthorised(object commandParameter)
        {
            // Both checks are stored in locals before the &&, so the delegate is called even when
            // the licence check is false.
            var usage = UserInfoService.IsLicensedForModule("WorksheetImport");
            var auth = DefaultAuthorisation(ActionKey, true);
            return usage && auth;
        }
    }
}
