/*
 * A user control that puts a toolbar of house, split and open buttons above a panel holding a list
 * view passed in from outside. Assigning Presenter binds each button's click to the matching
 * command on that presenter. The constructor wraps the toolbar in a menu adapter once the designer
 * code has built it.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Adapters;
using DevExpress.XtraEditors;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    public partial class ErtsSubordinatesControlView: XtraUserControl, IErtsSubordinateControlView
    {
        public Bar SubordinateEditorToolbar
        {
            get { return tbrSubordinateEditor; }
        }

        public IMenuAdapter ToolbarAdapter { get; private set; }

        private IErtsEditorListPresenter m_Presenter;
        public IErtsEditorListPresenter Presenter
        {
            get { return m_Presenter; }
            // The value must not be null, because OnPresenterSet reads its commands straight away.
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }


        public ErtsSubordinatesControlView()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because tbrSubordinateEditor is still null
            // before it.
            ToolbarAdapter = new XtraBarAdapter(tbrSubordinateEditor);
        }

        /// <summary>
        /// The panel is emptied first so it only ever holds the one given control; Controls.Clear
        /// removes earlier controls without disposing them.
        /// </summary>
        public void SetListView(Control control)
        {
            SuspendLayout();

            pnlSubordinates.Controls.Clear();
            pnlSubordinates.Controls.Add(control);
            control.Dock = DockStyle.Fill;

            ResumeLayout(false);
        }

        private void OnPresenterSet()
        {
            BindBarItemClickedToCommand(Presenter.NewHouseCommand, btnNewHouse);
            BindBarItemClickedToCommand(Presenter.DeleteHouseCommand, btnDeleteHouse);
            BindBarItemClickedToCommand(Presenter.NewSplitCommand, btnNewSplit);
            BindBarItemClickedToCommand(Presenter.DeleteSplitCommand, btnDeleteSplit);
            BindBarItemClickedToCommand(Presenter.CopyHouseCommand, btnCopyHouse);
            BindBarItemClickedToCommand(Presenter.OpenItemCommand, btnOpen);

        }

        /// <summary>
        /// A null command leaves its button unbound, so clicking it does nothing.
        /// </summary>
        private static void BindBarItemClickedToCommand(ICommand command, BarItem barItem)
        {
            if (command != null)
            {
                BarItemClickedCommandBinder.Bind(command, barItem); 
            }
        }

        /// <summary>
        /// Only the split and open buttons are hidden; the house buttons stay visible.
        /// </summary>
        public void HideUnsupportedPrearrivalButtons()
        {
            btnNewSplit.Visibility = BarItemVisibility.Never;
            btnDeleteSplit.Visibility = BarItemVisibility.Never;
            btnOpen.Visibility = BarItemVisibility.Never;
            
        }
    }
}
