/*
 * Presents the option line between two query groups. It offers an AND/OR choice for the join to
 * the next group and an add-group button, and forwards both actions to the parent builder
 * presenter. The builder sets its Guid links and calls SetParentPresenter before use, which binds
 * the view and loads the two operator values. The builder then toggles the controls through
 * ShowOperatorOption and ShowAddGroup.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    public class QueryGroupLineOptionPresenter : IQueryGroupLineOptionPresenter
    {
        #region Public Properties

        public QueryLineType TypeOfQueryLine
        {
            get { return QueryLineType.QueryGroupOption; }
        }

        public System.Windows.Forms.Control QueryLineView
        {
            get { return (System.Windows.Forms.Control)QueryGroupLineOptionView; }
        }

        public Guid PreviousLineGroupId { get; set; }

        public Guid LineGroupId { get; set; }

        public Guid NextLineGroupId { get; set; }

        public INonPublicQueryBuilderPresenter ParentPresenter { get; private set; }

        public IQueryGroupLineOptionView QueryGroupLineOptionView { get; private set; }

        public QueryOperator GroupLineOperator { get; set; }

        #endregion

        #region Constructor

        public QueryGroupLineOptionPresenter(IQueryGroupLineOptionView queryGroupLineOptionView)
        {
            QueryGroupLineOptionView = queryGroupLineOptionView;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Must be called before any view callback, because the view forwards clicks and selection
        /// changes here, and RemoveGroupLine and AddGroup dereference ParentPresenter.
        /// </summary>
        public void SetParentPresenter(INonPublicQueryBuilderPresenter parentPresenter)
        {
            ParentPresenter = parentPresenter;
            QueryGroupLineOptionView.SetPresenter(this);
            SetupGroupOperators();
        }

        /// <summary>
        /// AND is listed first; the view selects the first entry when values are loaded and
        /// whenever the operator list is shown.
        /// </summary>
        private void SetupGroupOperators()
        {
            var groupValues = new List<IQueryListValue>
                                           {
                                               new QueryListValue
                                                   {
                                                       ActualValue = QueryOperator.And,
                                                       DisplayValue = "AND"
                                                   },
                                               new QueryListValue
                                                   {
                                                       ActualValue = QueryOperator.Or,
                                                       DisplayValue = "OR"
                                                   }
                                           };
            QueryGroupLineOptionView.SetGroupOperatorValues(groupValues);
        }

        public void RemoveGroupLine()
        {
            ParentPresenter.RemoveQueryGroupLine(this);
        }
        
        public void ShowAddGroup(bool show)
        {
            QueryGroupLineOptionView.ShowAddGroup(show);
        }

        public void ShowOperatorOption(bool show)
        {
            QueryGroupLineOptionView.ShowOperatorOption(show);
        }

        public void AddGroup()
        {
            ParentPresenter.AddNewQueryGroup(this);
        }

        /// <summary>
        /// A cleared selection, which the view produces when the operator list is hidden, maps to
        /// NotSet. Otherwise ActualValue is cast back to QueryOperator, so it must hold one.
        /// </summary>
        public void GroupOperatorChanged(IQueryListValue newValue)
        {
            if (newValue == null)
            {
                GroupLineOperator = QueryOperator.NotSet;
                return;
            }

            GroupLineOperator = (QueryOperator)newValue.ActualValue;
        }

        /// <summary>
        /// After this, ParentPresenter is null, so RemoveGroupLine or AddGroup would throw.
        /// </summary>
        public void TearDown()
        {
            QueryGroupLineOptionView.TearDown();
            ParentPresenter = null;
        }

        /// <summary>
        /// Grows the view by one pixel and shrinks it back, leaving the size unchanged but putting
        /// the control through two size changes so its layout is redone.
        /// </summary>
        public void ResizeGroupLine() {
            QueryLineView.Size = new System.Drawing.Size(QueryLineView.Width, QueryLineView.Height + 1);
            QueryLineView.Size = new System.Drawing.Size(QueryLineView.Width, QueryLineView.Height - 1);
        }

        #endregion

        public void ForceRefresh()
        {
            QueryGroupLineOptionView.ForceRefresh();
        }
    }
}
