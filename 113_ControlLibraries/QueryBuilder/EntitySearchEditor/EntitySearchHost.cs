// Written for the build: the entity search host (IEntitySearchHostPresenter/IEntitySearchHostView of
// EntitySearchContracts.cs), which the job module (221) and the export module (010) register and their unassigned inventory
// and job searches place above their result grids (177's find-entities dialog takes the same pair). It is QueryHostPresenter
// without saved searches: the query builder of the given repository, with the Clear/Search buttons of EntitySearchButtons.
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.EntitySearchEditor
{
    /// <summary>
    /// Owns the query builder presenter for its lifetime: SetupPresenter must run before the view
    /// is shown, and HostClosed ends it by detaching the refresh handler and tearing the builder
    /// down.
    /// </summary>
    public class EntitySearchHostPresenter : IEntitySearchHostPresenter
    {
        private const int ProposedHeightOfInnerQueryLine = 80;

        private readonly IQueryBuilderPresenter m_QueryBuilderPresenter;

        public EntitySearchHostPresenter(IEntitySearchHostView hostView, IQueryBuilderPresenter queryBuilderPresenter,
            IDelegateCommandFactory delegateCommandFactory)
        {
            HostView = hostView;
            m_QueryBuilderPresenter = queryBuilderPresenter;
            ClearAll = delegateCommandFactory.CreateDelegateCommand<object>(ClearAllCommandHandler);
            // The view needs its presenter before SetupPresenter calls SetControl, because
            // SetControl hands the presenter to the buttons only when it is already set.
            HostView.Presenter = this;
        }

        public ICommand ClearAll { get; private set; }

        /// <summary>Set by the search that hosts this editor; the Search button runs it.</summary>
        public ICommand Search { get; set; }

        public IEntitySearchHostView HostView { get; private set; }

        public void SetupPresenter(string repositoryName)
        {
            m_QueryBuilderPresenter.SetupPresenter(repositoryName, true, ProposedHeightOfInnerQueryLine);
            HostView.SetControl(m_QueryBuilderPresenter.QueryView);

            // Removing before adding keeps a single subscription if SetupPresenter runs again, so
            // one refresh request never triggers ForceRefresh twice.
            m_QueryBuilderPresenter.RefreshRequired -= OnQueryBuilderPresenterRefreshRequired;
            m_QueryBuilderPresenter.RefreshRequired += OnQueryBuilderPresenterRefreshRequired;
        }

        public ISequoiaQuery GetSequoiaQuery(string queryDefinitionName)
        {
            return m_QueryBuilderPresenter.GetUserDefinedQuery(queryDefinitionName);
        }

        public void ForceRefresh()
        {
            // The builder refreshes against the query panel's client width first; only then does
            // the view re-lay and repaint the panel.
            m_QueryBuilderPresenter.ForceRefresh(HostView.GetControlWidth());
            HostView.ForceRefresh();
        }

        public void ToggleSearchEnabled(bool enabled)
        {
            HostView.ToggleSearchEnabled(enabled);
        }

        public void HostClosed()
        {
            // Detaching before TearDown means a refresh request raised while the builder tears
            // down no longer reaches this presenter.
            m_QueryBuilderPresenter.RefreshRequired -= OnQueryBuilderPresenterRefreshRequired;
            m_QueryBuilderPresenter.TearDown();
            HostView.HostClosed();
        }

        private void OnQueryBuilderPresenterRefreshRequired(object sender, EventArgs e)
        {
            // Builder-raised refresh requests take the same path as an outside ForceRefresh call,
            // so the width is read fresh from the view each time.
            ForceRefresh();
        }

        private void ClearAllCommandHandler(object obj)
        {
            // The builder is emptied first, then refreshed so the emptied builder is re-laid at
            // the current width.
            m_QueryBuilderPresenter.ResetQueryBuilder();
            ForceRefresh();
        }
    }

    public class EntitySearchHostView : UserControl, IEntitySearchHostView
    {
        private readonly Panel m_QueryPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        private readonly EntitySearchButtons m_Buttons = new EntitySearchButtons { Dock = DockStyle.Right };
        private IEntitySearchHostPresenter m_Presenter;

        public EntitySearchHostView()
        {
            Controls.Add(m_QueryPanel);
            // The fill panel is added before the right-docked buttons because WinForms docks in
            // reverse z-order: the buttons take the right edge first and the panel gets what is
            // left.
            Controls.Add(m_Buttons);
        }

        /// <summary>The presenter; its Clear/Search commands are bound to the buttons when the search is set up.</summary>
        public IEntitySearchHostPresenter Presenter
        {
            get { return m_Presenter; }
            set { m_Presenter = value; }
        }

        public void SetControl(Control controlToDisplay)
        {
            // The buttons receive the presenter only once, on the first SetControl after the
            // presenter is set; later calls leave that binding as it is.
            if (m_Buttons.Presenter == null && m_Presenter != null)
            {
                m_Buttons.Presenter = m_Presenter;
            }

            // Any earlier builder view is removed; a null control leaves the panel empty.
            m_QueryPanel.Controls.Clear();
            if (controlToDisplay != null)
            {
                controlToDisplay.Dock = DockStyle.Fill;
                m_QueryPanel.Controls.Add(controlToDisplay);
            }
        }

        public int GetControlWidth()
        {
            // Client width excludes the panel's border and any vertical scroll bar that AutoScroll
            // adds.
            return m_QueryPanel.ClientSize.Width;
        }

        public void ToggleSearchEnabled(bool enabled)
        {
            m_Buttons.ToggleSearchEnabled(enabled);
        }

        public void ForceRefresh()
        {
            m_QueryPanel.PerformLayout();
            m_QueryPanel.Invalidate(true);
        }

        public void HostClosed()
        {
            // Buttons that were never bound, because no SetControl ran after the presenter was
            // set, get no HostClosed call.
            if (m_Buttons.Presenter != null)
            {
                m_Buttons.HostClosed();
            }
        }
    }
}
