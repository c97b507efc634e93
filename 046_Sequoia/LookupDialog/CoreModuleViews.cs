// Written for the build: the views, presenter and service that CoreModule registers and that no file holds: the lookup dialogs'
// content views (default, non-searchable, Sequoia-entity default and non-searchable), the Sequoia-entity non-searchable lookup
// presenter, the PDF document file manager, the consolidation creation and documents views and the party summary control.
// Each is written from the interface it is registered for; the presenter follows SequoiaEntityLookupPresenter (177) without a
// search box: all the query's records fetched at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.LookupDialog
{
    /// <summary>The body of the lookup dialogs' content views: a title, a description, the grid and OK/Cancel.</summary>
    public class LookupContentViewBase : XtraUserControl
    {
        private readonly LabelControl m_Title = new LabelControl { Dock = DockStyle.Top };
        private readonly LabelControl m_Description = new LabelControl { Dock = DockStyle.Top };
        private readonly Panel m_GridPanel = new Panel { Dock = DockStyle.Fill };
        /// <summary>
        /// Right-to-left flow puts the first added button at the right edge. Cancel is added before
        /// OK, so OK sits to its left, and any button added later through Buttons lands further
        /// left.
        /// </summary>
        private readonly FlowLayoutPanel m_Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30, FlowDirection = FlowDirection.RightToLeft };
        private readonly SimpleButton m_OkButton = new SimpleButton { Text = "OK" };
        private readonly SimpleButton m_CancelButton = new SimpleButton { Text = "Cancel" };

        public LookupContentViewBase()
        {
            // WinForms docks controls from the last added to the first. The bottom button bar
            // docks first, then the title and the description take the top edge in that order, and
            // the grid panel, added first, fills only the space that is left.
            Controls.Add(m_GridPanel);
            Controls.Add(m_Description);
            Controls.Add(m_Title);
            Controls.Add(m_Buttons);
            m_Buttons.Controls.Add(m_CancelButton);
            m_Buttons.Controls.Add(m_OkButton);
            // Both clicks go through Execute. The base class's command properties return null, so
            // a click does nothing until a subclass overrides them.
            m_OkButton.Click += (sender, e) => Execute(AcceptButtonCommand);
            m_CancelButton.Click += (sender, e) => Execute(CancelButtonCommand);
        }

        /// <summary>
        /// Subclasses return their presenter's commands here. The getters are read at click time,
        /// not in the constructor, so a presenter assigned after construction is still picked up.
        /// </summary>
        protected virtual ICommand AcceptButtonCommand { get { return null; } }
        protected virtual ICommand CancelButtonCommand { get { return null; } }
        protected FlowLayoutPanel Buttons { get { return m_Buttons; } }
        protected SimpleButton OkButton { get { return m_OkButton; } }

        /// <summary>
        /// Clear comes first, so a repeated call, like the non-searchable presenter's on each
        /// refresh, leaves exactly one grid in the panel. The removed control is not disposed here.
        /// </summary>
        public void SetGridView(Control gridView)
        {
            m_GridPanel.Controls.Clear();
            gridView.Dock = DockStyle.Fill;
            m_GridPanel.Controls.Add(gridView);
        }

        public void SetDialogTitleAndDescription(string title, string description)
        {
            m_Title.Text = title;
            m_Description.Text = description;
        }

        /// <summary>
        /// Height comes before width, the reverse of System.Drawing.Size. For example,
        /// SetDialogSize(400, 600) gives a control 600 wide and 400 high.
        /// </summary>
        public void SetDialogSize(int height, int width)
        {
            Size = new System.Drawing.Size(width, height);
        }

        public void SetFocusToGrid()
        {
            // With no grid placed yet there is no child to focus and nothing happens.
            if (m_GridPanel.Controls.Count > 0) m_GridPanel.Controls[0].Focus();
        }

        public void SetSkinName(string skinName)
        {
            LookAndFeel.SkinName = skinName;
        }

        /// <summary>
        /// A null command, or one whose CanExecute(null) is false, is skipped silently.
        /// </summary>
        protected static void Execute(ICommand command)
        {
            if (command != null && command.CanExecute(null)) command.Execute(null);
        }
    }

    /// <summary>A lookup content view with a search box that runs the presenter's lookup command.</summary>
    public class SearchableLookupContentViewBase : LookupContentViewBase
    {
        /// <summary>
        /// It is added after the base constructor's controls, so it docks before them and sits
        /// above the title at the very top.
        /// </summary>
        private readonly TextEdit m_Filter = new TextEdit { Dock = DockStyle.Top };

        public SearchableLookupContentViewBase()
        {
            Controls.Add(m_Filter);
            // Only Enter runs the lookup, passing the box's current text. Unlike Execute,
            // CanExecute is not consulted here; a null command is skipped by the null-conditional
            // call.
            m_Filter.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) PerformLookupCommand?.Execute(m_Filter.Text); };
        }

        protected virtual ICommand PerformLookupCommand { get { return null; } }

        /// <summary>
        /// Only the text is set; the lookup runs when the user presses Enter.
        /// </summary>
        public void SetInitialFilter(string filter)
        {
            m_Filter.Text = filter;
        }
    }
}

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog
{
    using CYRETIX.Sequoia.Client.Core.LookupDialog;

    public class DefaultLookupContentView : SearchableLookupContentViewBase, IDefaultLookupContentView
    {
        /// <summary>
        /// This must be set before any button is clicked or Enter is pressed, because the overrides
        /// below dereference it when read.
        /// </summary>
        public IDefaultLookupContentPresenter Presenter { get; set; }
        protected override ICommand AcceptButtonCommand { get { return Presenter.AcceptButtonClickedCommand; } }
        protected override ICommand CancelButtonCommand { get { return Presenter.CancelCommand; } }
        protected override ICommand PerformLookupCommand { get { return Presenter.PerformLookupCommand; } }
    }

    public class NonSearchableLookupContentView : LookupContentViewBase, INonSearchableLookupContentView
    {
        /// <summary>
        /// This must be set before OK or Cancel is clicked, because both overrides read it.
        /// </summary>
        public INonSearchableLookupContentPresenter Presenter { get; set; }
        protected override ICommand AcceptButtonCommand { get { return Presenter.AcceptButtonClickedCommand; } }
        protected override ICommand CancelButtonCommand { get { return Presenter.CancelCommand; } }
    }
}

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog
{
    using CYRETIX.Sequoia.Client.Core.LookupDialog;

    public class DefaultSequoiaEntityLookupContentView : SearchableLookupContentViewBase, ISequoiaEntityDefaultLookupContentView
    {
        private string m_DialogCaption;

        public ISequoiaEntityDefaultLookupPresenter Presenter { get; set; }
        protected override ICommand AcceptButtonCommand { get { return Presenter.AcceptButtonClickedCommand; } }
        protected override ICommand CancelButtonCommand { get { return Presenter.CancelCommand; } }
        protected override ICommand PerformLookupCommand { get { return Presenter.PerformLookupCommand; } }

        /// <summary>
        /// Only the button's text changes; its command stays the presenter's
        /// AcceptButtonClickedCommand.
        /// </summary>
        public void OverrideOkButtonCaption(string caption)
        {
            OkButton.Text = caption;
        }

        public void OverrideDialogCaption(string caption)
        {
            m_DialogCaption = caption;
            Text = caption;
        }

        public void AddAdditionalButtonToDialog(string buttonCaption, int buttonWidth, ICommand buttonAction)
        {
            var button = new SimpleButton { Text = buttonCaption, Width = buttonWidth };
            // The click goes through Execute, so buttonAction's CanExecute is honoured and a null
            // action does nothing. Added after OK on the right-to-left bar, the button appears to
            // the left of OK.
            button.Click += (sender, e) => Execute(buttonAction);
            Buttons.Controls.Add(button);
        }

        public void EnableOkButton(bool enable)
        {
            OkButton.Enabled = enable;
        }
    }
}

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityNonSearchableLookupDialog
{
    using CYRETIX.Sequoia.Client.Core.LookupDialog;
    using CYRETIX.Sequoia.Client.Core.Constants;

    public class SequoiaEntityNoSearchableLookukContentView : LookupContentViewBase, ISequoiaEntityNonSearchableLookupView
    {
        /// <summary>
        /// This is assigned through SetPresneter, which the non-searchable presenter calls in
        /// Initialize. The command getters below read it at click time.
        /// </summary>
        private ISequoiaEntityNonSearchableLookupPresenter m_Presenter;

        protected override ICommand AcceptButtonCommand { get { return m_Presenter.AcceptButtonClickedCommand; } }
        protected override ICommand CancelButtonCommand { get { return m_Presenter.CancelCommand; } }

        public void SetPresneter(ISequoiaEntityNonSearchableLookupPresenter presenter)
        {
            m_Presenter = presenter;
        }
    }

    /// <summary>
    /// Presenter for a lookup with no search box. Initialize reads its settings from
    /// NamedParameters, builds a grid for the entity type and wires the view, then loads every
    /// record the query returns in one call. The row current in the grid is the dialog's output.
    /// </summary>
    public class SequoiaEntityNonSearchableLookupPresenter : ISequoiaEntityNonSearchableLookupPresenter
    {
        private ISequoiaEntityGridPresenter m_GridPresenter;
        /// <summary>
        /// This is replaced on every RefreshData, and GetDialogOutput reads its Current, so the
        /// output refers to the latest load.
        /// </summary>
        private BindingSource m_BindingSource;

        public SequoiaEntityNonSearchableLookupPresenter(IUnityContainer unityContainer, ISequoiaEntityNonSearchableLookupView view)
        {
            UnityContainer = unityContainer;
            LookupContentView = view;
            // The container must hold an IDelegateCommandFactory by the time this presenter is
            // built.
            var factory = UnityContainer.Resolve<IDelegateCommandFactory>();
            RetryCommand = factory.CreateDelegateCommand<object>(args => RefreshData());
            // OK forwards to AcceptCommand only when a row is current, so with an empty result or
            // before the first load a click does nothing. AcceptCommand itself is assigned from
            // outside through its setter.
            AcceptButtonClickedCommand = factory.CreateDelegateCommand<object>(args => { if (GetDialogOutput() != null) AcceptCommand.Execute(args); });
        }

        protected IUnityContainer UnityContainer { get; private set; }
        protected ISequoiaEntityNonSearchableLookupView LookupContentView { get; private set; }
        protected ISequoiaEntityLookupService LookupService { get; private set; }
        protected ISequoiaQuery Query { get; private set; }
        protected Type SequoiaEntityType { get; private set; }

        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AcceptButtonClickedCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public Dictionary<string, object> NamedParameters { get; set; }
        public IRegionManager RegionManager { get; set; }
        public object View { get { return LookupContentView; } }

        /// <summary>
        /// NamedParameters must be assigned before this runs. The three required entries are read
        /// first, and an ArgumentException is thrown if any is missing or of the wrong type, before
        /// any grid or view work is done.
        /// </summary>
        public void Initialize()
        {
            object value;
            NamedParameters.TryGetValue("ClientLookupService", out value);
            LookupService = value as ISequoiaEntityLookupService;
            NamedParameters.TryGetValue("SequoiaQuery", out value);
            Query = value as ISequoiaQuery;
            NamedParameters.TryGetValue("SequoiaEntityType", out value);
            SequoiaEntityType = value as Type;
            if (LookupService == null || Query == null || SequoiaEntityType == null)
            {
                throw new ArgumentException("The lookup needs the parameters ClientLookupService, SequoiaQuery and SequoiaEntityType.");
            }

            NamedParameters.TryGetValue("GridBuilderName", out value);
            var gridBuilderName = value as string;
            // The grid presenter is resolved by its generic interface closed over the entity type,
            // then used through the non-generic one. For example, an entity type T resolves
            // ISequoiaEntityGridPresenter<T>. A missing GridBuilderName is passed to BuildGrid as
            // null.
            var gridPresenterType = typeof(ISequoiaEntityGridPresenter<>).MakeGenericType(SequoiaEntityType);
            m_GridPresenter = (ISequoiaEntityGridPresenter)UnityContainer.Resolve(gridPresenterType);
            m_GridPresenter.BuildGrid(gridBuilderName);
            // Double-clicking a row takes the same path as the OK button, including its check for
            // a current row.
            m_GridPresenter.DoubleClickCommand = AcceptButtonClickedCommand;

            // The view gets this presenter before the grid is placed, so its OK and Cancel buttons
            // resolve their commands from this instance.
            LookupContentView.SetPresneter(this);
            LookupContentView.SetGridView(m_GridPresenter.View);
            NamedParameters.TryGetValue("Title", out value);
            var title = value as string;
            NamedParameters.TryGetValue("Description", out value);
            LookupContentView.SetDialogTitleAndDescription(title, value as string);
            NamedParameters.TryGetValue("Height", out value);
            // Only a boxed int of at least 100 is taken; anything else falls back to the module
            // default. For example, 80, a long 400 or a missing entry all give
            // DefaultLookupDialogHeight, while an int 400 gives 400. Width follows the same rule.
            var height = value is int && (int)value >= 100 ? (int)value : ModuleConstants.DefaultLookupDialogHeight;
            NamedParameters.TryGetValue("Width", out value);
            // Height is passed first, matching SetDialogSize's (height, width) order.
            LookupContentView.SetDialogSize(height, value is int && (int)value >= 100 ? (int)value : ModuleConstants.DefaultLookupDialogWidth);
            NamedParameters.TryGetValue("SkinName", out value);
            // A missing, non-string or empty SkinName leaves the view's skin as it is.
            if (!string.IsNullOrEmpty(value as string)) LookupContentView.SetSkinName((string)value);
            // The first load runs last, after the grid presenter and the view are wired together.
            RefreshData();
        }

        private void RefreshData()
        {
            // Every record the query matches is fetched in one call and materialized with ToList;
            // there is no paging or filtering here.
            IList entities = LookupService.Lookup(SequoiaEntityType, Query).ToList();
            // A new BindingSource on each load means the previous selection is not kept. After a
            // retry, Current is the first row of the new list, or null if it is empty.
            m_BindingSource = new BindingSource { DataSource = entities };
            m_GridPresenter.DataSource = m_BindingSource;
            // The grid is placed again after the data is bound; SetGridView clears the panel
            // first, so it still holds one grid.
            LookupContentView.SetGridView(m_GridPresenter.View);
            LookupContentView.SetFocusToGrid();
        }

        public object DoLookup()
        {
            object dialogOutput;
            // The dialog service is resolved on each call. Only an OK result returns the output it
            // reports; any other result returns null.
            return UnityContainer.Resolve<IModalDialogService>().ShowDialog(this, out dialogOutput) == MessageDialogResult.OK ? dialogOutput : null;
        }

        public object GetDialogOutput()
        {
            // This is null before the first load and when the list is empty, since
            // BindingSource.Current is null with no items.
            return m_BindingSource != null ? m_BindingSource.Current : null;
        }

        public void HostClosed()
        {
        }

        public void Dispose()
        {
        }
    }
}

