// Written for the build: the authorisation providers that TransportationModule registers with the authorisation service
// and that no file held: the creation of air waybills and of consignment security declarations (the action keys of
// PrivilegeActionCommandNames) is authorised as the user's privileges for that action say; written after 079's
// WorksheetImportAuthorisationProvider.
using System;
using CYRETIX.Sequoia.Client.Transportation.Constants;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Transportation.AuthorisationProviders
{
    public class AirWaybillAuthorisationProvider : IAuthorisationProvider
    {
        public string ActionKey
        {
            get { return PrivilegeActionCommandNames.CreateAirwayBill; }
        }

        public Func<string, bool, bool> DefaultAuthorisation { get; set; }

        public IUserInfoService UserInfoService { get; set; }

        public IUnityContainer UnityContainer { get; set; }

        public string DialogCaption
        {
            get { return Resources.AirWaybillAuthorisationProviderCaption; }
        }

        public string DialogMessage
        {
            get { return Resources.AirWaybillAuthorisationProviderMessage; }
        }

        public string DialogInstruction
        {
            get { return Resources.AirWaybillAuthorisationProviderExplanation; }
        }

        public bool IsAuthorised(object commandParameter)
        {
            return DefaultAuthorisation(ActionKey, true);
        }
    }

    public class CsdAuthorisationProvider : IAuthorisationProvider
    {
        public string ActionKey
        {
            get { return PrivilegeActionCommandNames.CreateCsd; }
        }

        public Func<string, bool, bool> DefaultAuthorisation { get; set; }

        public IUserInfoService UserInfoService { get; set; }

        public IUnityContainer UnityContainer { get; set; }

        public string DialogCaption
        {
            get { return "Consignment Security Declaration"; }
        }

        public string DialogMessage
        {
            get { return "You are not authorised to create a Consignment Security Declaration."; }
        }

        public string DialogInstruction
        {
            get { return "Ask your administrator for the privilege to create consignment security declarations."; }
        }

        public bool IsAuthorised(object commandParameter)
        {
            return DefaultAuthorisation(ActionKey, true);
        }
    }
}
