// Written for the build: the error dialogs NctsModule registers for the declaration, arrival and unloading remarks editors
// (INctsDeclarationErrorsPresenter/View, INctsArrivalErrorsPresenter/View, INctsUnloadingRemarksErrorsPresenter/View); no
// file of the first commit declares them. A presenter lists the rejection details the customs office returned for the
// record (its NctsErrorResponses and their NctsErrorDetails), shows them in a modeless window, and prints them on request.
namespace CYRETIX.Sequoia.Client.Ncts
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using DevExpress.XtraEditors;

    /// <summary>The error texts of a record's rejections, one line a detail (the rejection reason when it has no detail).</summary>
    internal static class NctsRejectionErrors
    {
        /// <summary>
        /// For each response, every detail contributes its FormattedError, or its Reason when
        /// FormattedError is empty, and empty results are dropped. The order follows the responses,
        /// then their details. Example: details (FormattedError empty, Reason R1) and
        /// (FormattedError F2) give R1 and F2.
        /// </summary>
        public static IList<string> Texts(IEnumerable<NctsErrorResponse> responses)
        {
            var texts = new List<string>();
            foreach (var response in responses)
            {
                var details = response.NctsErrorDetails.Select(d => string.IsNullOrEmpty(d.FormattedError) ? d.Reason : d.FormattedError)
                    .Where(t => !string.IsNullOrEmpty(t)).ToList();
                // RejectionReason is used only when no detail produced any text. A response with
                // neither details nor a reason adds nothing to the list.
                if (details.Count == 0 && !string.IsNullOrEmpty(response.RejectionReason))
                    details.Add(response.RejectionReason);
                texts.AddRange(details);
            }
            return texts;
        }
    }

    /// <summary>A modeless window listing error texts, with a print button bound to the presenter's print command.</summary>
    public class NctsErrorsForm : XtraForm
    {
        private readonly ListBox m_ErrorList = new ListBox { Dock = DockStyle.Fill, Name = "lbErrors" };
        private readonly SimpleButton m_PrintButton = new SimpleButton { Text = "Print", Dock = DockStyle.Bottom, Name = "btnPrint" };

        public NctsErrorsForm(string caption)
        {
            Text = caption;
            Size = new Size(560, 360);
            // The fill list is added before the bottom button because docking lays out the
            // collection from its last control back: the button takes the bottom strip and the
            // list fills the rest.
            Controls.Add(m_ErrorList);
            Controls.Add(m_PrintButton);
        }

        public IList<string> ErrorTexts
        {
            // Builds a new list of the items' strings on each read, so changing the result does
            // not change the window.
            get { return m_ErrorList.Items.Cast<object>().Select(x => x.ToString()).ToList(); }
        }

        protected void SetErrorTexts(IEnumerable<string> texts)
        {
            // Clearing first means that refilling a reused window replaces the old errors instead
            // of adding to them.
            m_ErrorList.Items.Clear();
            foreach (var text in texts)
                m_ErrorList.Items.Add(text);
        }

        protected void BindPrintCommand(ICommand printCommand)
        {
            SimpleButtonClickCommandBinder.Bind(printCommand, m_PrintButton);
        }
    }

    /// <summary>Shows the errors of one record in a view of its kind and prints them.</summary>
    public abstract class NctsErrorsPresenterBase<TView> where TView : class, IDisposable
    {
        /// <summary>
        /// The one window this presenter owns. It is reused across ShowErrors calls until it is
        /// disposed or ClearDialog drops it.
        /// </summary>
        private TView m_View;

        protected NctsErrorsPresenterBase(Microsoft.Practices.Unity.IUnityContainer container, IDelegateCommandFactory commandFactory)
        {
            Container = container;
            PrintErrorsCommand = commandFactory.CreateDelegateCommand<object>(PrintErrorsCommandHandler);
        }

        protected Microsoft.Practices.Unity.IUnityContainer Container { get; private set; }

        public ICommand PrintErrorsCommand { get; private set; }

        protected string ReportName { get; set; }

        protected IList<string> ErrorTexts { get; private set; }

        /// <summary>The view that is shown now; a new one once the last was closed.</summary>
        protected TView ShowErrors(IList<string> errorTexts, Func<TView> createView, Action<TView> fill)
        {
            // The texts are kept here because the print command reads them later, independently of
            // the window.
            ErrorTexts = errorTexts;
            // A new view is created only when there is none or the last one is disposed, for
            // example after the user closed a modeless form shown with Show, which disposes it.
            // The fill step runs on every call, whether the view is new or reused.
            if (m_View == null || IsDisposed(m_View))
                m_View = createView();
            fill(m_View);
            return m_View;
        }

        /// <summary>
        /// TView is constrained only to IDisposable, which has no IsDisposed, so each subclass
        /// reads it from its own view interface.
        /// </summary>
        protected abstract bool IsDisposed(TView view);

        /// <summary>
        /// Disposes a still-live window and forgets it, so the next ShowErrors creates a new one.
        /// </summary>
        public void ClearDialog()
        {
            if (m_View != null && !IsDisposed(m_View))
                m_View.Dispose();
            m_View = null;
        }

        private void PrintErrorsCommandHandler(object parameter)
        {
            // Printing does nothing until ShowErrors has supplied texts.
            if (ErrorTexts == null)
                return;
            // The queue holds the report name, a blank line, then one line per error. It sits
            // outside the page handler so that each page continues where the last one stopped.
            var lines = new Queue<string>(new[] { ReportName, string.Empty }.Concat(ErrorTexts));
            using (var document = new PrintDocument { DocumentName = ReportName })
            using (var font = new Font(FontFamily.GenericSansSerif, 10))
            {
                document.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    // Lines are drawn one font height apart from the top margin until the queue
                    // empties or the next line would pass the bottom margin. Example: if 40 lines
                    // fit and there are 50 errors, the queue holds 52 lines, so page 1 prints 40
                    // and page 2 prints 12.
                    while (lines.Count > 0 && y + font.Height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines.Dequeue(), font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.Height;
                    }
                    // Leftover lines set HasMorePages, which makes the document raise PrintPage
                    // again for the next page.
                    e.HasMorePages = lines.Count > 0;
                };
                document.Print();
            }
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationErrors
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Ncts.Constants;
    using Microsoft.Practices.Unity;

    public class NctsDeclarationErrorsView : NctsErrorsForm, INctsDeclarationErrorsView
    {
        public NctsDeclarationErrorsView() : base("NCTS Declaration Errors") { }

        /// <summary>
        /// Write-only: setting the presenter just binds the print button to its PrintErrorsCommand.
        /// </summary>
        public INctsDeclarationErrorsPresenter Presenter { set { BindPrintCommand(value.PrintErrorsCommand); } }

        public void ShowErrors(IEnumerable<NctsDeclarationError> errors) { SetErrorTexts(errors.Select(e => e.ErrorText)); }
    }

    public class NctsDeclarationErrorsPresenter : NctsErrorsPresenterBase<INctsDeclarationErrorsView>, INctsDeclarationErrorsPresenter
    {
        public NctsDeclarationErrorsPresenter(IUnityContainer container, IDelegateCommandFactory commandFactory) : base(container, commandFactory) { }

        public void ShowDialog(NctsDeclaration declaration)
        {
            ReportName = declaration.LocalReference + ModuleConstants.DeclarationErrorsPdfReportSuffix;
            var errors = NctsRejectionErrors.Texts(declaration.NctsErrorResponses);
            // The texts are wrapped in NctsDeclarationError objects for the view, which reads
            // their ErrorText back into the list.
            var view = ShowErrors(errors, () => Container.Resolve<INctsDeclarationErrorsView>(), v =>
            {
                v.Presenter = this;
                v.ShowErrors(errors.Select(t => new NctsDeclarationError(t)));
            });
            // Show is modeless, so this returns right away and the window stays open alongside the
            // editor.
            view.Show();
        }

        protected override bool IsDisposed(INctsDeclarationErrorsView view) { return view.IsDisposed; }
    }
}

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalErrors
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Ncts.Constants;
    using Microsoft.Practices.Unity;

    public class NctsArrivalErrorsView : NctsErrorsForm, INctsArrivalErrorsView
    {
        public NctsArrivalErrorsView() : base("NCTS Arrival Errors") { }

        public INctsArrivalErrorsPresenter Presenter { set { BindPrintCommand(value.PrintErrorsCommand); } }

        public void ShowErrors(IEnumerable<NctsArrivalError> errors) { SetErrorTexts(errors.Select(e => e.ErrorText)); }
    }

    public class NctsArrivalErrorsPresenter : NctsErrorsPresenterBase<INctsArrivalErrorsView>, INctsArrivalErrorsPresenter
    {
        public NctsArrivalErrorsPresenter(IUnityContainer container, IDelegateCommandFactory commandFactory) : base(container, commandFactory) { }

        public void ShowDialog(NctsArrival arrival)
        {
            // The printed report name is the movement reference number followed by the module's
            // arrival errors suffix.
            ReportName = arrival.MovementReferenceNumber + ModuleConstants.ArrivalErrorsPdfReportSuffix;
            var errors = NctsRejectionErrors.Texts(arrival.NctsErrorResponses);
            var view = ShowErrors(errors, () => Container.Resolve<INctsArrivalErrorsView>(), v =>
            {
                v.Presenter = this;
                v.ShowErrors(errors.Select(t => new NctsArrivalError(t)));
            });
            view.Show();
        }

        protected override bool IsDisposed(INctsArrivalErrorsView view) { return view.IsDisposed; }
    }
}

