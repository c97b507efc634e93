/*
 * Declares the account-relationship dialog view. It binds a view object, takes its presenter,
 * validates, and hosts one control for each party role.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.DialogEditor
{
    public interface IAccountRelationshipDialogView
    {
        void SetBindingSource(AccountRelationshipDialogViewObject viewObject);
        /// <summary>
        /// Each party control arrives as an untyped object for the view to host.
        /// </summary>
        void SetExporterControl(object control);
        void SetImporterControl(object control);
        void SetCustomerControl(object control);
        void SetSellerControl(object control);
        void SetBuyerControl(object control);
        void SetPresenter(IAccountRelationshipDialogPresenter presenter);
        bool Validate();
    }
}
