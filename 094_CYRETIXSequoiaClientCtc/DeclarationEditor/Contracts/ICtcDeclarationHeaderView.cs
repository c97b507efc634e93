namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

    /// <summary>
    /// View contract for the Ctc Declaration Header
    /// </summary>
    public interface ICtcDeclarationHeaderView
    {
        /// <summary>
        /// sets the Declarations Header presenter
        /// </summary>
        /// <param name="presenter">the presenter</param>
        void SetPresenter(ICtcDeclarationHeaderPresenter presenter);

        /// <summary>
        /// Sets the binding source for the header
        /// </summary>
        /// <param name="viewObject">the view object</param>
        void SetBindingSource(CtcDeclarationViewObject viewObject);

        /// <summary>
        /// Sets the control to display the Holder of transit procedure
        /// </summary>
        /// <param name="control">the control</param>
        void SetHolderOfTransitProcedureControl(object control);

        /// <summary>
        /// Sets the control to display the Representative.
        /// </summary>
        /// <param name="control">The representative control.</param>
        void SetRepresentativeControl(object control);

        /// <summary>
        /// Sets the control to display the consignor..
        /// </summary>
        /// <param name="control">The consignor control.</param>
        void SetConsignorControl(object control);

        /// <summary>
        /// Sets the control to display the consignee.
        /// </summary>
        /// <param name="control">The consignee control.</param>
        void SetConsigneeControl(object control);

        /// <summary>
        /// Sets the control to display the carrier
        /// </summary>
        /// <param name="control">The carrier control.</param>
        void SetCarrierControl(object control);

        /// <summary>
        /// Sets the grid for authorisation.
        /// </summary>
        /// <param name="control">the control</param>
        void SetAutorisationGrid(IExpandableListControllerView control);

        /// <summary>
        /// Sets the grid for customsOfficeOfTransitDeclared.
        /// </summary>
        /// <param name="control">the control</param>
        void SetCustomsOfficeOfTransitDeclaredGrid(IExpandableListControllerView control);

        /// <summary>
        /// Sets the grid for customsOfficeOfExitDeclared.
        /// </summary>
        /// <param name="control">the control</param>
        void SetCustomsOfficeOfExitDeclaredGrid(IExpandableListControllerView control);

        /// <summary>
        /// Sets the Declaration Header Guarantee grid
        /// </summary>
        /// <param name="control">the control</param>
        void SetGuaranteeGrid(IExpandableListControllerView control);
        
        /// <summary>
        /// Sets the grid for routing countries.
        /// </summary>
        /// <param name="control">the control</param>
        void SetRoutingCountriesGrid(IExpandableListControllerView control);
        
        /// <summary>
        /// Sets the grid for previous documents.
        /// </summary>
        /// <param name="control">the control</param>
        void SetPreviousDocumentsGrid(IExpandableListControllerView control);

        /// <summary>
        /// Sets the grid for supporting documents.
        /// </summary>
        /// <param name="control">the control</param>
        void SetSupportingDocumentsGrid(IExpandableListControllerView control);
        
        /// <summary>
        /// Sets the grid for transport documents
        /// </summary>
        /// <param name="control">The grid.</param>
        void SetTransportDocumentsGrid(IExpandableListControllerView control);
        
        /// <summary>
        /// when the host closes this method will be called.
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Validates the user's input against the required fields in the view.
        /// </summary>
        /// <returns>whether the validation has passed.</returns>
        bool Validate();

        /// <summary>
        /// Sets the grid for transport equipment documents
        /// </summary>
        /// <param name="control">The grid.</param>
        void SetTransportEquipmentGrid(IExpandableListControllerView control);
        
        /// <summary>
        /// Sets the control to display the goods location.
        /// </summary>
        /// <param name="control">The goods location control.</param>
        void SetCtcGoodsLocationControl(object control);
        
        /// <summary>
        /// Sets the control to display the place of loading.
        /// </summary>
        /// <param name="control">The place of loading control.</param>
        void SetPlaceOfLoadingControl(object control);
        
        /// <summary>
        /// Sets the control to display the place of unloading.
        /// </summary>
        /// <param name="control">The place of unloading control.</param>
        void SetPlaceOfUnloadingControl(object control);
        
        /// <summary>
        /// Sets the grid for the declaration's items additional information.
        /// </summary>
        /// <param name="additionalInformationControl">the control.</param>
        void SetAdditionalInformationGrid(IExpandableListControllerView additionalInformationControl);
        
        /// <summary>
        /// Sets the grid for the declaration's additional references.
        /// </summary>
        /// <param name="additionalReferencesControl">the control.</param>
        void SetAdditionalReferencesGrid(IExpandableListControllerView additionalReferencesControl);
        
        /// <summary>
        /// Sets the additional supply chain actors grid.
        /// </summary>
        /// <param name="additionalSupplyChainActorsControl">The additional supply chain actors control.</param>
        void SetAdditionalSupplyChainActorsGrid(IExpandableListControllerView additionalSupplyChainActorsControl);
        
        /// <summary>
        /// Sets the the departure transport means grid.
        /// </summary>
        /// <param name="departureTransportMeansControl">The grid.</param>
        void SetDepartureTransportMeansGrid(IExpandableListControllerView departureTransportMeansControl);
        
        /// <summary>
        /// Sets the the active border transport means grid.
        /// </summary>
        /// <param name="activeBorderTransportMeansControl">The grid.</param>
        void SetActiveBorderTransportMeansGrid(IExpandableListControllerView activeBorderTransportMeansControl);

        /// <summary>
        /// Sets the control to display the condition for the data element for example optional, conditional, etc.
        /// </summary>
        /// <param name="dataElemensControlConditions">The control data element conditions.</param>
        void SetControlConditions(IList<IDataElementViewControlCondition> dataElemensControlConditions);

        /// <summary>
        /// Shows or hides the limit date.
        /// </summary>
        /// <param name="show">The limit date display flag.</param>
        void ShowLimitDate(bool show);
    }
}
