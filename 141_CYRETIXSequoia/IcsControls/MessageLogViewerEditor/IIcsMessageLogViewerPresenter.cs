/*
 * Declares an assembly-internal presenter that shows a list of message summaries for a given
 * entity. It exposes a command to display XML message content and is torn down after use.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor
{
    internal interface IIcsMessageLogViewerPresenter : IBaseAsynchronousDataViewPresenter
    {
        IIcsMessageLogViewerView View { get; }

        void ShowMessages(List<IIcsMessageSummary> messageSummaries, ISequoiaEntity declaration);

        void TearDown();

        ICommand DisplayXmlMessageCommand { get; }
    }
}
