namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// The interface for CTC Messages presenter.
    /// </summary>
    internal interface ICtcMessageLogViewerPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        ICtcMessageLogViewerView View { get; }

        /// <summary>
        /// Gets the display XML message command.
        /// </summary>
        ICommand DisplayXmlMessageCommand { get; }

        /// <summary>
        /// Shows the messages.
        /// </summary>
        /// <param name="messageSummaries">The CTC messages.</param>
        /// <param name="declaration">The declaration entity.</param>
        void ShowMessages(List<ICtcMessageSummary> messageSummaries, ISequoiaEntity declaration);

        /// <summary>
        /// tear down the user control.
        /// </summary>
        void TearDown();
    }
}
