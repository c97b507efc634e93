/*
 * Declares an editor view for an account's client relationships. It hosts party controls grouped
 * by import and export declaration, takes the list presenter and binds a relationship view object.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.MainPageEditor;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships
{
    public interface IAccountRelationshipEditor
    {
        /// <summary>
        /// The import-declaration party controls are the customer, exporter, importer, seller and
        /// buyer, and each is passed as an untyped object to host.
        /// </summary>
        void SetImportDeclarationCustomerControl(object controlToHost);
        
        void SetImportDeclarationExporterControl(object controlToHost);

        void SetImportDeclarationImporterControl(object controlToHost);

        void SetImportDeclarationSellerControl(object controlToHost);

        void SetImportDeclarationBuyerControl(object controlToHost);
        
        /// <summary>
        /// Export declarations have their own party controls: customer, exporter and consignee.
        /// </summary>
        void SetExportDeclarationCustomerControl(object controlToHost);

        void SetExportDeclarationExporterControl(object controlToHost);

        void SetExportDeclarationConsigneeControl(object controlToHost);

        /// <summary>
        /// The presenter type comes from this namespace, while the binding source type comes from
        /// the main page editor namespace.
        /// </summary>
        void SetPresenter(IAccountRelationshipListPresenter presenter);

        void SetBindingSource(ClientRelationshipViewObject viewObject);
    }
}
