/*
 * Export header view contract that extends the common header view. Its presenter is attached
 * through SetPresenter. Party and goods-location controls are passed as object. Each repeating
 * section arrives as an IExpandableListControllerView: authorisation holders, containers, supply
 * chain actors, additional information, routing countries, seals, previous documents, guarantees
 * and fiscal references.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsExportDeclarationHeaderView : ICdsDeclarationHeaderView, IValidatableView
    {
        void SetPresenter(ICdsExportDeclarationHeaderPresenter presenter);
        /// <summary>
        /// The exporter, consignee, declarant, consignor, representative and carrier controls are
        /// typed object, which keeps the contract free of concrete control types.
        /// </summary>
        void SetExporterControl(object control);
        void SetConsigneeControl(object control);
        void SetDeclarantControl(object control);
        void SetConsignorControl(object control);
        void SetRepresentativeControl(object control);
        void SetCarrierControl(object control);
        void SetGoodsLocationControl(object control);
        void SetAuthorisationHolderGrid(IExpandableListControllerView authorisationHoldersView);
        void SetContainerGrid(IExpandableListControllerView containersView);
        void SetAdditionalSupplyChainActorGrid(IExpandableListControllerView additionalSupplyChainActorsView);
        void SetAdditionalInformationGrid(IExpandableListControllerView additionalInformationView);
        void SetRoutingCountriesListControl(IExpandableListControllerView routingCountriesView);
        void SetSealsListControl(IExpandableListControllerView routingSealsListView);
        void SetPreviousDocumentListControl(IExpandableListControllerView previousDocumentsView);
        void SetGuaranteesListControl(IExpandableListControllerView guaranteesView);
        void SetFiscalReferenceListControl(IExpandableListControllerView fiscalReferenceView);
        /// <summary>
        /// The export item view declares a method of the same name.
        /// </summary>
        void ConfigureViewForOleDeclarationData();
        /// <summary>
        /// A cleanup hook on this view that the base header view does not declare.
        /// </summary>
        void Teardown();
    }
}
