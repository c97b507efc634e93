/*
 * Export item view contract that extends the base item view. It receives its presenter, the
 * commodity, procedure code, consignee and consignor controls as object, and the packages,
 * previous documents, containers, documents and authorisations, fiscal references, supply chain
 * actors and additional information as IExpandableListControllerView instances.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsExportDeclarationItemView : ICdsDeclarationItemView, IValidatableView
    {
        void SetPresenter(ICdsExportDeclarationItemPresenter presenter);
        void SetCommodityAdditionalCodesListControl(object control);
        void SetProcedureCodesListControl(object control);
        void SetProcedureCodesControl(object control);
        void SetCommodityCodesControl(object control);
        void SetConsigneeControl(object control);
        void SetConsignorControl(object control);
        void SetPackagesListControl(IExpandableListControllerView listView);
        void SetPreviousDocumentListControl(IExpandableListControllerView listView);
        void SetContainerListControl(IExpandableListControllerView listView);
        void SetDocumentsCertificatesAndAuthorisationsListControl(IExpandableListControllerView listView);
        void SetFiscalReferenceListControl(IExpandableListControllerView listView);
        void SetSupplyChainActorListControl(IExpandableListControllerView listView);
        void SetAdditionalInformationListControl(IExpandableListControllerView listView);
        /// <summary>
        /// Returns a bool result that the caller can test.
        /// </summary>
        bool Validate();
        /// <summary>
        /// A parameterless colour-scheme hook; the import and simplified import item views declare
        /// the same method.
        /// </summary>
        void ApplyTraderDressRehearsalColourScheme();
        /// <summary>
        /// Matches the method of the same name on the export header view.
        /// </summary>
        void ConfigureViewForOleDeclarationData();
    }
}
