// Written for the build: the views that TransportationModule registers and that no file held (their designer files are
// not in the source). Each is the plainest working form of the view its presenter drives: a tool strip with the
// presenter's commands and, for the editors, one labelled text box per simple property of the object bound, bound to it
// (TransportationDataView below); the list and selection views host the grid their presenter hands them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Transportation.AirWaybillStock;
using CYRETIX.Sequoia.Client.Transportation.AirWaybillText;
using CYRETIX.Sequoia.Client.Transportation.BarCodeLabel;
using CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabel;
using CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote;
using CYRETIX.Sequoia.Client.Transportation.DriverEditor;
using CYRETIX.Sequoia.Client.Transportation.VehicleRegistration;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Transportation
{
    /// <summary>The base of the transportation module's plain views: a tool strip of command buttons above a body panel.</summary>
    public class TransportationDataView : BaseAsynchronousDataView, ISequoiaView, ISynchronizeInvoke
    {
        /// <summary>
        /// Caption, view type name and size are fixed per view at construction and only read back
        /// by GetViewInfo.
        /// </summary>
        private readonly string m_Caption;
        private readonly string m_ViewTypeName;
        private readonly Size m_Size;

        /// <summary>
        /// Each concrete view passes its own caption, view type name and size. The body is a
        /// two-column table whose first column sizes to its labels and whose second takes the
        /// remaining width, with AutoScroll so a long form scrolls instead of being cut off.
        /// </summary>
        protected TransportationDataView(IUnityContainer unityContainer, string caption, string viewTypeName, Size size)
            : base(unityContainer)
        {
            m_Caption = caption;
            m_ViewTypeName = viewTypeName;
            m_Size = size;

            Body = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            Body.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            Body.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            ToolStrip = new ToolStrip { Dock = DockStyle.Top };
            // Adding the body before the tool strip leaves the tool strip behind it in z-order.
            // WinForms docks from the back, so the tool strip claims the top edge first and the
            // Fill body gets only the space below it.
            Controls.Add(Body);
            Controls.Add(ToolStrip);
        }

        protected TableLayoutPanel Body { get; private set; }

        protected ToolStrip ToolStrip { get; private set; }

        /// <summary>
        /// Null until BindFields first runs, and replaced by each later call. The label views
        /// compare its DataSource with the presenter's view object to tell whether they are already
        /// bound.
        /// </summary>
        protected BindingSource BindingSource { get; private set; }

        /// <summary>Adds a button that executes the command (and is enabled while the command can execute).</summary>
        protected void AddCommandButton(string caption, ICommand command)
        {
            // A null command adds no button, so a view can pass every command its presenter has.
            if (command == null)
                return;

            // The button takes its enabled state when it is created, and the CanExecuteChanged
            // handler keeps it in step afterwards. Every call passes null as the command
            // parameter.
            var button = new ToolStripButton(caption) { Enabled = command.CanExecute(null) };
            // CanExecute is checked again on click, because the command's state can change between
            // notifications.
            button.Click += (s, e) => { if (command.CanExecute(null)) command.Execute(null); };
            command.CanExecuteChanged += (s, e) => button.Enabled = command.CanExecute(null);
            ToolStrip.Items.Add(button);
        }

        /// <summary>Shows one labelled text box per readable and writable simple property of the object, bound to it.</summary>
        protected void BindFields(object dataSource)
        {
            // Clearing the rows and disposing the old binding source lets a second call replace
            // the form instead of appending a second set of fields.
            Body.Controls.Clear();
            Body.RowStyles.Clear();
            if (BindingSource != null)
                BindingSource.Dispose();
            BindingSource = new BindingSource { DataSource = dataSource };

            // TypeDescriptor reads the properties of the instance, not just of its type. A
            // property is kept only if it is writable and its type passes IsSimple. For a
            // VehicleRegistrationViewObject this gives rows for Registration, Description,
            // IsValid, IsValidated and IsDirty: bool is primitive and bool? unwraps to it, while
            // ValidationErrors is a list and is skipped.
            var properties = TypeDescriptor.GetProperties(dataSource).Cast<PropertyDescriptor>()
                .Where(p => !p.IsReadOnly && IsSimple(p.PropertyType))
                .ToList();

            // One table row per kept property. An object with none leaves an empty body.
            Body.RowCount = properties.Count;
            for (var row = 0; row < properties.Count; row++)
            {
                var property = properties[row];
                Body.Controls.Add(new Label { Text = property.DisplayName, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
                // The text box is named after its property, for example txtRegistration for
                // Registration.
                var textBox = new TextBox { Name = "txt" + property.Name, Dock = DockStyle.Fill };
                // Formatting is enabled so the binding converts between text and numbers, dates
                // and the like. OnPropertyChanged pushes every keystroke into the object, so
                // typing in a VehicleRegistrationViewObject field runs its setter at once and
                // marks it dirty.
                textBox.DataBindings.Add("Text", BindingSource, property.Name, true, DataSourceUpdateMode.OnPropertyChanged);
                Body.Controls.Add(textBox, 1, row);
            }
        }

        /// <summary>Whether every bound field holds a value its property takes.</summary>
        public bool Validate()
        {
            // Returns false as soon as any child control's Validating handler cancels.
            return ValidateChildren();
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", m_Caption);
            viewInfo.Add("info://requestedSize", m_Size);
            viewInfo.Add("info://minimumSize", m_Size);
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", m_ViewTypeName);
            return viewInfo;
        }

        /// <summary>
        /// Replaces whatever the body holds, form fields included, with one control that spans both
        /// columns of the first cell. A null control leaves the body empty.
        /// </summary>
        protected void HostView(Control control)
        {
            Body.Controls.Clear();
            if (control == null)
                return;
            control.Dock = DockStyle.Fill;
            Body.Controls.Add(control, 0, 0);
            Body.SetColumnSpan(control, 2);
        }

        private static bool IsSimple(Type type)
        {
            // Nullable types are judged by their underlying type, so int? passes as int.
            type = Nullable.GetUnderlyingType(type) ?? type;
            // Primitives cover bool, char and the integer and floating types. String, decimal and
            // DateTime are added by name because they are not primitive. Enums, Guid, TimeSpan and
            // entity references fail and get no field.
            return type == typeof(string) || type.IsPrimitive || type == typeof(decimal) || type == typeof(DateTime);
        }
    }

    /// <summary>A menu adapter that adds its items to a tool strip (for the air waybill stock list's toolbar).</summary>
    public class ToolStripMenuAdapter : IMenuAdapter
    {
        /// <summary>
        /// The item collection of either the tool strip or a drop-down button, depending on how
        /// this adapter was made.
        /// </summary>
        private readonly ToolStripItemCollection m_Items;

        public ToolStripMenuAdapter(ToolStripItemCollection items)
        {
            m_Items = items;
        }

        public void AddMenuItem(string caption, Image image, EventHandler clickAction)
        {
            m_Items.Add(new ToolStripButton(caption, image, clickAction));
        }

        public IMenuAdapter AddSubMenu(string caption, Image icon)
        {
            var subMenu = new ToolStripDropDownButton(caption, icon);
            m_Items.Add(subMenu);
            // Returns a new adapter over the drop-down's own items, so sub-menus nest to any
            // depth.
            return new ToolStripMenuAdapter(subMenu.DropDownItems);
        }
    }
}

namespace CYRETIX.Sequoia.Client.Transportation.VehicleRegistration
{
    /// <summary>
    /// Vehicle registration editor: the presenter calls SetBindingSource to show the registration's
    /// fields.
    /// </summary>
    public class VehicleRegistrationView : TransportationDataView, IVehicleRegistrationView
    {
        private IVehicleRegistrationPresenter m_Presenter;

        public VehicleRegistrationView(IUnityContainer unityContainer)
            : base(unityContainer, "Vehicle", "view://vehicleRegistrationEditor", new Size(420, 160))
        {
        }

        /// <summary>
        /// The presenter is kept for the host-closing callbacks, and its Save and Delete commands
        /// become tool strip buttons.
        /// </summary>
        public void SetPresenter(IVehicleRegistrationPresenter presenter)
        {
            m_Presenter = presenter;
            AddCommandButton("Save and Close", presenter.SaveCommand);
            AddCommandButton("Delete", presenter.DeleteCommand);
        }

        public void SetBindingSource(object dataSource)
        {
            BindFields(dataSource);
        }

        /// <summary>
        /// The presenter may set cancel to keep the window open, for example while there are
        /// unsaved changes. Before SetPresenter this does nothing.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_Presenter != null)
                m_Presenter.HostClosing(ref cancel);
        }

        /// <summary>
        /// The presenter reference is dropped after forwarding, so any later host callback does
        /// nothing.
        /// </summary>
        public void HostClosed()
        {
            if (m_Presenter != null)
                m_Presenter.HostClosed();
            m_Presenter = null;
        }
    }
}

namespace CYRETIX.Sequoia.Client.Transportation.DriverEditor
{
    /// <summary>
    /// Driver editor: same life cycle as the vehicle view, in a larger window.
    /// </summary>
    public class DriverDetailsView : TransportationDataView, IDriverDetailsView
    {
        private IDriverEditorPresenter m_Presenter;

        public DriverDetailsView(IUnityContainer unityContainer)
            : base(unityContainer, "Driver", "view://driverDetailsEditor", new Size(480, 320))
        {
        }

        public void SetPresenter(IDriverEditorPresenter presenter)
        {
            m_Presenter = presenter;
            AddCommandButton("Save and Close", presenter.SaveCommand);
            AddCommandButton("Delete", presenter.DeleteCommand);
            // A third button for the presenter's AddImageCommand, with the same null and enabled
            // rules as the others.
            AddCommandButton("Add Photo", presenter.AddImageCommand);
        }

        public void SetBindingSource(object dataSource)
        {
            BindFields(dataSource);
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
            m_Presenter = null;
        }
    }
}

namespace CYRETIX.Sequoia.Client.Transportation.AirWaybillText
{
    /// <summary>
    /// Air waybill text editor: same save, delete and closing flow as the vehicle view.
    /// </summary>
    public class AirWaybillTextEditorView : TransportationDataView, IAirWaybillTextEditorView
    {
        private IAirWaybillTextEditorPresenter m_Presenter;

        public AirWaybillTextEditorView(IUnityContainer unityContainer)
            : base(unityContainer, "Air Waybill Text", "view://airWaybillTextEditor", new Size(480, 300))
        {
        }

        public void SetPresenter(IAirWaybillTextEditorPresenter presenter)
        {
            m_Presenter = presenter;
            AddCommandButton("Save and Close", presenter.SaveCommand);
            AddCommandButton("Delete", presenter.DeleteCommand);
        }

        public void SetBindingSource(object dataSource)
        {
            BindFields(dataSource);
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
            m_Presenter = null;
        }
    }
}

namespace CYRETIX.Sequoia.Client.Transportation.BarCodeLabel
{
    /// <summary>
    /// Unlike the editors above, this view has no binding method. Its fields appear only through
    /// the IsBusy override below.
    /// </summary>
    public class HouseBarCodeLabelView : TransportationDataView, IHouseBarCodeLabelView
    {
        private IHouseBarCodeLabelPresenter m_Presenter;

        public HouseBarCodeLabelView(IUnityContainer unityContainer)
            : base(unityContainer, "House Barcode Label", "view://houseBarCodeLabelEditor", new Size(480, 360))
        {
        }

        public void SetPresenter(IHouseBarCodeLabelPresenter presenter)
        {
            m_Presenter = presenter;
            AddCommandButton("Save and Close", presenter.SaveCommand);
            // PrintComand is the presenter's member name as it stands.
            AddCommandButton("Print", presenter.PrintComand);
            AddCommandButton("Delete", presenter.DeleteCommand);
        }

        /// <summary>Binds the fields to the presenter's view object once it has one (when the presenter ends the busy state after fetching the label).</summary>
        bool IBaseAsynchronousDataView.IsBusy
        {
            // This explicit implementation runs only when IsBusy is reached through
            // IBaseAsynchronousDataView; through the class type, the base property is used.
            get { return base.IsBusy; }
            set
            {
                // The base runs first, so the busy state is applied before any rebinding.
                base.IsBusy = value;
                // The form is rebuilt only when the busy state ends with a view object that is not
                // already bound. For example, a fetch that ends with a new object binds its
                // fields, while a later busy cycle that ends with the same object leaves the form
                // untouched.
                if (!value && m_Presenter != null && m_Presenter.ViewObject != null && (BindingSource == null || BindingSource.DataSource != m_Presenter.ViewObject))
                    BindFields(m_Presenter.ViewObject);
            }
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
            m_Presenter = null;
        }
    }
}

namespace CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabel
{
    /// <summary>
    /// Label view that only prints or closes, and binds its fields by the same IsBusy rule as the
    /// house barcode view.
    /// </summary>
    public class BillOfLadingLabelView : TransportationDataView, IBillOfLadingLabelView
    {
        private IBillOfLadingLabelPresenter m_Presenter;

        public BillOfLadingLabelView(IUnityContainer unityContainer)
            : base(unityContainer, "House Bill of Lading Label", "view://billOfLadingLabelEditor", new Size(480, 360))
        {
        }

        public void SetPresenter(IBillOfLadingLabelPresenter presenter)
        {
            m_Presenter = presenter;
            AddCommandButton("Print", presenter.PrintComand);
            AddCommandButton("Close", presenter.CloseCommand);
        }

        /// <summary>Binds the fields to the presenter's view object once it has one (when the presenter ends the busy state after fetching the label).</summary>
        bool IBaseAsynchronousDataView.IsBusy
        {
            get { return base.IsBusy; }
            set
            {
                base.IsBusy = value;
                if (!value && m_Presenter != null && m_Presenter.ViewObject != null && (BindingSource == null || BindingSource.DataSource != m_Presenter.ViewObject))
                    BindFields(m_Presenter.ViewObject);
            }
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
            m_Presenter = null;
        }
    }
}

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public class CollectionDeliveryNoteSelectionView : TransportationDataView, ICollectionDeliveryNoteSelectionView
    {
        private ICollectionDeliveryNoteSelectionPresenter m_Presenter;
        private string m_Caption;
        private Control m_Grid;

        public CollectionDeliveryNoteSelectionView(IUnityContainer unityContainer)
            : base(unityContainer, "Collection / Delivery Notes", "view://collectionDeliveryNoteSelection", new Size(640, 400))
        {
        }

        public void SetPresenter(ICollectionDeliveryNoteSelectionPresenter presenter)
        {
            m_Presenter = presenter;
            AddCommandButton("New", presenter.CreateNewCommand);
            AddCommandButton("Open", presenter.OpenCommand);
            AddCommandButton("Delete", presenter.DeleteCommand);
        }

        public void SetDataSource(object viewObject)
        {
            BindFields(viewObject);
        }

        /// <summary>
        /// A previous grid is removed first. An argument that is not a Control leaves no grid, and
        /// the body keeps whatever layout it had.
        /// </summary>
        public void SetGrid(object controlToHost)
        {
            if (m_Grid != null)
                Controls.Remove(m_Grid);
            m_Grid = controlToHost as Control;
            if (m_Grid == null)
                return;
            // With a grid present, the body docks to the top and shrinks to its rows, so the
            // fields sit above the grid.
            Body.Dock = DockStyle.Top;
            Body.AutoSize = true;
            Body.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_Grid.Dock = DockStyle.Fill;
            Controls.Add(m_Grid);
            // Moving the grid to the body's index pushes the body one place back. The order
            // becomes grid, body, tool strip, so docking places the tool strip, then the body
            // below it, and the grid fills the rest.
            Controls.SetChildIndex(m_Grid, Controls.GetChildIndex(Body));
        }

        public void SetDialogTitleText(string caption, string description)
        {
            m_Caption = caption;
            // An empty or null description gives just the caption. Otherwise the two are joined,
            // so "Notes" and "Job 1" give "Notes - Job 1".
            Text = string.IsNullOrEmpty(description) ? caption : caption + " - " + description;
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
            m_Presenter = null;
        }
    }
}

