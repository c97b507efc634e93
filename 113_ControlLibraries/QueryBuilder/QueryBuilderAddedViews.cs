// Written for the build: the query builder's views and presenters that the core client module (046 CoreModule) registers and
// that no file holds: the group's cancel line, the between-dates, no-input and boolean inputs, and the query host view. Written
// from IQueryLineCancelPresenter/View, IQueryInputPresenter/View and IQueryHostView, after SingleDateInputPresenter/View.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    /// <summary>
    /// RemoveGroup hands removal straight to the parent group; the presenter keeps no state beyond
    /// its view and parent.
    /// </summary>
    public class QueryLineCancelPresenter : IQueryLineCancelPresenter
    {
        public QueryLineCancelPresenter(IQueryLineCancelView view)
        {
            QueryLineCancelView = view;
        }

        public Control View { get { return (Control)QueryLineCancelView; } }
        public IQueryLineCancelView QueryLineCancelView { get; private set; }
        public IQueryGroupPresenter ParentPresenter { get; private set; }

        public void SetParentPresenter(IQueryGroupPresenter presenter)
        {
            ParentPresenter = presenter;
            // The view is given its presenter only here, so SetParentPresenter must run before the
            // remove button can act.
            QueryLineCancelView.SetPresenter(this);
        }

        public void RemoveGroup()
        {
            ParentPresenter.RemoveGroupLine();
        }

        public void TearDown()
        {
            QueryLineCancelView.TearDown();
        }

        public void ForceRefresh()
        {
            QueryLineCancelView.ForceRefresh();
        }
    }

    public class QueryLineCancelView : XtraUserControl, IQueryLineCancelView
    {
        private readonly SimpleButton m_RemoveButton = new SimpleButton { Text = "Remove group", Dock = DockStyle.Right };

        public QueryLineCancelView()
        {
            Height = 24;
            Controls.Add(m_RemoveButton);
            m_RemoveButton.Click += OnRemoveClicked;
        }

        public IQueryLineCancelPresenter Presenter { get; private set; }

        public void SetPresenter(IQueryLineCancelPresenter presenter)
        {
            Presenter = presenter;
        }

        public void TearDown()
        {
            // Detaching the click handler leaves the button on screen but inert after teardown.
            m_RemoveButton.Click -= OnRemoveClicked;
        }

        public void ForceRefresh()
        {
            Refresh();
        }

        private void OnRemoveClicked(object sender, EventArgs e)
        {
            Presenter.RemoveGroup();
        }
    }

    /// <summary>
    /// Shows the title on top and the builder view in the middle, with Search, Clear and the
    /// saved-search list below; the three user actions go to the presenter's commands.
    /// </summary>
    public class QueryHostView : XtraUserControl, IQueryHostView
    {
        private readonly LabelControl m_TitleLabel = new LabelControl { Dock = DockStyle.Top };
        private readonly PanelControl m_ControlPanel = new PanelControl { Dock = DockStyle.Fill };
        private readonly ComboBoxEdit m_Searches = new ComboBoxEdit { Dock = DockStyle.Bottom };
        private readonly SimpleButton m_SearchButton = new SimpleButton { Text = "Search", Dock = DockStyle.Bottom };
        private readonly SimpleButton m_ClearButton = new SimpleButton { Text = "Clear", Dock = DockStyle.Bottom };

        public QueryHostView()
        {
            Controls.Add(m_ControlPanel);
            Controls.Add(m_TitleLabel);
            Controls.Add(m_Searches);
            Controls.Add(m_ClearButton);
            // Bottom-docked controls are laid out last-added first, so Search sits at the very
            // bottom, Clear above it and the search list above Clear, while the panel added first
            // fills the rest.
            Controls.Add(m_SearchButton);
            m_SearchButton.Click += OnSearchClicked;
            m_ClearButton.Click += OnClearClicked;
            m_Searches.SelectedIndexChanged += OnSearchSelected;
        }

        public IQueryHostPresenter Presenter { get; set; }

        public string Title
        {
            get { return m_TitleLabel.Text; }
            set { m_TitleLabel.Text = value; }
        }

        public void SetControl(Control controlToDisplay)
        {
            // Replaces whatever control was shown before; the given control must not be null,
            // since its Dock is set directly.
            m_ControlPanel.Controls.Clear();
            controlToDisplay.Dock = DockStyle.Fill;
            m_ControlPanel.Controls.Add(controlToDisplay);
        }

        /// <summary>
        /// All three handlers are detached; the controls stay visible but no longer reach the
        /// presenter.
        /// </summary>
        public void UnbindButtons()
        {
            m_SearchButton.Click -= OnSearchClicked;
            m_ClearButton.Click -= OnClearClicked;
            m_Searches.SelectedIndexChanged -= OnSearchSelected;
        }

        public int GetControlWidth()
        {
            // Outer width of the panel, borders included.
            return m_ControlPanel.Width;
        }

        public void SetTitle(string title)
        {
            Title = title;
        }

        public void SetSearchList(IList<SearchCriteriaViewObject> searches)
        {
            m_Searches.Properties.Items.Clear();
            // The list is rebuilt from scratch, so an empty list leaves no items.
            foreach (var search in searches) m_Searches.Properties.Items.Add(search);
        }

        public void ForceRefresh()
        {
            Refresh();
        }

        public void ClearSerach()
        {
            // With index -1 nothing is selected, so any SelectedIndexChanged this raises reaches
            // OnSearchSelected with a null item and runs no command.
            m_Searches.SelectedIndex = -1;
        }

        public void ToggleSearchEnabled(bool enabled)
        {
            m_SearchButton.Enabled = enabled;
        }

        public void RemoveSearchButton()
        {
            // Only the button is taken out of the control tree; its click handler stays attached
            // until UnbindButtons.
            Controls.Remove(m_SearchButton);
        }

        private void OnSearchClicked(object sender, EventArgs e)
        {
            // With no Search command set, a click does nothing.
            if (Presenter.Search != null) Presenter.Search.Execute(null);
        }

        private void OnClearClicked(object sender, EventArgs e)
        {
            Presenter.ClearAll.Execute(null);
        }

        private void OnSearchSelected(object sender, EventArgs e)
        {
            // Items that are not SearchCriteriaViewObject, and the empty selection, run no
            // command; the selected object itself is the command argument.
            var selected = m_Searches.SelectedItem as SearchCriteriaViewObject;
            if (selected != null) Presenter.SearchCriteriaSelected.Execute(selected);
        }
    }
}

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input
{
    /// <summary>An input presenter over the view registered under the given name (as SingleDateInputPresenter).</summary>
    public abstract class NamedViewQueryInputPresenter : BaseQueryInputPresenter
    {
        private IQueryLinePresenter m_ParentPresenter;
        private readonly IQueryInputView m_InputControlView;

        /// <summary>
        /// The base constructor runs first, so UnityContainer is set when the view is resolved by
        /// name; the resolved view must also be a Control for View to work.
        /// </summary>
        protected NamedViewQueryInputPresenter(IUnityContainer unityContainer, string viewName)
            : base(unityContainer)
        {
            m_InputControlView = UnityContainer.Resolve<IQueryInputView>(viewName);
        }

        public override IQueryLinePresenter ParentPresenter { get { return m_ParentPresenter; } }
        public override Control View { get { return (Control)InputControlView; } }
        public override IQueryInputView InputControlView { get { return m_InputControlView; } }

        public override void SetParentPresenter(IQueryLinePresenter parentPresenter)
        {
            m_ParentPresenter = parentPresenter;
            InputControlView.SetPresenter(this);
            // The view's ValueExists(bool) goes to the base's RaiseValueExists, which stores the
            // flag in IsComplete and re-raises ValueExists with this presenter.
            InputControlView.ValueExists += RaiseValueExists;
        }

        public override IEnumerable<object> GetInputValues()
        {
            return InputControlView.GetInputValues();
        }

        public override void SetInputValues(IEnumerable<object> matchArguments)
        {
            InputControlView.SetInputValues(matchArguments);
        }

        public override void TearDown()
        {
            // Teardown runs in reverse of setup: unhook, tear down the view, then let the base
            // tear down any formatter.
            InputControlView.ValueExists -= RaiseValueExists;
            InputControlView.TearDown();
            base.TearDown();
        }
    }

    /// <summary>
    /// Each of these subclasses differs only in the registration name of the view it resolves.
    /// </summary>
    public class BetweenDatesInputPresenter : NamedViewQueryInputPresenter
    {
        public BetweenDatesInputPresenter(IUnityContainer unityContainer) : base(unityContainer, "inputView:\\doubleDate") { }
    }

    public class NoInputPresenter : NamedViewQueryInputPresenter
    {
        public NoInputPresenter(IUnityContainer unityContainer) : base(unityContainer, "inputView:\\noInput") { }
    }

    public class BooleanInputPresenter : NamedViewQueryInputPresenter
    {
        public BooleanInputPresenter(IUnityContainer unityContainer) : base(unityContainer, "inputView:\\boolean") { }
    }

    /// <summary>
    /// Two date editors whose values form a from/to pair; a value exists only when both are filled.
    /// </summary>
    public class BetweenDatesInputView : XtraUserControl, IQueryInputView
    {
        private readonly DateEdit m_From = new DateEdit { Dock = DockStyle.Left, Width = 110 };
        private readonly DateEdit m_To = new DateEdit { Dock = DockStyle.Fill };

        public BetweenDatesInputView()
        {
            Height = 20;
            Controls.Add(m_To);
            // m_To fills and is added first, so the 110-pixel m_From docks left and m_To takes the
            // remaining width.
            Controls.Add(m_From);
            m_From.DateTimeChanged += OnDateTimeChanged;
            m_To.DateTimeChanged += OnDateTimeChanged;
        }

        public IQueryInputPresenter Presenter { get; private set; }

        public event Action<bool> ValueExists;

        public void SetPresenter(IQueryInputPresenter presenter)
        {
            Presenter = presenter;
        }

        public IEnumerable<object> GetInputValues()
        {
            // From is always yielded before To; SetInputValues reads them back in that same order.
            yield return m_From.EditValue;
            yield return m_To.EditValue;
        }

        public void SetInputValues(IEnumerable<object> matchArgument)
        {
            // Expects at least two values, both DateTime, with index 0 going to From and index 1
            // to To; fewer values or other types make the indexing or casts throw.
            var values = matchArgument.ToList();
            m_From.EditValue = (DateTime)values[0];
            m_To.EditValue = (DateTime)values[1];
        }

        public void TearDown()
        {
            m_From.DateTimeChanged -= OnDateTimeChanged;
            m_To.DateTimeChanged -= OnDateTimeChanged;
        }

        private void OnDateTimeChanged(object sender, EventArgs e)
        {
            // Either editor changing re-checks both: picking only From reports false, and filling
            // To afterwards reports true.
            ValueExists?.Invoke(m_From.EditValue != null && m_To.EditValue != null);
        }
    }

    /// <summary>
    /// A single check box; unchecked is a valid value too, so this input always counts as having
    /// one.
    /// </summary>
    public class BooleanInputView : XtraUserControl, IQueryInputView
    {
        private readonly CheckEdit m_Value = new CheckEdit { Dock = DockStyle.Fill };

        public BooleanInputView()
        {
            Height = 20;
            Controls.Add(m_Value);
            m_Value.CheckedChanged += OnCheckedChanged;
        }

        public IQueryInputPresenter Presenter { get; private set; }

        public event Action<bool> ValueExists;

        public void SetPresenter(IQueryInputPresenter presenter)
        {
            Presenter = presenter;
            // Reports a value at once, because a check box is never empty.
            ValueExists?.Invoke(true);
        }

        public IEnumerable<object> GetInputValues()
        {
            // Yields exactly one bool, which SetInputValues reads back with First.
            yield return m_Value.Checked;
        }

        public void SetInputValues(IEnumerable<object> matchArgument)
        {
            // The first argument must be a bool; an empty sequence or another type throws.
            m_Value.Checked = (bool)matchArgument.First();
        }

        public void TearDown()
        {
            m_Value.CheckedChanged -= OnCheckedChanged;
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            // Toggling never removes the value, so every change reports true.
            ValueExists?.Invoke(true);
        }
    }
}
