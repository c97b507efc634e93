// Written for the build: the views NctsModule registers and no file of the first commit declares (their designer files did not
// come with it): the transit guarantee editor and the create-transit-guarantee dialog, the movement status history list and
// editor (with the list's presenter), the EU customs office editor, the reprint dialog and the unloading remarks editor.
// Each is a plain WinForms view of the members its interface and presenter use: it shows the presenter's data through
// bindings, hosts the grids the presenter hands it and binds its buttons to the presenter's commands.
namespace CYRETIX.Sequoia.Client.Ncts
{
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using DevExpress.XtraEditors;

    /// <summary>The small layout helpers the written views share.</summary>
    internal static class NctsViewLayout
    {
        public static Client.Interface.Views.IViewInfo ViewInfo(string caption, string viewTypeName)
        {
            var viewInfo = new Client.Interface.Views.ViewInfo();
            viewInfo.Add("info://caption", caption);
            viewInfo.Add("info://viewTypeName", viewTypeName);
            return viewInfo;
        }

        /// <summary>
        /// Adds a 32-pixel strip docked to the top of the owner, where Button lays its buttons out
        /// left to right. Nothing else touches the strip's position, so its place among the owner's
        /// docked siblings depends on the order in which the view added them.
        /// </summary>
        public static FlowLayoutPanel ButtonBar(Control owner)
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32, Name = "pnlButtons" };
            owner.Controls.Add(bar);
            return bar;
        }

        /// <summary>
        /// Each button is 90 pixels wide and named from its text with the spaces removed. For
        /// example, "Print TAD" gives the name "btnPrintTAD", and that name stays the same if the
        /// text is changed later.
        /// </summary>
        public static SimpleButton Button(FlowLayoutPanel bar, string text)
        {
            var button = new SimpleButton { Text = text, Width = 90, Name = "btn" + text.Replace(" ", string.Empty) };
            bar.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// A null command is skipped, so a presenter that exposes no command for a button leaves
        /// that button with no command binding.
        /// </summary>
        public static void Bind(ICommand command, SimpleButton button)
        {
            if (command != null)
                SimpleButtonClickCommandBinder.Bind(command, button);
        }

        /// <summary>
        /// With two columns and AutoSize, each pair of controls that Field adds fills one row, and
        /// the table grows in height as rows are added. BringToFront moves the table to the front
        /// of the owner's z-order at the moment it is called.
        /// </summary>
        public static TableLayoutPanel Fields(Control owner)
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Name = "tlpFields" };
            owner.Controls.Add(table);
            table.BringToFront();
            return table;
        }

        /// <summary>
        /// Adds the caption label and then the control, so in the two-column table the label takes
        /// the left cell and the control the right cell of the next row. Every control is forced to
        /// 260 pixels wide. The same control is returned so that a caller can keep it in a field.
        /// </summary>
        public static T Field<T>(TableLayoutPanel table, string caption, T control) where T : Control
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            control.Width = 260;
            table.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Creates the fill panel that Show puts hosted controls into. WinForms lays out docked
        /// controls from the back of the z-order, so a Fill control takes whatever space is left
        /// once its siblings behind it have been laid out.
        /// </summary>
        public static Panel Host(Control owner)
        {
            var panel = new Panel { Dock = DockStyle.Fill, Name = "pnlHost" };
            owner.Controls.Add(panel);
            panel.BringToFront();
            return panel;
        }

        /// <summary>
        /// Clears the host before adding, so each call replaces what an earlier call put there.
        /// Controls.Clear removes the old control without disposing it. A null control leaves the
        /// host empty.
        /// </summary>
        public static void Show(Panel host, Control control)
        {
            host.Controls.Clear();
            if (control == null)
                return;
            control.Dock = DockStyle.Fill;
            host.Controls.Add(control);
        }

        /// <summary>
        /// Walks the tree recursively. Text boxes of any TextBoxBase kind get ReadOnly. Combo
        /// boxes, date pickers, check boxes and radio buttons are enabled or disabled instead. Any
        /// other control, such as a panel, table or button, is not changed itself, but its children
        /// are visited. That is why callers disable their own buttons separately. Passing false
        /// clears ReadOnly on every text box it finds, including ones that were created read-only.
        /// </summary>
        public static void SetReadOnly(Control.ControlCollection controls, bool readOnly)
        {
            foreach (Control control in controls)
            {
                var textBox = control as TextBoxBase;
                if (textBox != null)
                    textBox.ReadOnly = readOnly;
                else if (control is ComboBox || control is DateTimePicker || control is CheckBox || control is RadioButton)
                    control.Enabled = !readOnly;
                else
                    SetReadOnly(control.Controls, readOnly);
            }
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeEditor
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using DevExpress.XtraEditors;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Editor for one transit guarantee. A field table holds the reference, profile, validity dates
    /// and the declarations flag. A host panel shows the amounts control that the presenter
    /// supplies, and the New and Save buttons are bound to the presenter's commands once
    /// SetPresenter is called.
    /// </summary>
    public class TransitGuaranteeView : BaseAsynchronousDataView, ITransitGuaranteeView
    {
        private readonly SimpleButton m_NewButton;
        private readonly SimpleButton m_SaveButton;
        /// <summary>
        /// DropDownList lets the user pick only from the list the binding supplies; free text
        /// cannot be typed in.
        /// </summary>
        private readonly ComboBox cboGuaranteeReference = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cboGuaranteeReference" };
        private readonly TextBox txtAssociatedProfile = new TextBox { ReadOnly = true, Name = "txtAssociatedProfile" };
        private readonly DateTimePicker dteValidFrom = new DateTimePicker { Name = "dteValidFrom" };
        /// <summary>
        /// ShowCheckBox adds a tick box to the picker. The binding set up in SetBindingSource
        /// covers only Value, not that tick.
        /// </summary>
        private readonly DateTimePicker dteValidTo = new DateTimePicker { ShowCheckBox = true, Name = "dteValidTo" };
        private readonly CheckBox chkAddToDeclarations = new CheckBox { Name = "chkAddGuaranteeToNctsDeclarations" };
        private readonly Panel pnlAmounts;
        /// <summary>
        /// Stays null until SetPresenter runs; HostClosing and HostClosed check for this before
        /// forwarding.
        /// </summary>
        private ITransitGuaranteePresenter m_Presenter;

        public TransitGuaranteeView(IUnityContainer unityContainer) : base(unityContainer)
        {
            // The amounts host, field table and button bar are created in this order, and each
            // helper adds its control to this view as it is made.
            pnlAmounts = NctsViewLayout.Host(this);
            var fields = NctsViewLayout.Fields(this);
            NctsViewLayout.Field(fields, "Guarantee reference", cboGuaranteeReference);
            NctsViewLayout.Field(fields, "Profile", txtAssociatedProfile);
            NctsViewLayout.Field(fields, "Valid from", dteValidFrom);
            NctsViewLayout.Field(fields, "Valid to", dteValidTo);
            NctsViewLayout.Field(fields, "Add to NCTS declarations", chkAddToDeclarations);
            var bar = NctsViewLayout.ButtonBar(this);
            m_NewButton = NctsViewLayout.Button(bar, "New");
            m_SaveButton = NctsViewLayout.Button(bar, "Save");
            Name = "TransitGuaranteeView";
        }

        public Client.Interface.Views.IViewInfo GetViewInfo()
        {
            return NctsViewLayout.ViewInfo("Transit Guarantee", "view://ncts/transitGuaranteeView/");
        }

        /// <summary>
        /// Stores the presenter for the closing calls and binds New and Save to its commands. A
        /// command the presenter leaves null leaves its button unbound.
        /// </summary>
        public void SetPresenter(ITransitGuaranteePresenter presenter)
        {
            m_Presenter = presenter;
            NctsViewLayout.Bind(presenter.NewCommand, m_NewButton);
            NctsViewLayout.Bind(presenter.SaveCommand, m_SaveButton);
        }

        /// <summary>
        /// Every control's bindings are cleared before new ones are added. WinForms throws when a
        /// second binding targets a property that is already bound, so without the clearing a
        /// second view object could not be shown.
        /// </summary>
        public void SetBindingSource(TransitGuaranteeViewObject viewObject)
        {
            cboGuaranteeReference.DataBindings.Clear();
            txtAssociatedProfile.DataBindings.Clear();
            dteValidFrom.DataBindings.Clear();
            dteValidTo.DataBindings.Clear();
            chkAddToDeclarations.DataBindings.Clear();

            // The combo's items come from AvailableGuaranteeReferences and are displayed by their
            // GuaranteeReference property.
            cboGuaranteeReference.DataSource = viewObject.AvailableGuaranteeReferences;
            cboGuaranteeReference.DisplayMember = "GuaranteeReference";
            // This runs only when there is a selected guarantee that is not among the available
            // items, for example one that no longer appears in AvailableGuaranteeReferences. In
            // that case its reference is written into the combo's Text.
            if (viewObject.SelectedGuarantee != null && cboGuaranteeReference.Items.IndexOf(viewObject.SelectedGuarantee) < 0)
                cboGuaranteeReference.Text = viewObject.SelectedGuarantee.GuaranteeReference;
            // OnPropertyChanged writes SelectedGuarantee back as soon as a different item is
            // picked, instead of waiting for the combo to lose focus.
            cboGuaranteeReference.DataBindings.Add("SelectedItem", viewObject, "SelectedGuarantee", true, DataSourceUpdateMode.OnPropertyChanged);
            // Uses the default update mode, but the text box is created read-only, so in practice
            // values only flow from the view object to the screen.
            txtAssociatedProfile.DataBindings.Add("Text", viewObject, "AssociatedProfile", true);
            dteValidFrom.DataBindings.Add("Value", viewObject, "ValidFrom", true, DataSourceUpdateMode.OnPropertyChanged);
            dteValidTo.DataBindings.Add("Value", viewObject, "ValidTo", true, DataSourceUpdateMode.OnPropertyChanged);
            chkAddToDeclarations.DataBindings.Add("Checked", viewObject, "AddGuaranteeToNctsDeclarations", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Replaces whatever amounts control is currently hosted; a null argument empties the
        /// panel.
        /// </summary>
        public void HostGuaranteeAmounts(Control controlToDisplay)
        {
            NctsViewLayout.Show(pnlAmounts, controlToDisplay);
        }

        /// <summary>
        /// Only EditMode.ReadOnly disables the reference combo; every other edit mode enables it.
        /// </summary>
        public void SetGuaranteeReferenceEditability(EditMode editMode)
        {
            cboGuaranteeReference.Enabled = editMode != EditMode.ReadOnly;
        }

        /// <summary>
        /// SetReadOnly leaves buttons as they are, so New and Save are disabled here explicitly.
        /// </summary>
        public void SetViewReadOnly()
        {
            NctsViewLayout.SetReadOnly(Controls, true);
            m_NewButton.Enabled = false;
            m_SaveButton.Enabled = false;
        }

        /// <summary>
        /// Forwards the host's close request to the presenter, which may set cancel. Without a
        /// presenter, cancel keeps the value it came in with.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_Presenter != null)
                m_Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            if (m_Presenter != null)
                m_Presenter.HostClosed();
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeManagement
{
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>Lists the valid transit guarantees; choosing one (button or double click) hands it to the presenter.</summary>
    public class CreateTransitGuaranteeView : UserControl, ICreateTransitGuaranteeView
    {
        /// <summary>
        /// The list is added before the button. Because WinForms lays out docked controls from the
        /// last one added, the button takes the bottom strip first and the list fills the rest.
        /// </summary>
        private readonly ListBox lstGuarantees = new ListBox { Dock = DockStyle.Fill, Name = "lstGuarantees" };
        private readonly SimpleButton btnSelect = new SimpleButton { Text = "Select", Dock = DockStyle.Bottom, Name = "btnSelect" };
        private ICreateTransitGuaranteePresenter m_Presenter;

        public CreateTransitGuaranteeView()
        {
            Controls.Add(lstGuarantees);
            Controls.Add(btnSelect);
            Size = new Size(420, 300);
            Name = "CreateTransitGuaranteeView";
            // Each item is shown as its reference, followed by its profile description in brackets
            // when that description is not empty. For example, reference GR1 with profile Main
            // shows as "GR1 (Main)", and with an empty profile as "GR1". Items must be
            // TransitGuaranteeReferenceViewObject; any other type fails the cast.
            lstGuarantees.Format += (s, e) =>
            {
                var item = (TransitGuaranteeReferenceViewObject)e.ListItem;
                e.Value = string.IsNullOrEmpty(item.ProfileDescription) ? item.GuaranteeReference : item.GuaranteeReference + " (" + item.ProfileDescription + ")";
            };
            // The Select button and a double click on the list both go through SelectGuarantee.
            btnSelect.Click += (s, e) => SelectGuarantee();
            lstGuarantees.DoubleClick += (s, e) => SelectGuarantee();
        }

        public Client.Interface.Views.IViewInfo GetViewInfo()
        {
            return NctsViewLayout.ViewInfo("Select Transit Guarantee", "view://ncts/createTransitGuaranteeView/");
        }

        public void SetPresenter(ICreateTransitGuaranteePresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// Replaces the list's data source, so each call shows only the references in the view
        /// object it is given.
        /// </summary>
        public void SetBinding(TransitGuaranteeReferencesViewObject viewObject)
        {
            lstGuarantees.DataSource = viewObject.TransitGuaranteeReferences;
        }

        /// <summary>
        /// Does nothing until a presenter is set. With no selection, the "as" cast yields null and
        /// the command is executed with null; handling that case is left to the presenter.
        /// </summary>
        private void SelectGuarantee()
        {
            if (m_Presenter != null)
                m_Presenter.GuaranteeReferenceSelectedCommand.Execute(lstGuarantees.SelectedItem as TransitGuaranteeReferenceViewObject);
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ncts.NctsStatusHistory
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Ncts.Constants;
    using CYRETIX.Sequoia.Client.Ncts.Events;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.NctsService;
    using DevExpress.XtraEditors;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Hosts the status history grid that the presenter hands it, with a New button bound to the
    /// presenter's New command.
    /// </summary>
    public class NctsStatusHistoryListView : BaseAsynchronousDataView, INctsStatusHistoryListView
    {
        private readonly SimpleButton m_NewButton;
        private readonly Panel pnlGrid;
        private INctsStatusHistoryListPresenter m_Presenter;

        public NctsStatusHistoryListView(IUnityContainer unityContainer) : base(unityContainer)
        {
            pnlGrid = NctsViewLayout.Host(this);
            m_NewButton = NctsViewLayout.Button(NctsViewLayout.ButtonBar(this), "New");
            Name = "NctsStatusHistoryListView";
        }

        public Client.Interface.Views.IViewInfo GetViewInfo()
        {
            return NctsViewLayout.ViewInfo("NCTS Status History", "view://ncts/NctsStatusHistoryView/");
        }

        public void SetPresenter(INctsStatusHistoryListPresenter presenter)
        {
            m_Presenter = presenter;
            NctsViewLayout.Bind(presenter.New, m_NewButton);
        }

        /// <summary>
        /// There are no bound fields here; the history reaches the screen through the grid
        /// presenter's DataSource instead.
        /// </summary>
        public void SetBindingSource()
        {
        }

        /// <summary>
        /// An argument that is not a Control becomes null through the "as" cast, and Show then
        /// leaves the panel empty.
        /// </summary>
        public void SetGrid(object controlToHost)
        {
            NctsViewLayout.Show(pnlGrid, controlToHost as Control);
        }

        public void HostClosing(ref bool cancel)
        {
            if (m_Presenter != null)
                m_Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            if (m_Presenter != null)
                m_Presenter.HostClosed();
        }
    }

    /// <summary>
    /// The status history of one movement: the history the NCTS service records for it, in the status history grid; New opens
    /// the status history editor for the movement, and the list is fetched again once a status is saved for it.
    /// </summary>
    public class NctsStatusHistoryListPresenter : INctsStatusHistoryListPresenter
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly INctsServiceClient m_NctsServiceClient;
        private readonly IEventAggregator m_EventAggregator;
        private readonly ISequoiaEntityGridPresenter<NctsStatusHistoryViewObject> m_GridPresenter;
        /// <summary>
        /// Kept so that HostClosed can remove the subscription that OpenEntity makes.
        /// </summary>
        private SubscriptionToken m_StatusSavedToken;
        /// <summary>
        /// Set by OpenEntity. It is the movement whose history is fetched, the filter for
        /// saved-status events, and the movement a new status is created for.
        /// </summary>
        private IEntityIdentifier m_MovementIdentifier;

        /// <summary>
        /// The commands are created before View.SetPresenter, because SetPresenter binds the New
        /// button to presenter.New and would skip a null command. The grid is also built before
        /// View.SetGrid hosts the grid presenter's view.
        /// </summary>
        public NctsStatusHistoryListPresenter(IUnityContainer unityContainer, INctsStatusHistoryListView view, IServiceClientFactory serviceClientFactory,
                                              IEventAggregator eventAggregator, IDelegateCommandFactory delegateCommandFactory,
                                              ISequoiaEntityGridPresenter<NctsStatusHistoryViewObject> gridPresenter)
        {
            m_UnityContainer = unityContainer;
            View = view;
            m_NctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();
            m_EventAggregator = eventAggregator;
            m_GridPresenter = gridPresenter;
            New = delegateCommandFactory.CreateDelegateCommand<object>(NewCommandHandler);
            // Runs FetchData again for the movement identifier that is current at the time.
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(o => FetchData());
            m_GridPresenter.BuildGrid(GridBuilderNames.NctsStatusHistoryGridBuilder);
            View.SetPresenter(this);
            View.SetGrid(m_GridPresenter.View);
        }

        public INctsStatusHistoryListView View { get; private set; }

        public ICommand New { get; private set; }

        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// Stores the movement before subscribing and fetching, because both of those read it. The
        /// last argument keeps the subscriber strongly referenced, so the presenter stays
        /// subscribed until HostClosed unsubscribes it. SubscriberAffinityThread delivers the event
        /// on the thread that made the subscription.
        /// </summary>
        public void OpenEntity(IEntityIdentifier entityIdentifier)
        {
            m_MovementIdentifier = entityIdentifier;
            m_StatusSavedToken = m_EventAggregator.GetEvent<MovementStatusSavedEvent>().Subscribe(OnMovementStatusSaved, ThreadOption.SubscriberAffinityThread, true);
            FetchData();
        }

        /// <summary>
        /// Matches on Id only, and ignores the event when either identifier is null. For example, a
        /// status saved for movement Id 42 refreshes only the list opened for Id 42.
        /// </summary>
        private void OnMovementStatusSaved(IEntityIdentifier movementIdentifier)
        {
            if (m_MovementIdentifier != null && movementIdentifier != null && movementIdentifier.Id == m_MovementIdentifier.Id)
                FetchData();
        }

        /// <summary>
        /// The service call runs on a background worker, and the completion delegate handles the
        /// result. On error it shows the message with a Retry caption and returns before IsBusy is
        /// cleared; on success the grid gets the new data and IsBusy is reset.
        /// </summary>
        private void FetchData()
        {
            View.IsBusy = true;
            new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) => e.Result = m_NctsServiceClient.GetMovementStatusHistory(m_MovementIdentifier),
                (obj, e) =>
                {
                    if (e.Error != null)
                    {
                        View.ShowError(ErrorCodes.NctsMovementStatusHistorySetupError, "Fetching NCTS status history", e.Error.Message, "Retry");
                        return;
                    }
                    // The result is cast to a list of IMovementStatusHistory, each entry is
                    // wrapped in a view object, and the list is ordered newest first. For example,
                    // timestamps 09:00, 11:00 and 10:00 end up as 11:00, 10:00, 09:00. Entries
                    // with equal timestamps keep their service order.
                    var history = ((System.Collections.Generic.IList<Common.Domain.Entities.Ncts.IMovementStatusHistory>)e.Result)
                        .Select(x => new NctsStatusHistoryViewObject(x)).OrderByDescending(x => x.Timestamp).ToList();
                    // Each fetch gives the grid a new BindingSource, replacing the previous data
                    // instead of merging with it.
                    m_GridPresenter.DataSource = new BindingSource { DataSource = history };
                    View.IsBusy = false;
                }).RunWorkerAsync();
        }

        /// <summary>
        /// Resolves the named status editor presenter and adds its view to the child forms region.
        /// It then starts a new status for the current movement and only after that activates the
        /// view.
        /// </summary>
        private void NewCommandHandler(object parameter)
        {
            var presenter = m_UnityContainer.Resolve<INctsStatusHistoryPresenter>(ModuleConstants.NctsStatusHistoryPresenterName);
            var region = m_UnityContainer.Resolve<IRegionManager>().Regions["region://childForms"];
            region.Add(presenter.View);
            presenter.CreateNewStatusForNctsMovement(m_MovementIdentifier);
            region.Activate(presenter.View);
        }

        /// <summary>
        /// Leaves cancel unchanged, so this presenter never blocks closing.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        /// <summary>
        /// The token is null when OpenEntity never ran, so there is then nothing to unsubscribe.
        /// </summary>
        public void HostClosed()
        {
            if (m_StatusSavedToken != null)
                m_EventAggregator.GetEvent<MovementStatusSavedEvent>().Unsubscribe(m_StatusSavedToken);
        }
    }

    public class NctsStatusHistoryView : BaseAsynchronousDataView, INctsStatusHistoryView
    {
        private readonly SimpleButton m_SaveButton;
        private readonly ComboBox cboStatus = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cboStatus" };
        /// <summary>
        /// Multiline with a height of 120 pixels, so longer details can wrap across several lines.
        /// </summary>
        private readonly TextBox txtDetails = new TextBox { Multiline = true, Height = 120, Name = "txtDetails" };
        private INctsStatusHistoryPresenter m_Presenter;

        public NctsStatusHistoryView(IUnityContainer unityContainer) : base(unityContainer)
        {
            var fields = NctsViewLayout.Fields(this);
            NctsViewLayout.Field(fields, "Status", cboStatus);
            NctsViewLayout.Field(fields, "Details", txtDetails);
            m_SaveButton = NctsViewLayout.Button(NctsViewLayout.ButtonBar(this), "Save");
            Name = "NctsStatusHistoryView";
        }

        public Client.Interface.Views.IViewInfo GetViewInfo()
        {
            return NctsViewLayout.ViewInfo("NCTS Status", "view://ncts/NctsStatusHistoryEditorView/");
        }

        public void SetPresenter(INctsStatusHistoryPresenter presenter)
        {
            m_Presenter = presenter;
            NctsViewLayout.Bind(presenter.SaveCommand, m_SaveButton);
        }

        /// <summary>
        /// The data source must be an NctsStatusHistoryViewObject, and any other type fails the
        /// cast. Bindings are cleared before rebinding, for the same duplicate-binding reason as in
        /// the other views. The combo lists AvailableStatuses, and its SelectedItem is written to
        /// NctsStatusLookup on each change.
        /// </summary>
        public void SetBindingSource(object dataSource)
        {
            var viewObject = (NctsStatusHistoryViewObject)dataSource;
            cboStatus.DataBindings.Clear();
            txtDetails.DataBindings.Clear();
            cboStatus.DataSource = viewObject.AvailableStatuses;
            cboStatus.DataBindings.Add("SelectedItem", viewObject, "NctsStatusLookup", true, DataSourceUpdateMode.OnPropertyChanged);
            txtDetails.DataBindings.Add("Text", viewObject, "Details", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public void HostClosing(ref bool cancel)
        {
            if (m_Presenter != null)
                m_Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            if (m_Presenter != null)
                m_Presenter.HostClosed();
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ncts.EuCustomsOfficeStaticDataEditor
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using DevExpress.XtraEditors;
    using Microsoft.Practices.Unity;

    public class EuCustomsOfficeStaticDataEditorView : BaseAsynchronousDataView, IEuCustomsOfficeStaticDataEditorView
    {
        /// <summary>
        /// Each name serves three purposes: it is the caption of its row, it is the suffix of its
        /// text box name ("txt" plus the name), and it is the view object property bound to that
        /// box. Adding a name therefore adds a row and a binding, and the view object must have a
        /// property of that name, or adding the binding throws. The 14 names also set the row
        /// order.
        /// </summary>
        private static readonly string[] BoundProperties =
        {
            "CustomsOfficeReference", "MainOfficeReference", "HigherAuthorityReference", "Name", "Street1", "Street2", "Street3",
            "City", "State", "PostCode", "CountryCodeDisplayValue", "TelephoneNumber", "FaxNumber", "EmailAddress"
        };

        private readonly TableLayoutPanel m_Fields;
        private readonly SimpleButton m_NewButton;
        private readonly SimpleButton m_SaveButton;
        private readonly SimpleButton m_DeleteButton;
        private readonly SimpleButton m_CountryButton;
        private IEuCustomsOfficeStaticDataEditorPresenter m_Presenter;

        public EuCustomsOfficeStaticDataEditorView(IUnityContainer unityContainer) : base(unityContainer)
        {
            m_Fields = NctsViewLayout.Fields(this);
            foreach (var property in BoundProperties)
                NctsViewLayout.Field(m_Fields, property, new TextBox { Name = "txt" + property });
            var bar = NctsViewLayout.ButtonBar(this);
            m_NewButton = NctsViewLayout.Button(bar, "New");
            m_SaveButton = NctsViewLayout.Button(bar, "Save");
            m_DeleteButton = NctsViewLayout.Button(bar, "Delete");
            m_CountryButton = NctsViewLayout.Button(bar, "Country");
            Name = "EuCustomsOfficeStaticDataEditorView";
        }

        /// <summary>
        /// Looks the box up by name in the field table. For example, "City" finds txtCity. An
        /// unknown name yields null from the collection, and the caller then fails when it uses the
        /// box.
        /// </summary>
        private TextBox Box(string property)
        {
            return (TextBox)m_Fields.Controls["txt" + property];
        }

        /// <summary>
        /// Binds New, Save, Delete and Country to the presenter's commands; any command that is
        /// null leaves its button unbound.
        /// </summary>
        public void SetPresenter(IEuCustomsOfficeStaticDataEditorPresenter presenter)
        {
            m_Presenter = presenter;
            NctsViewLayout.Bind(presenter.NewCommand, m_NewButton);
            NctsViewLayout.Bind(presenter.SaveCommand, m_SaveButton);
            NctsViewLayout.Bind(presenter.DeleteCommand, m_DeleteButton);
            NctsViewLayout.Bind(presenter.LookupCountryCommand, m_CountryButton);
        }

        /// <summary>
        /// Every listed property is rebound with OnPropertyChanged, so typing updates the view
        /// object as each character is entered.
        /// </summary>
        public void SetBindingSource(EuCustomsOfficeViewObject viewObject)
        {
            foreach (var property in BoundProperties)
            {
                var box = Box(property);
                box.DataBindings.Clear();
                box.DataBindings.Add("Text", viewObject, property, true, DataSourceUpdateMode.OnPropertyChanged);
            }
            // The country display box is the only one this method makes read-only. The Country
            // button beside it is bound to LookupCountryCommand.
            Box("CountryCodeDisplayValue").ReadOnly = true;
        }

        /// <summary>
        /// Only the CustomsOfficeReference box is affected; all other boxes keep their current
        /// state.
        /// </summary>
        public void ToggleCustomsOfficeReferenceReadOnly(bool isReadOnly)
        {
            Box("CustomsOfficeReference").ReadOnly = isReadOnly;
        }

        public void HostClosing(ref bool cancel)
        {
            if (m_Presenter != null)
                m_Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            if (m_Presenter != null)
                m_Presenter.HostClosed();
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ncts.Printing
{
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>The reprint dialog: the report list the presenter hands it, and print, email and TAD/TSAD print buttons.</summary>
    public class ReprintNctsReportView : UserControl, IReprintNctsReportView
    {
        private readonly Panel pnlList;
        private readonly SimpleButton btnPrint;
        private readonly SimpleButton btnEmail;
        private readonly SimpleButton btnPrintTad;
        private IReprintNctsReportPresenter m_Presenter;

        public ReprintNctsReportView()
        {
            pnlList = NctsViewLayout.Host(this);
            var bar = NctsViewLayout.ButtonBar(this);
            btnPrint = NctsViewLayout.Button(bar, "Print");
            btnEmail = NctsViewLayout.Button(bar, "Email");
            btnPrintTad = NctsViewLayout.Button(bar, "Print TAD");
            Size = new Size(560, 360);
            Name = "ReprintNctsReportView";
        }

        /// <summary>
        /// Setting the presenter binds the three buttons to its commands, so a null value fails
        /// when its PrintCommand is read.
        /// </summary>
        public IReprintNctsReportPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                NctsViewLayout.Bind(value.PrintCommand, btnPrint);
                NctsViewLayout.Bind(value.EmailCommand, btnEmail);
                NctsViewLayout.Bind(value.PrintTadCommand, btnPrintTad);
            }
        }

        /// <summary>
        /// Replaces the hosted report list; null empties the panel.
        /// </summary>
        public void SetListControl(Control listControl)
        {
            NctsViewLayout.Show(pnlList, listControl);
        }

        /// <summary>
        /// DontDisplay hides the button. Tsad shows it as "Print TSAD", and any other state shows
        /// it as "Print TAD". The button's name keeps the value given at construction whatever its
        /// text becomes.
        /// </summary>
        public void DisplayAppropriatePrintButton(TadButtonState buttonStateOfTadToReprint)
        {
            btnPrintTad.Visible = buttonStateOfTadToReprint != TadButtonState.DontDisplay;
            btnPrintTad.Text = buttonStateOfTadToReprint == TadButtonState.Tsad ? "Print TSAD" : "Print TAD";
        }

        public void HostClosed()
        {
            if (m_Presenter != null)
                m_Presenter.HostClosed();
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ncts.UnloadingRemarks
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using DevExpress.XtraEditors;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Editor for a movement's unloading remarks. It shows the MRN, unloading date, seal and
    /// conformity flags and actual totals, has two grids in a horizontal split, and has Save, Send
    /// and Errors buttons bound once the presenter is ready.
    /// </summary>
    public class UnloadingRemarksEditorView : BaseAsynchronousDataView, IUnloadingRemarksEditorView
    {
        private readonly SimpleButton m_SaveButton;
        private readonly SimpleButton m_SendButton;
        private readonly SimpleButton m_ErrorsButton;
        private readonly TextBox txtMrn = new TextBox { ReadOnly = true, Name = "txtMrn" };
        private readonly DateTimePicker dteUnloadingDate = new DateTimePicker { Name = "dteUnloadingDate" };
        private readonly CheckBox chkSealsOk = new CheckBox { Name = "chkStateOfSeals" };
        private readonly CheckBox chkConform = new CheckBox { Name = "chkUnloadingResults" };
        private readonly TextBox txtItems = new TextBox { Name = "txtActualTotalNumberOfItems" };
        private readonly TextBox txtPackages = new TextBox { Name = "txtActualTotalNumberOfPackages" };
        private readonly TextBox txtGrossMass = new TextBox { Name = "txtActualTotalGrossMass" };
        /// <summary>
        /// Panel1 holds the items grid; Panel2 holds the grid of any other UnloadingGridType.
        /// </summary>
        private readonly SplitContainer sccGrids = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Name = "sccGrids" };
        /// <summary>
        /// Stays null while SetupBindings is loading the check boxes, so their change handlers do
        /// not write values back during that load.
        /// </summary>
        private UnloadingRemarksWrapper m_Wrapper;

        public UnloadingRemarksEditorView(IUnityContainer unityContainer) : base(unityContainer)
        {
            Controls.Add(sccGrids);
            var fields = NctsViewLayout.Fields(this);
            NctsViewLayout.Field(fields, "MRN", txtMrn);
            NctsViewLayout.Field(fields, "Unloading date", dteUnloadingDate);
            NctsViewLayout.Field(fields, "Seals OK", chkSealsOk);
            NctsViewLayout.Field(fields, "Conform", chkConform);
            NctsViewLayout.Field(fields, "Total items", txtItems);
            NctsViewLayout.Field(fields, "Total packages", txtPackages);
            NctsViewLayout.Field(fields, "Total gross mass", txtGrossMass);
            var bar = NctsViewLayout.ButtonBar(this);
            m_SaveButton = NctsViewLayout.Button(bar, "Save");
            m_SendButton = NctsViewLayout.Button(bar, "Send");
            m_ErrorsButton = NctsViewLayout.Button(bar, "Errors");
            Name = "UnloadingRemarksEditorView";
            // Ticking Seals OK stores 1 in StateOfSeals and unticking stores 0, and the Conform
            // box does the same for UnloadingResults. Both only write once a wrapper has been set.
            chkSealsOk.CheckedChanged += (s, e) => { if (m_Wrapper != null) m_Wrapper.StateOfSeals = chkSealsOk.Checked ? 1 : 0; };
            chkConform.CheckedChanged += (s, e) => { if (m_Wrapper != null) m_Wrapper.UnloadingResults = chkConform.Checked ? 1 : 0; };
        }

        public Client.Interface.Views.IViewInfo GetViewInfo()
        {
            return NctsViewLayout.ViewInfo("NCTS Unloading Remarks", "view://ncts/unloadingRemarksEditorView/");
        }

        public IUnloadingRemarksEditorPresenter Presenter { get; set; }

        /// <summary>
        /// Returns the same object as Presenter, seen as the generic NCTS editor presenter for the
        /// unloading remarks header; it is null while Presenter is unset.
        /// </summary>
        public INctsEditorPresenter<NctsUnloadingRemarksHeader> EditorPresenter { get { return Presenter; } }

        /// <summary>
        /// m_Wrapper is cleared first and set again only at the end, so setting the check boxes
        /// does not write back. For example, a stored StateOfSeals of 2 shows as unticked, but it
        /// is not overwritten with 0 just by loading. The totals use OnValidation, so typed values
        /// reach the wrapper when the box validates, not on each keystroke. The MRN box is
        /// read-only, so that value only flows to the screen.
        /// </summary>
        public void SetupBindings(BindingSource movementBindSource, BindingSource mainBindingSource, UnloadingRemarksWrapper radioButtonsDataSource, BindingSource itemsBindingSource)
        {
            m_Wrapper = null;
            foreach (Control control in new Control[] { txtMrn, dteUnloadingDate, txtItems, txtPackages, txtGrossMass })
                control.DataBindings.Clear();
            txtMrn.DataBindings.Add("Text", movementBindSource, "MovementReferenceNumber", true);
            dteUnloadingDate.DataBindings.Add("Value", mainBindingSource, "UnloadingDate", true, DataSourceUpdateMode.OnPropertyChanged);
            txtItems.DataBindings.Add("Text", radioButtonsDataSource, "ActualTotalNumberOfItems", true, DataSourceUpdateMode.OnValidation);
            txtPackages.DataBindings.Add("Text", radioButtonsDataSource, "ActualTotalNumberOfPackages", true, DataSourceUpdateMode.OnValidation);
            txtGrossMass.DataBindings.Add("Text", radioButtonsDataSource, "ActualTotalGrossMass", true, DataSourceUpdateMode.OnValidation);
            chkSealsOk.Checked = radioButtonsDataSource.StateOfSeals == 1;
            chkConform.Checked = radioButtonsDataSource.UnloadingResults == 1;
            m_Wrapper = radioButtonsDataSource;
        }

        /// <summary>
        /// Presenter must be set before this is called, because its commands are read here to bind
        /// Save, Send and Errors.
        /// </summary>
        public void OnPresenterReady()
        {
            NctsViewLayout.Bind(Presenter.SaveCommand, m_SaveButton);
            NctsViewLayout.Bind(Presenter.SendCommand, m_SendButton);
            NctsViewLayout.Bind(Presenter.ErrorsCommand, m_ErrorsButton);
        }

        /// <summary>
        /// Items goes to Panel1 and every other grid type to Panel2. The panel is cleared first, so
        /// a second grid of the same type replaces the first. Unlike NctsViewLayout.Show, there is
        /// no null check here, so controlToDisplay must not be null.
        /// </summary>
        public void AddGridToPanel(UnloadingGridType gridType, Control controlToDisplay)
        {
            var panel = gridType == UnloadingGridType.Items ? sccGrids.Panel1 : sccGrids.Panel2;
            panel.Controls.Clear();
            controlToDisplay.Dock = DockStyle.Fill;
            panel.Controls.Add(controlToDisplay);
        }

        /// <summary>
        /// The fields follow the flag, and Save and Send are enabled only when the view is not
        /// read-only. The Errors button is left as it is in both cases.
        /// </summary>
        public void SetReadOnlyStatus(bool setReadOnly)
        {
            NctsViewLayout.SetReadOnly(Controls, setReadOnly);
            m_SaveButton.Enabled = m_SendButton.Enabled = !setReadOnly;
        }

        public void HostClosing(ref bool cancel)
        {
            if (Presenter != null)
                Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            if (Presenter != null)
                Presenter.HostClosed();
        }
    }
}
