using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    /// <summary>
    /// the contract for the CTC Declaration Item View
    /// </summary>
    public interface ICtcDeclarationItemView
    {
        /// <summary>
        /// Sets the presenter for the view
        /// </summary>
        /// <param name="presenter">the presenter for the view</param>
        void SetPresenter(ICtcDeclarationItemPresenter presenter);
        
        /// <summary>
        /// Sets the view items' binding source
        /// </summary>
        /// <param name="viewObject">the view's binding source</param>
        void SetBindingSource(CtcDeclarationViewObject viewObject);

        /// <summary>
        /// Sets the control to display the item consignor.
        /// </summary>
        /// <param name="control">The item consignor control.</param>
        void SetConsignorControl(object control);

        /// <summary>
        /// Sets the control to display the item consignee.
        /// </summary>
        /// <param name="control">The item consignee control.</param>
        void SetConsigneeControl(object control);

        /// <summary>
        /// Sets the control to display the ItemConsignee.
        /// </summary>
        /// <param name="control">The item Consignee control.</param>
        void SetItemConsigneeControl(object control);

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns>whether the validation passed</returns>
        bool Validate();
            
        /// <summary>
        /// Hosts the closed.
        /// </summary>
        void HostClosed();
        
        /// <summary>
        /// Sets the house summary grid control.
        /// </summary>
        /// <param name="control">The house summary grid control.</param>
        void SetHouseSummaryGridControl(object control);
        
        /// <summary>
        /// Sets the house item summary grid control.
        /// </summary>
        /// <param name="control">The house item summary grid control.</param>
        void SetHouseItemSummaryGridControl(object control);
        
        /// <summary>
        /// Sets the departure transport means grid.
        /// </summary>
        /// <param name="departureTransportMeans">The departure transport means.</param>
        void SetDepartureTransportMeansGrid(IExpandableListControllerView departureTransportMeans);
       
        /// <summary>
        /// Sets the previous documents grid.
        /// </summary>
        /// <param name="previousDocuments">The previous documents grid.</param>
        void SetPreviousDocumentsGrid(IExpandableListControllerView previousDocuments);
       
        /// <summary>
        /// Sets the supporting documents grid.
        /// </summary>
        /// <param name="supportingDocuments">The supporting documents grid.</param>
        void SetSupportingDocumentsGrid(IExpandableListControllerView supportingDocuments);
       
        /// <summary>
        /// Sets the transport documents grid.
        /// </summary>
        /// <param name="transportDocuments">The transport documents grid.</param>
        void SetTransportDocumentsGrid(IExpandableListControllerView transportDocuments);
       
        /// <summary>
        /// Sets the additional information grid.
        /// </summary>
        /// <param name="additionalInformation">The additional information grid.</param>
        void SetAdditionalInformationGrid(IExpandableListControllerView additionalInformation);
       
        /// <summary>
        /// Sets the additional references grid.
        /// </summary>
        /// <param name="additionalReferences">The additional references grid.</param>
        void SetAdditionalReferencesGrid(IExpandableListControllerView additionalReferences);
       
        /// <summary>
        /// Sets the additional supply chain actors grid.
        /// </summary>
        /// <param name="additionalSupplyChainActors">The additional supply chain actors grid.</param>
        void SetAdditionalSupplyChainActorsGrid(IExpandableListControllerView additionalSupplyChainActors);

        /// <summary>
        /// Sets the item packages grid.
        /// </summary>
        /// <param name="itemPackages">The item packages grid.</param>
        void SetItemPackagesGrid(IExpandableListControllerView itemPackages);
       
        /// <summary>
        /// Sets the item previous documents grid.
        /// </summary>
        /// <param name="itemPreviousDocuments">The item previous documents grid.</param>
        void SetItemPreviousDocumentsGrid(IExpandableListControllerView itemPreviousDocuments);
       
        /// <summary>
        /// Sets the item supporting documents grid.
        /// </summary>
        /// <param name="itemSupportingDocuments">The item supporting documents grid.</param>
        void SetItemSupportingDocumentsGrid(IExpandableListControllerView itemSupportingDocuments);
       
        /// <summary>
        /// Sets the item transport documents grid.
        /// </summary>
        /// <param name="itemTransportDocuments">The item transport documents grid.</param>
        void SetItemTransportDocumentsGrid(IExpandableListControllerView itemTransportDocuments);
       
        /// <summary>
        /// Sets the item additional information grid.
        /// </summary>
        /// <param name="itemAdditionalInformation">The item additional information grid.</param>
        void SetItemAdditionalInformationGrid(IExpandableListControllerView itemAdditionalInformation);
       
        /// <summary>
        /// Sets the additional references grid.
        /// </summary>
        /// <param name="itemAdditionalReferences">The item additional references grid.</param>
        void SetItemAdditionalReferencesGrid(IExpandableListControllerView itemAdditionalReferences);
        
        /// <summary>
        /// Sets the item additional supply chain actors grid.
        /// </summary>
        /// <param name="itemAdditionalSupplyChainActors">The item additional supply chain actors grid.</param>
        void SetItemAdditionalSupplyChainActorsGrid(IExpandableListControllerView itemAdditionalSupplyChainActors);
        
        /// <summary>
        /// Sets the item dangerous goods grid.
        /// </summary>
        /// <param name="itemDangerousGoods">The item dangerous goods grid.</param>
        void SetItemDangerousGoodsGrid(IExpandableListControllerView itemDangerousGoods);

        /// <summary>
        /// Sets the control to display the condition for the data element for example optional, conditional, etc.
        /// </summary>
        /// <param name="dataElemensControlConditions">The control data element conditions.</param>
        void SetControlConditions(IList<IDataElementViewControlCondition> dataElemensControlConditions);
    }
}
