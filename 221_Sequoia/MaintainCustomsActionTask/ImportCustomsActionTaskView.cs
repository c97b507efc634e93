/*
 * A task panel for a job's import customs actions, with a Declaration drop-down, a Removal
 * drop-down and a Remove Task context menu. Assigning Presenter binds each button and menu item to
 * a presenter command, each given the presenter's JobHeader as its parameter. Presenter must be
 * set before the panel is closed, because the close handler calls through it.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Job.Properties;
using DevExpress.XtraBars;

using Resources = CYRETIX.Sequoia.Client.Job.Properties.Resources;

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask
{
    public partial class ImportCustomsActionTaskView : JobTaskViewBase, IImportCustomsActionTaskView
    {
        #region Private Members

        /// <summary>
        /// Null until the Presenter setter runs.
        /// </summary>
        private IImportCustomsActionPresenter m_Presenter;

        #endregion

        #region Constructors

        public ImportCustomsActionTaskView()
        {
            InitializeComponent();

            IsComplete = false;
            Name = "jobTask://imports.air.customsAction";
            Title = Resources.AirImportCustomsActionTaskCaption;
        }

        #endregion

        #region Public Properties

        public IImportCustomsActionPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // The command bindings are made inside this setter, so the value assigned must not
                // be null.
                OnPresenterSet();
            }
        }
        /// <summary>
        /// Gets or sets the 'Name' property of the View.
        /// </summary>
        string IImportCustomsActionTaskView.Name
        {
            get { return Name; }
            set { Name = value; }
        }

        #endregion
        #region Private Methods

        private void OnPresenterSet()
        {
            // NewDeclarationCommand is bound both to the drop-down's own click and to its
            // "Declaration..." menu item, so both run the same command.
            SimpleButtonClickCommandBinder.Bind(
                 Presenter.NewDeclarationCommand, btnNewDeclarationDropDown,
                 p => Presenter.JobHeader);

            BarItemClickedCommandBinder.Bind(
                Presenter.NewDeclarationCommand, btnNewDeclaraction,
                p => Presenter.JobHeader);

            BarItemClickedCommandBinder.Bind(
                Presenter.LinkToExistingDeclarationCommand, btnLinkToExisting,
                p => Presenter.JobHeader);

            BarItemClickedCommandBinder.Bind(
                Presenter.InterAirportRemovalCommand, btnInterAirportRemoval,
                p => Presenter.JobHeader);
            
            BarItemClickedCommandBinder.Bind(
                Presenter.TranshipmentRemovalCommand, btnTranshipmentRemoval,
                p => Presenter.JobHeader);

            BarItemClickedCommandBinder.Bind(
                Presenter.RemoveTaskCommand, btnRemoveTask,
                p => Presenter.JobHeader);
        }

        private void OnBtnRemovalDropDownClick(object sender, EventArgs e)
        {
            // The Removal button's own click only opens its menu; the removal commands run from
            // the menu items.
            btnRemovalDropDown.ShowDropDown();
        }

        void OnCloseButtonClicked(object sender, EventArgs e)
        {
            // Closing the panel runs the same command as the Remove Task context menu item.
            Presenter.RemoveTaskCommand.Execute(Presenter.JobHeader);
        }

        void NewDeclarationDropDownClick(object sender, EventArgs e)
        {
            // Moves focus to the containing control after the Declaration button is clicked.
            Parent.Select();
        }

        #endregion

        #region Public Methods
        public void ShowRemovalButton(bool show)
        {
            // Only the Removal drop-down is affected; the Declaration drop-down stays visible.
            btnRemovalDropDown.Visible = show;
        }
        #endregion
    }
}
