// Written for the build: the transit movement editor's task host and the arrival and unloading remarks summary task views, and the
// new transit movement dialog's view, which CtcModule registers (no file of the first commit holds them). They are plain WinForms
// controls in the form of CtcArrivalTaskView: labels bound to the view object, buttons bound to the presenter's commands.
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementCreation;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks
{
    /// <summary>A button that runs a command, enabled while the command can run.</summary>
    internal static class CommandButton
    {
        /// <summary>
        /// Enabled is computed now and recomputed on each CanExecuteChanged. A null command gives a
        /// button that stays disabled and has no click handler. The command always runs with a null
        /// parameter.
        /// </summary>
        public static Button Create(string caption, ICommand command)
        {
            var button = new Button { Text = caption, AutoSize = true, Enabled = command != null && command.CanExecute(null) };
            if (command != null)
            {
                button.Click += (sender, e) => command.Execute(null);
                command.CanExecuteChanged += (sender, e) => button.Enabled = command.CanExecute(null);
            }
            return button;
        }
    }

    /// <summary>Hosts the movement's task controls one below the other, with a button that adds an arrival task.</summary>
    public class TaskHostControl : UserControl, ITaskHostControl
    {
        /// <summary>
        /// Stacks task controls vertically without wrapping and scrolls when they overflow the
        /// host.
        /// </summary>
        private readonly FlowLayoutPanel m_Tasks = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true, WrapContents = false };
        private Button m_AddArrivalButton;

        public TaskHostControl()
        {
            Controls.Add(m_Tasks);
        }

        public void SetPresenter(ITaskHostControlPresenter presenter)
        {
            // The previous button is removed so that repeated calls leave one button, wired to the
            // latest presenter's command.
            if (m_AddArrivalButton != null) Controls.Remove(m_AddArrivalButton);
            m_AddArrivalButton = CommandButton.Create("Add arrival", presenter.AddArrivalTaskCommand);
            // Added after the fill panel, the bottom-docked button is laid out first and takes the
            // bottom strip; the panel fills what is left.
            m_AddArrivalButton.Dock = DockStyle.Bottom;
            Controls.Add(m_AddArrivalButton);
        }

        public void AddActionTask(object newActionControl)
        {
            // Objects that are not WinForms controls are ignored without an error.
            if (newActionControl is Control control) m_Tasks.Controls.Add(control);
        }

        public void HideAddArrivalButton()
        {
            // Does nothing before SetPresenter has created the button.
            if (m_AddArrivalButton != null) m_AddArrivalButton.Visible = false;
        }

        public void HostClosed()
        {
            // Removes the task controls from the panel; Controls.Clear does not dispose them.
            m_Tasks.Controls.Clear();
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks.CtcArrivalTask
{
    /// <summary>The arrival of a movement: its reference, status and type, and the arrival's actions.</summary>
    public class CtcArrivalSummaryTaskView : UserControl, ICtcArrivalSummaryTaskView
    {
        private readonly GroupBox m_Group = new GroupBox { Dock = DockStyle.Fill, Text = "Arrival" };
        private readonly Label m_Summary = new Label { Dock = DockStyle.Top, AutoSize = true };
        private readonly FlowLayoutPanel m_Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };

        public CtcArrivalSummaryTaskView()
        {
            m_Group.Controls.Add(m_Buttons);
            m_Group.Controls.Add(m_Summary);
            Controls.Add(m_Group);
        }

        public void SetPresenter(ICtcArrivalTaskPresenter presenter)
        {
            // The presenter's title replaces the default "Arrival" caption.
            m_Group.Text = presenter.Title;
            // Clearing first keeps a second SetPresenter call from doubling the buttons.
            m_Buttons.Controls.Clear();
            m_Buttons.Controls.Add(MovementTasks.CommandButton.Create("Open arrival", presenter.OpenArrivalCommand));
            m_Buttons.Controls.Add(MovementTasks.CommandButton.Create("View arrived declaration", presenter.ViewArrivedDeclarationCommand));
            m_Buttons.Controls.Add(MovementTasks.CommandButton.Create("Add unloading remarks", presenter.AddUnloadingRemarksTaskCommand));
        }

        public void SetBindingSource(CtcArrivalSummaryViewObject viewObject)
        {
            // Any PropertyChanged, whatever the property, rebuilds all three lines. For example, a
            // Status change redraws MRN, Status and Type together.
            void Show() => m_Summary.Text = $"MRN: {viewObject.MovementReferenceNumber}\nStatus: {viewObject.Status}\nType: {viewObject.Type}";
            viewObject.PropertyChanged += (sender, e) => Show();
            // Called once at once so the label shows the current values before any change arrives.
            Show();
        }

        public void HostClosed()
        {
            m_Buttons.Controls.Clear();
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks.CtcUnloadingRemarksTask
{
    /// <summary>The unloading remarks of a movement: reference, status, completion and date, and the action to open them.</summary>
    public class CtcUnloadingRemarksSummaryTaskView : UserControl, ICtcUnloadingRemarksSummaryTaskView
    {
        private readonly GroupBox m_Group = new GroupBox { Dock = DockStyle.Fill, Text = "Unloading remarks" };
        private readonly Label m_Summary = new Label { Dock = DockStyle.Top, AutoSize = true };
        private readonly FlowLayoutPanel m_Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };

        public CtcUnloadingRemarksSummaryTaskView()
        {
            m_Group.Controls.Add(m_Buttons);
            m_Group.Controls.Add(m_Summary);
            Controls.Add(m_Group);
        }

        public void SetPresenter(ICtcUnloadingRemarksTaskPresenter presenter)
        {
            m_Group.Text = presenter.Title;
            m_Buttons.Controls.Clear();
            // Unlike the arrival view, this view offers a single action.
            m_Buttons.Controls.Add(MovementTasks.CommandButton.Create("Open unloading remarks", presenter.OpenUnloadingRemarksCommand));
        }

        public void SetBindingSource(CtcUnloadingRemarksSummaryViewObject viewObject)
        {
            // Builds four lines in the same way as the arrival summary, rebuilt whole on any
            // property change.
            void Show() => m_Summary.Text = $"MRN: {viewObject.MovementReferenceNumber}\nStatus: {viewObject.Status}\nUnloading complete: {viewObject.UnloadingComplete}\nUnloading date: {viewObject.UnloadingDate}";
            viewObject.PropertyChanged += (sender, e) => Show();
            Show();
        }

        public void HostClosed()
        {
            m_Buttons.Controls.Clear();
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementCreation
{
    /// <summary>The new transit movement dialog: trader reference, movement type and movement reference number, and Create.</summary>
    public class TransitMovementCreationView : UserControl, ITransitMovementCreationView
    {
        private readonly TextBox m_TraderReference = new TextBox { Dock = DockStyle.Top };
        private readonly ComboBox m_MovementType = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox m_MovementReferenceNumber = new TextBox { Dock = DockStyle.Top };
        private readonly ErrorProvider m_Errors = new ErrorProvider();
        private Button m_CreateButton;

        public TransitMovementCreationView()
        {
            // The items are enum member names, so SelectedItem is a string that the presenter can
            // parse back with Enum.Parse.
            m_MovementType.Items.AddRange(new object[] { CtcMovementType.Declaration.ToString(), CtcMovementType.Arrival.ToString() });
            // In WinForms, Top-docked controls added later are laid out first and sit higher.
            // Adding in reverse therefore shows the trader reference label and box at the top and
            // the movement reference number last.
            Controls.Add(m_MovementReferenceNumber);
            Controls.Add(new Label { Text = "Movement reference number", Dock = DockStyle.Top });
            Controls.Add(m_MovementType);
            Controls.Add(new Label { Text = "Movement type", Dock = DockStyle.Top });
            Controls.Add(m_TraderReference);
            Controls.Add(new Label { Text = "Trader reference", Dock = DockStyle.Top });
        }

        public ITransitMovementCreationPresenter Presenter
        {
            get => m_Presenter;
            // Setting Presenter rebuilds the Create button through SetPresenter; the presenter
            // sets this property in its constructor.
            set => SetPresenter(value);
        }
        private ITransitMovementCreationPresenter m_Presenter;

        public void SetPresenter(ITransitMovementCreationPresenter presenter)
        {
            m_Presenter = presenter;
            // Any previous Create button is removed so that only one stays, tied to the current
            // presenter's command.
            if (m_CreateButton != null) Controls.Remove(m_CreateButton);
            m_CreateButton = TransitMovementEditor.MovementTasks.CommandButton.Create("Create", presenter.CreateNewTransitMovementCommand);
            m_CreateButton.Dock = DockStyle.Bottom;
            Controls.Add(m_CreateButton);
        }

        public void SetupBindings(TransitMovementCreationViewObject bindingSource)
        {
            // Old bindings are cleared first because WinForms throws if the same control property
            // is bound twice.
            m_TraderReference.DataBindings.Clear();
            m_MovementType.DataBindings.Clear();
            m_MovementReferenceNumber.DataBindings.Clear();
            // OnPropertyChanged pushes each keystroke to the view object, so the presenter reads
            // current text when Create is clicked even if focus never leaves the box.
            m_TraderReference.DataBindings.Add("Text", bindingSource, nameof(bindingSource.TraderReference), false, DataSourceUpdateMode.OnPropertyChanged);
            // SelectedItem stays null, and the bound MovementType unset, until the user picks an
            // item.
            m_MovementType.DataBindings.Add("SelectedItem", bindingSource, nameof(bindingSource.MovementType), false, DataSourceUpdateMode.OnPropertyChanged);
            m_MovementReferenceNumber.DataBindings.Add("Text", bindingSource, nameof(bindingSource.MovementReferenceNumber), false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>A trader reference and a movement type are needed.</summary>
        public new bool Validate()
        {
            // An empty message clears the error icon, so each call both sets and clears marks.
            m_Errors.SetError(m_TraderReference, string.IsNullOrWhiteSpace(m_TraderReference.Text) ? "A trader reference is needed." : string.Empty);
            m_Errors.SetError(m_MovementType, m_MovementType.SelectedItem == null ? "A movement type is needed." : string.Empty);
            // A whitespace-only reference fails here, even though the presenter's IsNullOrEmpty
            // check would accept it. The movement reference number is not checked here; the
            // presenter requires it for arrivals.
            return !string.IsNullOrWhiteSpace(m_TraderReference.Text) && m_MovementType.SelectedItem != null;
        }

        public void HostClosed()
        {
            // Removing the bindings stops the controls from writing to or reading from the view
            // object after the dialog closes.
            m_TraderReference.DataBindings.Clear();
            m_MovementType.DataBindings.Clear();
            m_MovementReferenceNumber.DataBindings.Clear();
        }
    }
}