namespace CYRETIX.Sequoia.Client.Transportation.AirWaybillStock
{
    /// <summary>
    /// Air waybill stock batch editor: SetBinding shows the batch's fields, and its Carrier button
    /// runs the presenter's carrier lookup.
    /// </summary>
    public class AirWaybillStockBatchView : TransportationDataView, IAirWaybillStockBatchView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider
    {
        private IAirWaybillStockBatchPresenter m_Presenter;

        public AirWaybillStockBatchView(IUnityContainer unityContainer)
            : base(unityContainer, "Air Waybill Stock", "view://airWaybillStockBatch", new Size(480, 300))
        {
        }

        public void SetPresenter(IAirWaybillStockBatchPresenter presenter)
        {
            m_Presenter = presenter;
            AddCommandButton("Save and Close", presenter.SaveCommand);
            AddCommandButton("Carrier", presenter.LookupCarrierCommand);
        }

        public void SetBinding(AirWaybillStockBatchViewObject viewObject)
        {
            BindFields(viewObject);
        }

        public void UnbindEvents()
        {
            // Nulling the data source detaches the text boxes from the view object, so later edits
            // no longer reach it. Before the first SetBinding this does nothing.
            if (BindingSource != null)
                BindingSource.DataSource = null;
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
            m_Presenter = null;
        }
    }

