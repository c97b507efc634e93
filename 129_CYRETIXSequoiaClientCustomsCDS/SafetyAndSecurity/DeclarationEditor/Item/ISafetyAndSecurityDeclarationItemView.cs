/*
 * Declares the item view that a presenter fills in. SetPresenter links it back to the item
 * presenter, and the Set methods take party and summary controls or expandable list views to host.
 * SetDataSource binds a declaration view object, and Validate reports one pass or fail result.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.Item
{
    public interface ISafetyAndSecurityDeclarationItemView
    {
        void SetPresenter(ISafetyAndSecurityDeclarationItemPresenter presenter);
        /// <summary>
        /// The party and summary controls are typed as object, so the interface itself fixes no
        /// control type, unlike the four list setters below.
        /// </summary>
        void SetItemSummaryControl(object control);
        void SetConsignorControl(object control);
        void SetConsigneeControl(object control);
        void SetNotifyPartyControl(object control);
        bool Validate();
        void SetDataSource(SafetyAndSecurityDeclarationViewObject viewObject);
        void Teardown();
        void SetProducedDocumentsListControl(IExpandableListControllerView view);
        void SetPackagesListControl(IExpandableListControllerView view);
        void SetSpecialMentionsListControl(IExpandableListControllerView view);
        void SetContainersListControl(IExpandableListControllerView view);
    }
}
