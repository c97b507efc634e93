// Written for the build: the ocean carrier editor view that the static data module (StaticDataModule) registers for
// IOceanCarrierEditorView under OceanCarrierEditorPresenter (no view of it came with the first commit). In the style of the other static
// data editors (ShedEditorView): a toolbar with the presenter's New/Save/Delete commands and one text box per text column of
// OceanCarrier, bound to the presenter's BindingSource through a ControlBindingManager; the code (natural key) is locked once saved.
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraBars;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Core.OceanCarrierEditor
{
    public class OceanCarrierEditorView : UserControl, IOceanCarrierEditorView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider
    {
        /// <summary>
        /// One labelled text box is built per entry, in this order, each bound to the OceanCarrier
        /// property of the same name. The "Code" box is also kept for DisableNaturalKeyFields.
        /// </summary>
        private static readonly string[] BoundProperties =
            { "Code", "Name", "Street1", "Street2", "Street3", "City", "State", "PostCode", "ContactNumber", "FaxNumber", "Email", "Website" };

        private readonly ControlBindingManager m_BindingManager = new ControlBindingManager();
        private readonly BarManager m_BarManager = new BarManager();
        private readonly BarButtonItem m_NewButton;
        private readonly BarButtonItem m_SaveButton;
        private readonly BarButtonItem m_DeleteButton;
        private readonly TextBox m_CodeTextBox;

        public OceanCarrierEditorView()
        {
            // The bar manager is attached to this control first. Its setup is wrapped in BeginInit
            // and EndInit, so the toolbar and its three items are applied together.
            m_BarManager.Form = this;
            m_BarManager.BeginInit();
            var toolbar = new Bar(m_BarManager, "OceanCarrierEditorMenu") { DockStyle = BarDockStyle.Standalone };
            var toolbarDockControl = new StandaloneBarDockControl { Dock = DockStyle.Top, Height = 26 };
            m_BarManager.DockControls.Add(toolbarDockControl);
            toolbar.StandaloneBarDockControl = toolbarDockControl;
            m_NewButton = new BarButtonItem(m_BarManager, "New");
            m_SaveButton = new BarButtonItem(m_BarManager, "Save");
            m_DeleteButton = new BarButtonItem(m_BarManager, "Delete");
            toolbar.ItemLinks.Add(m_NewButton);
            toolbar.ItemLinks.Add(m_SaveButton);
            toolbar.ItemLinks.Add(m_DeleteButton);
            m_BarManager.EndInit();

            // With two columns, each label lands in the first and its text box in the second, so
            // the twelve properties give twelve rows.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            foreach (var property in BoundProperties)
            {
                // The boxes are named "txt" plus the property, for example "txtCode".
                var textBox = new TextBox { Name = "txt" + property, Dock = DockStyle.Fill };
                layout.Controls.Add(new Label { Text = property, AutoSize = true });
                layout.Controls.Add(textBox);
                m_BindingManager.Descriptors.Add(new ControlBindingDescriptor(textBox, typeof(OceanCarrier), property));
                if (property == "Code")
                {
                    m_CodeTextBox = textBox;
                }
            }

            // The fill layout is added before the top-docked toolbar control, so the toolbar docks
            // first and the fields take the space below it.
            Controls.Add(layout);
            Controls.Add(toolbarDockControl);
        }

        protected IOceanCarrierEditorPresenter Presenter { get; private set; }

        public void SetBindingSource(BindingSource source)
        {
            // The manager holds the descriptors built in the constructor for every text box; it
            // receives the presenter's source here.
            m_BindingManager.BindingSource = source;
        }

        /// <summary>
        /// Both HostClosing and HostClosed forward to the presenter, so this must be called before
        /// the host closes the view.
        /// </summary>
        public void SetPresenter(IOceanCarrierEditorPresenter presenter)
        {
            Presenter = presenter;
            BarItemClickedCommandBinder.Bind(presenter.NewCommand, m_NewButton);
            BarItemClickedCommandBinder.Bind(presenter.SaveCommand, m_SaveButton);
            BarItemClickedCommandBinder.Bind(presenter.DeleteCommand, m_DeleteButton);
        }

        public void DisableNaturalKeyFields()
        {
            // Only the code box is locked; the other fields stay editable.
            m_CodeTextBox.ReadOnly = true;
        }

        public void HostClosing(ref bool cancel)
        {
            // The presenter can stop the close by setting cancel to true.
            Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            // The buttons are unbound before the presenter is told, so no toolbar click reaches
            // its commands after closing.
            BarItemClickedCommandBinder.Unbind(m_NewButton);
            BarItemClickedCommandBinder.Unbind(m_SaveButton);
            BarItemClickedCommandBinder.Unbind(m_DeleteButton);
            Presenter.HostClosed();
        }

        public IViewInfo GetViewInfo()
        {
            // Returns the caption, a requested size of 547 by 420 pixels and the view type name as
            // keyed entries.
            return new ViewInfo
                       {
                           {"info://caption", "Ocean Carrier"},
                           {"info://requestedSize", new Size(547, 420)},
                           {"info://viewTypeName", "OceanCarrierEditor"},
                       };
        }
    }
}