    /// <summary>
    /// List view for air waybill stock of any entity type: it hosts the presenter's grid and
    /// carries the presenter's toolbar.
    /// </summary>
    public class AirWaybillStockListView<TSequoiaEntity> : TransportationDataView, IAirWaybillStockListView<TSequoiaEntity>, INotifyWindowClosed, IViewInfoProvider
        where TSequoiaEntity : ISequoiaEntity
    {
        private IAirWaybillStockListPresenter<TSequoiaEntity> m_Presenter;

        public AirWaybillStockListView(IUnityContainer unityContainer)
            : base(unityContainer, "Air Waybill Stock", "view://airWaybillStockList", new Size(640, 400))
        {
            // The adapter writes straight into the tool strip, so menu items the presenter adds
            // sit beside the command buttons.
            ToolbarAdapter = new ToolStripMenuAdapter(ToolStrip.Items);
        }

        /// <summary>
        /// Write-only: the presenter is held only so HostClosed can be forwarded.
        /// </summary>
        public IAirWaybillStockListPresenter<TSequoiaEntity> Presenter
        {
            set { m_Presenter = value; }
        }

        public IMenuAdapter ToolbarAdapter { get; private set; }

        public void SetTitle(string title, string description)
        {
            // The title is built the same way as the selection view's dialog title.
            Text = string.IsNullOrEmpty(description) ? title : title + " - " + description;
        }

        public void SetListView(Control gridView)
        {
            // The grid replaces the empty field table and fills the body.
            HostView(gridView);
        }

        public void AddToolbarButton(string caption, Image image, ICommand commandToExecute)
        {
            // Goes through AddCommandButton, so a null command adds nothing and the button follows
            // the command's CanExecute.
            AddCommandButton(caption, commandToExecute);
        }

        public void HostClosed()
        {
            if (m_Presenter != null)
                m_Presenter.HostClosed();
            m_Presenter = null;
        }
    }
}
