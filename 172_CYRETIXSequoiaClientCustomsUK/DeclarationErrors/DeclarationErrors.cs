// Written for the build: the CHIEF errors dialog the module registers (IDeclarationErrorsPresenter/View), which the declaration
// and C21 editors open from their errors button; no file of the first commit holds it (108's src/Added/NctsErrorsDialogs.cs is
// the NCTS twin). The presenter lists the error responses CHIEF returned for the declaration (SadHeader.SadResponses and their
// SadErrorResponses), one DeclarationError each, in a modeless window, and prints them on request.
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationErrors
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using DevExpress.XtraEditors;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// A modeless list of formatted error lines with a Print button under it. The presenter fills
    /// it and owns printing.
    /// </summary>
    public class DeclarationErrorsView : XtraForm, IDeclarationErrorsView
    {
        private readonly ListBox m_ErrorList = new ListBox { Dock = DockStyle.Fill, Name = "lbErrors" };
        private readonly SimpleButton m_PrintButton = new SimpleButton { Text = "Print", Dock = DockStyle.Bottom, Name = "btnPrint" };

        public DeclarationErrorsView()
        {
            Text = "Declaration Errors";
            Size = new Size(560, 360);
            // Added first, the Fill list is docked last and takes whatever space the Bottom button
            // leaves.
            Controls.Add(m_ErrorList);
            Controls.Add(m_PrintButton);
        }

        /// <summary>
        /// Write-only: binds the Print button to the presenter's print command.
        /// </summary>
        public IDeclarationErrorsPresenter Presenter { set { SimpleButtonClickCommandBinder.Bind(value.PrintErrorsCommand, m_PrintButton); } }

        /// <summary>
        /// Replaces the list on each call. An error with empty item text shows just its error text,
        /// and any other shows "item: error".
        /// </summary>
        public void ShowErrors(IEnumerable<DeclarationError> errors)
        {
            m_ErrorList.Items.Clear();
            foreach (var error in errors)
                m_ErrorList.Items.Add(string.IsNullOrEmpty(error.ItemText) ? error.ErrorText : error.ItemText + ": " + error.ErrorText);
        }
    }

    /// <summary>
    /// Keeps one view alive between calls and remembers the last error list, so Print works on what
    /// was shown.
    /// </summary>
    public class DeclarationErrorsPresenter : IDeclarationErrorsPresenter
    {
        private readonly IUnityContainer m_Container;
        private IDeclarationErrorsView m_View;
        private IList<DeclarationError> m_Errors;
        private string m_ReportName;

        public DeclarationErrorsPresenter(IUnityContainer container, IDelegateCommandFactory commandFactory)
        {
            m_Container = container;
            PrintErrorsCommand = commandFactory.CreateDelegateCommand<object>(PrintErrorsCommandHandler);
        }

        public ICommand PrintErrorsCommand { get; private set; }

        public void ShowDialog(Declaration declaration, IPersistenceController persistenceController)
        {
            // The report name serves as the print document's name and as its first printed line.
            m_ReportName = declaration.TraderReference + " errors";
            // Flattens the errors of all responses and sorts them by segment number. Each becomes
            // a DeclarationError from the item number and the trimmed code-plus-text, so code "E1"
            // with empty text gives "E1".
            m_Errors = declaration.SadHeader.SadResponses
                .SelectMany(response => response.SadErrorResponses)
                .OrderBy(error => error.SegmentNumber)
                .Select(error => new DeclarationError(error.ItemNumber, (error.ErrorCode + " " + error.ErrorText).Trim()))
                .ToList();

            // A view the user has closed is disposed, so a new one is resolved and given the
            // presenter; otherwise the open window is refilled.
            if (m_View == null || m_View.IsDisposed)
            {
                m_View = m_Container.Resolve<IDeclarationErrorsView>();
                m_View.Presenter = this;
            }
            m_View.ShowErrors(m_Errors);
            m_View.Show();
        }

        /// <summary>
        /// Disposes the window if it is still live and forgets it, so the next ShowDialog resolves
        /// a new view.
        /// </summary>
        public void ClearDialog()
        {
            if (m_View != null && !m_View.IsDisposed)
                m_View.Dispose();
            m_View = null;
        }

        private void PrintErrorsCommandHandler(object parameter)
        {
            // Nothing prints before ShowDialog has been called.
            if (m_Errors == null)
                return;
            // The queue holds the report name, a blank line, then each error as item and text. A
            // fresh queue is needed per print because PrintPage consumes it.
            var lines = new Queue<string>(new[] { m_ReportName, string.Empty }.Concat(m_Errors.Select(e => (e.ItemText + " " + e.ErrorText).Trim())));
            using (var document = new PrintDocument { DocumentName = m_ReportName })
            using (var font = new Font(FontFamily.GenericSansSerif, 10))
            {
                document.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    // Lines are dequeued while the next one still fits above the bottom margin.
                    // Any leftover lines set HasMorePages, and the next PrintPage call continues
                    // from the same queue.
                    while (lines.Count > 0 && y + font.Height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines.Dequeue(), font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.Height;
                    }
                    e.HasMorePages = lines.Count > 0;
                };
                // Print sends all pages before the using blocks dispose the document and font.
                document.Print();
            }
        }
    }
}
