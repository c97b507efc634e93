namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using System.Collections.Generic;

    using Interface.Services;
    using Interface.Views;

    using Composite.WinForms.Events;

    using Common.Domain.Enum;

    /// <summary>
    /// Provides the contract or presenter for CrmDocumentSelectionPresenter.
    /// </summary>
    public interface ICrmDocumentSelectionPresenter : IModalDialogPresenter , IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets a reference to the command to accept changes
        /// </summary>
        ICommand AcceptChangesCommand { get; }


        void SetupPresenter(IList<ICrmDocumentSelectionInfo> crmDocumentSelectionDetails, DirectionOfShipmentEnum shipmentDirection);

        /// <summary>
        /// Provides a hook for the host presenter to notify this presenter on host closed ( this will call dispose ).
        /// </summary>
        void HostClosed();
    }
}