namespace CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement
{
    /// <summary>Writes a stored document, a stream or a report to a PDF file in the temporary folder and opens or prints it.</summary>
    public class PdfDocumentFileManager : IPdfDocumentFileManager
    {
        private readonly IDocumentStoreServiceClient m_DocumentStoreServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public PdfDocumentFileManager(IDocumentStoreServiceClient documentStoreServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DocumentStoreServiceClient = documentStoreServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Holds the path of the last PDF this instance wrote, through any of the three entry
        /// points. It is set even when actionToTake is None.
        /// </summary>
        public string PdfFileName { get; private set; }

        public void OpenDocumentFromMetaData(IDocumentMetaData documentMetaData, PrintAction actionToTake)
        {
            Open(CreatePdfFile(documentMetaData), actionToTake);
        }

        /// <summary>
        /// The stream is copied from its current position and is not disposed here, so the caller
        /// keeps ownership of it.
        /// </summary>
        public void OpenDocumentFromStream(Stream documentMetaData, string reportName, PrintAction actionToTake)
        {
            Open(WriteFile(documentMetaData, reportName), actionToTake);
        }

        public void OpenDocument(XtraReport report, string fileName, PrintAction actionToTake)
        {
            var path = GetPath(fileName);
            report.ExportToPdf(path);
            PdfFileName = path;
            Open(path, actionToTake);
        }

        public string CreatePdfFile(IDocumentMetaData documentMetaData)
        {
            // The stream fetched from the document store is disposed by the using block once
            // WriteFile has copied it.
            using (var document = m_DocumentStoreServiceClient.GetDocument(m_DomainEntitiesProvider.MakeEntityIdentifier<IDocumentMetaData>(documentMetaData.Key)))
            {
                // A null or empty Name falls back to the key's string form, so the file is named
                // after the key.
                return WriteFile(document, string.IsNullOrEmpty(documentMetaData.Name) ? documentMetaData.Key.ToString() : documentMetaData.Name);
            }
        }

        private string WriteFile(Stream document, string name)
        {
            var path = GetPath(name);
            // File.Create overwrites an existing file, so two documents with the same name share
            // one temp file and the last write wins.
            using (var file = File.Create(path))
            {
                document.CopyTo(file);
            }
            PdfFileName = path;
            return path;
        }

        private static string GetPath(string name)
        {
            // Each character invalid in a file name becomes an underscore, so "Invoice 12/3"
            // becomes "Invoice 12_3". The extension is added only when missing, compared
            // case-insensitively: "Report.PDF" stays as is and "Report" becomes "Report.pdf".
            foreach (var invalid in Path.GetInvalidFileNameChars()) name = name.Replace(invalid, '_');
            return Path.Combine(Path.GetTempPath(), name.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? name : name + ".pdf");
        }

        private static void Open(string path, PrintAction actionToTake)
        {
            // PrintAction.None only writes the file. Print uses the shell's print verb, and any
            // other value uses the open verb.
            if (actionToTake == PrintAction.None) return;
            // UseShellExecute is needed for the verb to apply and for the file to go to the
            // program the system associates with it.
            Process.Start(new ProcessStartInfo(path) { Verb = actionToTake == PrintAction.Print ? "print" : "open", UseShellExecute = true });
        }
    }
}

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
    /// <summary>
    /// The presenter fills the list through AddListItem, may preselect a type and a reference, and
    /// reads SelectedType and Reference when the Create button runs its command. Each item is shown
    /// by its DisplayText.
    /// </summary>
    public class ConsolidationCreationView : XtraUserControl, IConsolidationCreationView
    {
        private readonly ListBox m_Types = new ListBox { Dock = DockStyle.Fill, DisplayMember = "DisplayText" };
        private readonly TextEdit m_Reference = new TextEdit { Dock = DockStyle.Bottom };
        private readonly SimpleButton m_CreateButton = new SimpleButton { Text = "Create", Dock = DockStyle.Bottom };

