/*
 * Declares the header presenter of the safety and security editor. It exposes a settable view and
 * lookups for border transport country, office of first arrival, and loading and unloading places.
 * It is set up with a view object and torn down afterwards.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.Header
{
    public interface ISafetyAndSecurityDeclarationHeaderPresenter
    {
        ISafetyAndSecurityDeclarationHeaderView View { get; set; }
        ICommand BorderTransportCountryLookupCommand { get; }
        ICommand CustomsOfficeOfFirstArrivalCommand { get; }
        ICommand PlaceOfLoadingLookupCommand { get; }
        ICommand PlaceOfUnloadingLookupCommand { get; }
        void SetupPresenter(SafetyAndSecurityDeclarationViewObject viewObject);
        void TearDown();
    }
}
