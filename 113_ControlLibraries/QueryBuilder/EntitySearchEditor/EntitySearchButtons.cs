namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.EntitySearchEditor
{
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

    /// <summary>
    /// A view for placement of buttons used to manage an entity search.
    /// </summary>
    public partial class EntitySearchButtons : UserControl, IEntitySearchButtons
    {
        #region Fields

        private IEntitySearchHostPresenter m_Presenter;

        #endregion

        #region Constructors

        public EntitySearchButtons()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public IEntitySearchHostPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        #endregion

        #region Methods
        #region IEntitySearchButtons Implementation

        /// <summary>
        /// Toggles the enabled state on the search button.
        /// </summary>
        /// <param name="enabled">Indicates that the search button is enabled or disabled.</param>
        public void ToggleSearchEnabled(bool enabled)
        {
            btnSearch.Enabled = enabled;
        }

        /// <summary>
        /// Fired by the host editor being closed.
        /// </summary>
        public void HostClosed()
        {
            SimpleButtonClickCommandBinder.Unbind(btnClearAll);
            SimpleButtonClickCommandBinder.Unbind(btnSearch);
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Called when the UI is property bound to the presenter. Used to bind to event commands on the presenter.
        /// </summary>
        private void OnPresenterSet()
        {
            SimpleButtonClickCommandBinder.Bind(Presenter.ClearAll, btnClearAll);
            SimpleButtonClickCommandBinder.Bind(Presenter.Search, btnSearch);
        }

        #endregion
        #endregion
    }
}