        public ConsolidationCreationView()
        {
            // The list is added first, so it docks last and fills the space above the others. The
            // Create button, added last, docks first at the very bottom, with the reference box
            // just above it.
            Controls.Add(m_Types);
            Controls.Add(m_Reference);
            Controls.Add(m_CreateButton);
            m_CreateButton.Click += OnCreateClicked;
        }

        public IConsolidationCreationPresenter Presenter { get; set; }
        /// <summary>
        /// This is null when nothing is selected.
        /// </summary>
        public ConsolidationListType SelectedType { get { return m_Types.SelectedItem as ConsolidationListType; } }
        public string Reference { get { return m_Reference.Text; } }

        /// <summary>
        /// Each Default method selects the first listed type whose flag is true. With no match, the
        /// current selection is left as it is.
        /// </summary>
        public void DefaultAirExport() { Select(t => t.IsAirExport); }
        public void DefaultOceanExport() { Select(t => t.IsOceanExport); }
        public void DefaultRoadExport() { Select(t => t.IsRoadExport); }
        public void DefaultRoadImport() { Select(t => t.IsRoadImport); }

        public void DefaultReference(string reference)
        {
            m_Reference.Text = reference;
        }

        public void AddListItem(ConsolidationListType listItemDefinition)
        {
            m_Types.Items.Add(listItemDefinition);
        }

