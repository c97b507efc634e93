/*
 * Declares the header view of the safety and security editor. It binds the declaration view object
 * and hosts a control for each party role. It hosts routing countries and seals as expandable
 * lists. It can make the trader reference read-only and can be torn down.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.Header
{
    public interface ISafetyAndSecurityDeclarationHeaderView
    {
        /// <summary>
        /// The presenter arrives through a method named SetupPresenter, rather than SetPresenter as
        /// in the other views.
        /// </summary>
        void SetupPresenter(ISafetyAndSecurityDeclarationHeaderPresenter presenter);
        void SetBindingSource(SafetyAndSecurityDeclarationViewObject viewObject);
        void SetConsigneeControl(object control);
        void SetConsignorControl(object control);
        void SetPersonLodgingEnsControl(object control);
        void SetCarrierControl(object control);
        void SetNotifierPartyControl(object control);
        /// <summary>
        /// The routing countries and the seals each take an expandable list controller view,
        /// whereas the party controls above are untyped objects.
        /// </summary>
        void SetRoutingCountriesListControl(IExpandableListControllerView routingCountriesListControllerView);
        void SetSealsListControl(IExpandableListControllerView sealsListControllerView);
        void Teardown();
        void SetTraderReferenceReadOnly();
    }
}
