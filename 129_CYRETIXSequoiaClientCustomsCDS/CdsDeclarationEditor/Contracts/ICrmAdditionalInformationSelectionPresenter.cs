namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using System.Collections.Generic;

    using Interface.Services;

    using Interface.Views;

    using Composite.WinForms.Events;

    using Common.Domain.Enum;

    /// <summary>
    /// Provides the contract or presenter for CrmAdditionalInformationSelectionPresenter.
    /// </summary>
    public interface ICrmAdditionalInformationSelectionPresenter : IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets a reference to the command to accept changes
        /// </summary>
        ICommand AcceptChangesCommand { get; }

        /// <summary>
        /// Provides a hook for the host presenter to notify this presenter on host closed ( this will call dispose ).
        /// </summary>
        void HostClosed();

        /// <summary>
        ///  Sets up the presenter with the required information to setup the presenter to allow it to filter Crm information for the selected 
        ///  consignor and consignee.
        /// </summary>
        /// <param name="crmAdditionalInformationSelectionDetails">Gets a list of crm offline export additional information selection details. This information is comprised from the declaration consignor and consignee.</param>
        /// <param name="shipmentDirection">Gets or sets the declaration shipment movement direction.</param>
        /// <param name="declarationLevel">Gets or sets the declaration level.</param>
        void SetupPresenter(IList<ICrmAdditionalInformationSelectionInfo> crmAdditionalInformationSelectionDetails,DirectionOfShipmentEnum shipmentDirection, DeclarationLevelEnum declarationLevel);
    }
}