        /// <summary>
        /// This hides Control.Validate with new, so a caller holding the view as a Control reaches
        /// the base method instead. Here, valid means only that a type is selected.
        /// </summary>
        public new bool Validate()
        {
            return SelectedType != null;
        }

        public void SelectFirstType()
        {
            // An empty list leaves nothing selected, so Validate stays false.
            if (m_Types.Items.Count > 0) m_Types.SelectedIndex = 0;
        }

        public void HostClosed()
        {
            // The handler is detached before the presenter is told, so no click reaches the create
            // command once closing has begun.
            m_CreateButton.Click -= OnCreateClicked;
            Presenter.HostClosed();
        }

        private void Select(Func<ConsolidationListType, bool> isType)
        {
            var item = m_Types.Items.Cast<ConsolidationListType>().FirstOrDefault(isType);
            if (item != null) m_Types.SelectedItem = item;
        }

        private void OnCreateClicked(object sender, EventArgs e)
        {
            // The command runs without a CanExecute check, and Presenter must be set by the time
            // Create is clicked.
            Presenter.CreateNewConsolidationCommand.Execute(null);
        }
    }

    public class ConsolidationDocumentsView : XtraUserControl, IConsolidationDocumentsView
    {
        public void SetView(Control controlToShow)
        {
            // Whatever was shown before is removed; Clear does not dispose it.
            Controls.Clear();
            controlToShow.Dock = DockStyle.Fill;
            Controls.Add(controlToShow);
        }
    }
}

