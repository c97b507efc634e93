/*
 * Hosts one content control beneath a toolbar whose Open button is bound to the presenter's
 * command. Assigning Presenter creates that binding. SetDisplayView replaces the content while
 * keeping the toolbar's dock controls in place.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms;
using CommandBinders = CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraBars;
using CYRETIX.Sequoia.Client.Erts.Properties;

namespace CYRETIX.Sequoia.Client.Erts.DeliverySummary
{
    public partial class DeliverySummaryView : UserControl, IDeliverySummaryView
    {
        private IDeliverySummaryPresenter m_Presenter;

        #region Presenter
        public IDeliverySummaryPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                // The value must not be null, because OnPresenterSet reads its members straight
                // away.
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        #endregion Presenter

        #region Constructor
        public DeliverySummaryView()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Public Methods
        public void SetDisplayView(Control control)
        {
            SuspendLayout();
            // Walks backwards so that each removal cannot shift the indices still to be visited.
            // BarDockControl instances stay because the bar manager docks the toolbar into them.
            for (int i = Controls.Count; i > 0; i--)
            {
                if (!(Controls[i - 1] is BarDockControl))
                {
                    Controls.Remove(Controls[i - 1]);
                }
            }
            Controls.Add(control);
            control.Dock = DockStyle.Fill;
            ResumeLayout(true);
        }
        #endregion Public Methods

        #region Private Methods
        private void OnPresenterSet()
        {
            // The lambda reads Presenter.DisplayRecords whenever the binder invokes it, not once
            // when the binding is made.
            CommandBinders.BarItemClickedCommandBinder.Bind(Presenter.OpenDeliveryCommand, btnOpen,
                b => Presenter.DisplayRecords);
        }
        #endregion Private Methods
    }
}
