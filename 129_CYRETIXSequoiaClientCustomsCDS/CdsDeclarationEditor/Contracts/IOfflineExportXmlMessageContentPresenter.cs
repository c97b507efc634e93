namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using System;

    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor;
    using Interface.Views;

    /// <summary>
    /// Provides the contract implemented by the offline export XML Message Content presenter.
    /// </summary>
    public interface IOfflineExportXmlMessageContentPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets a reference to the view.
        /// </summary>
        IOfflineExportXmlMessageContentView View { get; }

        void SetXmlMessageContent(Guid heliosMessageId, OfflineExportMessageTypeEnum offlineExportMessageType);
    }
}
