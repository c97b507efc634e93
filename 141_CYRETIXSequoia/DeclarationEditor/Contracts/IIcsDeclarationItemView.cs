/*
 * Declares the item page view. It receives a presenter and a declaration view object, then hosts
 * house and house item summary grids, buyer and seller party controls, and many expandable list
 * grids split between the house and house item levels.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts
{
    public interface IIcsDeclarationItemView
    {
        void SetPresenter(IIcsDeclarationItemPresenter presenter);

        void SetBindingSource(IcsDeclarationViewObject viewObject);

        void HostClosed();

        /// <summary>
        /// Summary grids and party controls arrive as object, while the detail grids are typed as
        /// IExpandableListControllerView.
        /// </summary>
        void SetHouseSummaryGridControl(object control);

        void SetHouseItemSummaryGridControl(object control);

        bool Validate();

        /// <summary>
        /// The house level has six grids and the house item level has seven. Supporting documents,
        /// additional information, supply chain actors, passive border transport means and
        /// transport equipment appear at both levels.
        /// </summary>
        void SetHouseSupportingDocumentsGrid(IExpandableListControllerView view);

        void SetHouseAdditionalInformationGrid(IExpandableListControllerView view);

        void SetHouseAdditionalSupplyChainActorGrid(IExpandableListControllerView view);

        void SetHouseRoutingCountriesGrid(IExpandableListControllerView view);

        void SetHousePassiveBorderTransportMeansGrid(IExpandableListControllerView view);

        void SetHouseItemSupportingDocumentsGrid(IExpandableListControllerView view);

        void SetHouseItemAdditionalInformationGrid(IExpandableListControllerView view);

        void SetHouseItemAdditionalSupplyChainActorGrid(IExpandableListControllerView view);

        void SetHouseItemPassiveBorderTransportMeansGrid(IExpandableListControllerView view);

        void SetHouseItemPackagesGrid(IExpandableListControllerView view);

        void SetHouseItemDangerousGoodsGrid(IExpandableListControllerView view);

        void SetHouseTransportEquipmentGrid(IExpandableListControllerView view);

        void SetItemTransportEquipmentGrid(IExpandableListControllerView transportEquipment);

        void SetBuyerControl(object control);

        void SetSellerControl(object control);

        void ConfigureViewForIcsDeclarationTemplate();
    }
}
