/*
 * Simplified import item view contract that extends the base item view. Commodity, procedure code
 * and exporter controls are passed as object. Packages, previous documents, containers, documents
 * and authorisations, additional information, tax lines, additions and deductions, and additional
 * fiscal references arrive as IExpandableListControllerView instances.
 */
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsImportSimplifiedDeclarationItemView : ICdsDeclarationItemView, IValidatableView
    {
        /// <summary>
        /// Takes the simplified import item presenter; unlike the import item view, this view
        /// declares no Validate or optional-state methods.
        /// </summary>
        void SetPresenter(ICdsImportSimplifiedDeclarationItemPresenter presenter);
        void SetCommodityAdditionalCodesListControl(object control);
        void SetProcedureCodesListControl(object control);
        void SetPackagesListControl(IExpandableListControllerView packagesListView);
        void SetPreviousDocumentListControl(IExpandableListControllerView previousDocumentListview);
        void SetContainerListControl(IExpandableListControllerView containerListView);
        void SetDocumentCertificateAuthorisationReferenceListControl(IExpandableListControllerView documentCirtificateAuthorisationReferenceListView);
        void SetAdditionalInformationListControl(IExpandableListControllerView additionalInformationListView);
        void SetProcedureCodesControl(object control);
        void SetCommodityCodesControl(object control);
        void SetTaxlineListControl(IExpandableListControllerView listView);
        void SetAdditionsAndDeductionsListControl(IExpandableListControllerView listView);
        /// <summary>
        /// This is the fiscal reference list section here, whereas the export and import item views
        /// use SetFiscalReferenceListControl.
        /// </summary>
        void SetAdditionalFiscalReferencesListControl(IExpandableListControllerView listView);
        void ApplyTraderDressRehearsalColourScheme();
        void SetExporterControl(object control);
    }
}
