/*
 * Declares the release note summary presenter, which exposes its view, the new, print, preview,
 * open, delete and deliver commands, and the rows for display.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.ReleaseNoteSummary
{
    public interface IReleaseNoteSummaryPresenter
    {
        IReleaseNoteSummaryView View { get; }
        ICommand NewReleaseNoteCommand { get; }
        ICommand PrintReleaseNoteCommand { get; }
        ICommand PrintPreviewReleaseNoteCommand { get; }
        ICommand OpenReleaseNoteCommand { get; }
        ICommand DeleteReleaseNoteCommand { get; }
        ICommand DeliverReleaseNoteCommand { get; }
        /// <summary>
        /// This returns the concrete List of ReleaseNoteSummaryDataRow, not
        /// IReleaseNoteSummaryDataRow.
        /// </summary>
        List<ReleaseNoteSummaryDataRow> DisplayRecords { get; }
    }
}
