/*
 * Import header view contract that extends the common header view. Party and goods-location
 * controls are passed as object, and the repeating sections arrive as
 * IExpandableListControllerView instances. It adds hooks for the acceptance date and for marking
 * controls as optional.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsImportDeclarationHeaderView : ICdsDeclarationHeaderView, IValidatableView
    {
        /// <summary>
        /// The presenter type is IImportStandardCdsDeclarationHeaderPresenter, the same type that
        /// ICdsDeclarationOptionalDataElementManager takes.
        /// </summary>
        void SetPresenter(IImportStandardCdsDeclarationHeaderPresenter presenter);
        void SetAuthorisationHolderControl(IExpandableListControllerView authorisationHoldersView);
        void SetContainerControl(IExpandableListControllerView containersView);
        void SetExporterControl(object control);
        void SetImporterControl(object control);
        void SetDeclarantControl(object control);
        void SetSellerControl(object control);
        void SetBuyerControl(object control);
        void SetRepresentativeControl(object control);
        void SetFiscalReferenceListControl(IExpandableListControllerView fiscalReferenceView);
        void SetGuaranteesListControl(IExpandableListControllerView guaranteesView);
        void SetPreviousDocumentListControl(IExpandableListControllerView previousDocumentsView);
        void SetSupplyChainActorListControl(IExpandableListControllerView supplyChainActorsView);
        void SetOtherAdditionsAndDeductionsListControl(IExpandableListControllerView view);
        void SetAdditionalInformationListControl(IExpandableListControllerView additionalInformationView);
        /// <summary>
        /// There are two acceptance date hooks: one hides the field, and the other leaves it shown
        /// but read-only.
        /// </summary>
        void HideAcceptanceDate();
        void SetAcceptanceDateReadOnly();
        /// <summary>
        /// ResetControlsOptionalState takes no list, while SetControlsToOptionalState takes the
        /// element names to change; the import item view declares the same pair.
        /// </summary>
        void ResetControlsOptionalState();
        void SetControlsToOptionalState(IList<string> elementsToUpdate);
        void SetGoodsLocationControl(object control);
        void Teardown();
    }
}