namespace CYRETIX.Sequoia.Client.Ncts.UnloadingRemarksErrors
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using Microsoft.Practices.Unity;

    public class NctsUnloadingRemarksErrorsView : NctsErrorsForm, INctsUnloadingRemarksErrorsView
    {
        public NctsUnloadingRemarksErrorsView() : base("NCTS Unloading Remarks Errors") { }

        public INctsUnloadingRemarksErrorsPresenter Presenter { set { BindPrintCommand(value.PrintErrorsCommand); } }

        public void ShowErrors(IEnumerable<NctsUnloadingRemarksError> errors) { SetErrorTexts(errors.Select(e => e.ErrorText)); }
    }

    public class NctsUnloadingRemarksErrorsPresenter : NctsErrorsPresenterBase<INctsUnloadingRemarksErrorsView>, INctsUnloadingRemarksErrorsPresenter
    {
        public NctsUnloadingRemarksErrorsPresenter(IUnityContainer container, IDelegateCommandFactory commandFactory) : base(container, commandFactory) { }

        public void ShowDialog(NctsUnloadingRemarksHeader declaration)
        {
            // Unlike the declaration and arrival presenters, the report name here is fixed rather
            // than built from the record.
            ReportName = "UnloadingRemarks_Errors";
            var errors = NctsRejectionErrors.Texts(declaration.NctsErrorResponses);
            var view = ShowErrors(errors, () => Container.Resolve<INctsUnloadingRemarksErrorsView>(), v =>
            {
                v.Presenter = this;
                v.ShowErrors(errors.Select(t => new NctsUnloadingRemarksError(t)));
            });
            view.Show();
        }

        protected override bool IsDisposed(INctsUnloadingRemarksErrorsView view) { return view.IsDisposed; }
    }
}
