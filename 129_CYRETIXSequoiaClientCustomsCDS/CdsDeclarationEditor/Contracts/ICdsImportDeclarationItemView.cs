/*
 * Import item view contract that extends the base item view. Party, commodity and procedure code
 * controls are passed as object, and the repeating sections, including tax lines and additions and
 * deductions, arrive as IExpandableListControllerView instances. It also adds optional-state
 * marking and its own Validate.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsImportDeclarationItemView : ICdsDeclarationItemView, IValidatableView
    {
        /// <summary>
        /// Takes the full supplementary import item presenter rather than the plain import item
        /// presenter, so only presenters of that derived type can be attached.
        /// </summary>
        void SetPresenter(ICdsImportFullSupplementaryDeclarationItemPresenter presenter);
        void SetExporterControl(object control);
        void SetSellerControl(object control);
        void SetBuyerControl(object control);
        void SetCommodityAdditionalCodesListControl(object control);
        void SetProcedureCodesListControl(object control);
        void SetPreviousDocumentListControl(IExpandableListControllerView listView);
        void SetContainerListControl(IExpandableListControllerView listView);
        void SetFiscalReferenceListControl(IExpandableListControllerView listView);
        void SetSupplyChainActorListControl(IExpandableListControllerView listView);
        void SetAdditionsAndDeductionsListControl(IExpandableListControllerView listView);
        void SetPackagesListControl(IExpandableListControllerView listView);
        void SetDocumentsCertificatesAndAuthorisationsListControl(IExpandableListControllerView listView);
        void SetAdditionalInformationListControl(IExpandableListControllerView listView);
        /// <summary>
        /// The simplified import item view also has a tax line list section; the export item view
        /// does not.
        /// </summary>
        void SetTaxlineListControl(IExpandableListControllerView listView);
        void SetProcedureCodesControl(object control);
        void SetCommodityCodesControl(object control);
        void ResetControlsOptionalState();
        /// <summary>
        /// Takes the names of the controls to make optional, whereas ResetControlsOptionalState
        /// takes none.
        /// </summary>
        void SetControlsToOptionalState(IList<string> controlsToMakeOptional);
        /// <summary>
        /// Returns a bool, like the export item view's Validate.
        /// </summary>
        bool Validate();
        void ApplyTraderDressRehearsalColourScheme();
    }
}
