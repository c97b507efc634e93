namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using System;

    using Server.Client.CdsService;

    using Interface.Views;

    /// <summary>
    /// Provides the contract implemented by the XML Message Content presenter.
    /// </summary>
    public interface IXmlMessageContentPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets a reference to the view.
        /// </summary>
        IXmlMessageContentView View { get; }

        void SetXmlMessageContent(Guid heliosMessageId, string localReferenceNumber, ICdsDeclarationServiceClient cdsDeclarationService);
    }
}
