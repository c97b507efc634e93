/*
 * Simplified import header view contract that extends the common header view and is attached to
 * the simplified header presenter. Party and goods-location controls are passed as object.
 * Authorisation holders, containers, supply chain actors, previous documents, other additions and
 * deductions, guarantees, fiscal references and additional information arrive as
 * IExpandableListControllerView instances.
 */
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsImportSimplifiedDeclarationHeaderView : ICdsDeclarationHeaderView, IValidatableView
    {
        void SetPresenter(ICdsImportSimplifiedDeclarationHeaderPresenter presenter);
        void SetAuthorisationHolderControl(IExpandableListControllerView authorisationHoldersView);
        void SetContainerControl(IExpandableListControllerView containersView);
        void SetExporterControl(object control);
        void SetImporterControl(object control);
        void SetDeclarantControl(object control);
        void SetRepresentativeControl(object control);
        void SetSupplyChainActorListControl(IExpandableListControllerView supplyChainActorsView);
        void SetPreviousDocumentListControl(IExpandableListControllerView previousDocumentsView);
        void SetGoodsLocationControl(object control);
        void SetOtherAdditionsAndDeductionsListControl(IExpandableListControllerView view);
        void SetGuaranteesListControl(IExpandableListControllerView guaranteesView);
        void SetFiscalReferenceListControl(IExpandableListControllerView fiscalReferenceView);
        void SetAdditionalInformationListControl(IExpandableListControllerView additionalInformationView);
        /// <summary>
        /// A cleanup hook declared on this view, as on the other header views, rather than on the
        /// base header view.
        /// </summary>
        void Teardown();
    }
}
