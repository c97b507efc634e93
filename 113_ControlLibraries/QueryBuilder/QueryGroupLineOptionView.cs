/*
 * WinForms view for an option line: a centered operator lookup and an add-group button, both
 * hidden until the presenter shows them. The lookup is bound through a BindingSource to a list
 * that the presenter refills. Selections are forwarded to the presenter as IQueryListValue items,
 * and button clicks call the presenter's AddGroup. SetPresenter must run before these events fire,
 * and TearDown detaches them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    public partial class QueryGroupLineOptionView : XtraUserControl, IQueryGroupLineOptionView
    {
        #region Private Variables

        /// <summary>
        /// Fixed size applied in SetPresenter, which also makes it the minimum size.
        /// </summary>
        private const int GroupHeight = 38;
        private const int MinimumGroupWidth = 400;
        
        private readonly BindingSource m_GroupOperatorListBindingSource;

        /// <summary>
        /// Shared list behind the binding source; it is refilled in place, so the binding keeps
        /// pointing at the same object.
        /// </summary>
        private readonly List<IQueryListValue> m_GroupOperatorListDataSource;

        #endregion

        #region Public Properties

        public IQueryGroupLineOptionPresenter Presenter { get; private set; }

        #endregion

        #region Constructor

        public QueryGroupLineOptionView()
        {
            InitializeComponent();

            // Centers the lookup horizontally: with the designer width 400 and lookup width 64,
            // integer division gives Left = 200 - 32 = 168. Anchor None then keeps its position
            // proportional as the control resizes.
            lueGroupOperator.Left = Convert.ToInt32(Width / 2) - Convert.ToInt32(lueGroupOperator.Width / 2);
            lueGroupOperator.Anchor = AnchorStyles.None;
            
            // Starts with a single null entry, so the list is not empty before
            // SetGroupOperatorValues fills it.
            m_GroupOperatorListDataSource = new List<IQueryListValue> { null };

            m_GroupOperatorListBindingSource = new BindingSource
                                                   {
                                                       DataSource = m_GroupOperatorListDataSource
                                                   };

            lueGroupOperator.Properties.DataSource = m_GroupOperatorListBindingSource;
            lueGroupOperator.Properties.DisplayMember = "DisplayValue";

            lueGroupOperator.EditValueChanged += OnLueGroupOperatorEditValueChanged;
        }

        #endregion

        #region Public Methods

        public void SetPresenter(IQueryGroupLineOptionPresenter presenter)
        {
            Presenter = presenter;

            Size = new Size(MinimumGroupWidth, GroupHeight);

            MinimumSize = Size;
            BindControls(true);
        }

        #endregion

        #region Private Methods

        private void BindControls(bool bind)
        {
            if (bind)
            {
                btnAddGroup.Click += OnBtnAddGroupClick;
                return;
            }

            btnAddGroup.Click -= OnBtnAddGroupClick;
        }

        private void OnBtnAddGroupClick(object sender, EventArgs e)
        {
            Presenter.AddGroup();
        }

        #endregion

        #region Public Methods

        public void ShowAddGroup(bool show)
        {
            btnAddGroup.Visible = show;
        }

        /// <summary>
        /// Hiding clears the selection, which through EditValueChanged sets the presenter's
        /// operator to NotSet; showing selects the first entry.
        /// </summary>
        public void ShowOperatorOption(bool show)
        {
            lueGroupOperator.Visible = show;
            if (!show)
            {
                lueGroupOperator.EditValue = null;
                return;
            }
            lueGroupOperator.EditValue = m_GroupOperatorListDataSource[0];
        }

        public void SetGroupOperatorValues(IEnumerable<IQueryListValue> valuesToDisplay)
        {
            // The change handler is detached while the list is replaced and the first entry
            // selected, so loading values reports no selection to the presenter.
            SuspendLayout();
            lueGroupOperator.EditValueChanged -= OnLueGroupOperatorEditValueChanged;
            m_GroupOperatorListDataSource.Clear();
            m_GroupOperatorListDataSource.AddRange(valuesToDisplay);
            m_GroupOperatorListBindingSource.CurrencyManager.Position = 0;
            lueGroupOperator.EditValue = m_GroupOperatorListBindingSource[0];
            lueGroupOperator.EditValueChanged += OnLueGroupOperatorEditValueChanged;
            // Sizes the popup to fit the new display values.
            lueGroupOperator.Properties.PopupWidth = lueGroupOperator.Properties.BestFit();
            ResumeLayout();
        }

        /// <summary>
        /// Selects the entry whose ActualValue equals the operator, compared with object.Equals;
        /// with no match, the selection is left as it is. The change raises EditValueChanged, so
        /// the presenter is updated too.
        /// </summary>
        public void SetGroupOperator(QueryOperator groupOperator)
        {
            foreach (IQueryListValue value in m_GroupOperatorListDataSource)
            {
                if (value != null && Equals(value.ActualValue, groupOperator))
                {
                    lueGroupOperator.EditValue = value;
                }
            }
        }

        public void ForceRefresh()
        {
            Invalidate(true);
        }

        private void OnLueGroupOperatorEditValueChanged(object sender, EventArgs e)
        {
            // Forwards null when nothing is selected, which the presenter turns into NotSet.
            Presenter.GroupOperatorChanged(lueGroupOperator.EditValue as IQueryListValue);
        }

        /// <summary>
        /// Both handlers are detached before Presenter is cleared, so later events do not reach a
        /// null presenter.
        /// </summary>
        public void TearDown()
        {
            lueGroupOperator.EditValueChanged -= OnLueGroupOperatorEditValueChanged;
            BindControls(false);
            Presenter = null;
        }

        #endregion

        #region Auto Fit LookUpEdit Code

        /// <summary>
        /// Refits the popup each time it opens.
        /// </summary>
        private void OnLookupEditPopup(object sender, EventArgs e)
        {
            var lookupEdit = sender as LookUpEdit;
            if (lookupEdit == null)
            {
                return;
            }
            lookupEdit.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            lookupEdit.Properties.BestFit();
        }

        #endregion
    }
}