namespace CYRETIX.Sequoia.Client.Core.PartySummary
{
    using CYRETIX.Sequoia.Client.Interface.PartySummary;
    using CYRETIX.Sequoia.Controls.WinForms.PartySummaryControl;

    /// <summary>The party summary: the party's caption and the bound account's name.</summary>
    public class PartySummaryControl : XtraUserControl, IPartySummaryControl
    {
        private readonly LabelControl m_Caption = new LabelControl { Dock = DockStyle.Left };
        private readonly TextEdit m_Name = new TextEdit { Dock = DockStyle.Fill };
        private readonly BindingSource m_BindingSource = new BindingSource();

        public PartySummaryControl()
        {
            // The name box is added first, so it fills what the left-docked caption leaves.
            Controls.Add(m_Name);
            Controls.Add(m_Caption);
            // Formatting is enabled and the source is updated on each change of Text, so the bound
            // object's Name follows every edit rather than waiting for the box to lose focus.
            m_Name.DataBindings.Add("Text", m_BindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public IPartySummaryLookupPresenter Presenter { get; set; }

        public bool ReadOnly
        {
            // Only the name box becomes read-only; the caption is a label.
            get { return m_Name.Properties.ReadOnly; }
            set { m_Name.Properties.ReadOnly = value; }
        }

        public string PartyTypeCaption
        {
            get { return m_Caption.Text; }
            set { m_Caption.Text = value; }
        }

        public void SetBindingSource(AccountViewObject viewObject)
        {
            m_BindingSource.DataSource = viewObject;
        }

        public void HostClosed()
        {
            // Pointing the source at the type drops the account object, while the Name binding can
            // still resolve against the type's properties.
            m_BindingSource.DataSource = typeof(AccountViewObject);
        }
    }
}
