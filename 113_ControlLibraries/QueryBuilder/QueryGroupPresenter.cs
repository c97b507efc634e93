using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    /// <summary>
    /// Query group presenter.
    /// This presenter will use a custom padding with a custom stack panel.
    /// </summary>
    public class QueryGroupPresenter : IQueryGroupPresenter, IQueryGroupLinePresenter
    {
        private readonly List<IQueryLinePresenter> m_QueryLines = new List<IQueryLinePresenter>();
        private readonly IUnityContainer m_UnityContainer;
        private IQueryLineCancelPresenter m_CancelPresenter;

        public QueryLineType TypeOfQueryLine
        {
            get { return QueryLineType.QueryQroup; }
        }

        public System.Windows.Forms.Control QueryLineView
        {
            get { return (System.Windows.Forms.Control)QueryGroupView; }
        }

        public System.Guid PreviousLineGroupId { get; set; }

        public System.Guid LineGroupId { get; set; }

        public System.Guid NextLineGroupId { get; set; }

        public INonPublicQueryBuilderPresenter ParentPresenter { get; private set; }

        public IQueryGroupView QueryGroupView { get; private set; }

        public IEnumerable<IQueryLinePresenter> QueryLines
        {
            get { return m_QueryLines; }
        }

        public QueryGroupPresenter(IUnityContainer unityContainer, IQueryGroupView queryGroupView)
        {
            m_UnityContainer = unityContainer;
            this.QueryGroupView = queryGroupView;
        }

        public void SetParentPresenter(INonPublicQueryBuilderPresenter parentPresenter, int minimumNumberOfLines, int minimumHeightToSetQueryLineViewControlsTo)
        {
            ParentPresenter = parentPresenter;

            if (minimumNumberOfLines == QueryBuilderConstants.NumberOfQueryLines)
            {
                QueryGroupView.SetPresenter(this, minimumNumberOfLines + 1, minimumHeightToSetQueryLineViewControlsTo);

                m_CancelPresenter = m_UnityContainer.Resolve<IQueryLineCancelPresenter>();
                m_CancelPresenter.SetParentPresenter(this);
                QueryGroupView.AddControlToBottomOfStack(m_CancelPresenter.View);
            }
            else
            {
                QueryGroupView.SetPresenter(this, minimumNumberOfLines, minimumHeightToSetQueryLineViewControlsTo);
            }
            
            AddQueryLine();
        }

        public void RemoveGroupLine()
        {
            ParentPresenter.RemoveQueryGroupLine(this);
        }
        
        /// <summary>
        /// Adds a new blank Query Line.
        /// </summary>
        public void AddQueryLine()
        {
            var queryLine = m_UnityContainer.Resolve<IQueryLinePresenter>();

            queryLine.SetParentPresenter(this);

            m_QueryLines.Add(queryLine);
            QueryGroupView.AddControlToBottomOfStack(queryLine.View);
            if (m_QueryLines.Count > 1)
            {
                queryLine.SetLineOperatorVisible(true);
                queryLine.ShowRemoveOption(true);
            }
        }

        private void AddQueryLine(IQueryLinePresenter queryLinePresenter, IQueryLine queryLine)
        {
            queryLinePresenter.SetParentPresenter(this);

            //The query line needs to be populated before it is added to allow for logic that depends on correct line placement
            queryLinePresenter.ReloadQueryLine(queryLine);

            m_QueryLines.Add(queryLinePresenter);
            QueryGroupView.AddControlToBottomOfStack(queryLinePresenter.View);
            if (m_QueryLines.Count > 1)
            {
                queryLinePresenter.SetLineOperatorVisible(true);
                queryLinePresenter.ShowRemoveOption(true);
            }
        }

        public void RemoveQueryLine(IQueryLinePresenter queryLinePresenter)
        {
            //if the Query line we are trying to removed has a previous line, and that previous row is complete, do not remove the QueryLine instead
            //clear the presenter
            var isLastLine = true;
            var found = false;
            IQueryLinePresenter previous = null;
            foreach (var loopQueryLinePresenter in QueryLines)
            {
                if (found)
                {
                    isLastLine = false;
                    break;
                }
                if (loopQueryLinePresenter == queryLinePresenter)
                {
                    found = true;
                }
                else
                {
                    previous = loopQueryLinePresenter; 
                }
            }

            if (isLastLine && (previous != null) && previous.IsComplete)
            {
                queryLinePresenter.Clear();   
            }
            else
            {
                m_QueryLines.Remove(queryLinePresenter);
                QueryGroupView.RemoveControlFromStack(queryLinePresenter.View);
                queryLinePresenter.TearDown();
            }
     
            ParentPresenter.OnGroupChanged(this);
        }

        private void RemoveFirstQueryLine()
        {
            var queryLinePresenter = m_QueryLines.First();

            //if the Query line we are trying to removed has a previous line, and that previous row is complete, do not remove the QueryLine instead
            //clear the presenter
            var isLastLine = true;
            var found = false;
            IQueryLinePresenter previous = null;
            foreach (var loopQueryLinePresenter in QueryLines)
            {
                if (found)
                {
                    isLastLine = false;
                    break;
                }
                if (loopQueryLinePresenter == queryLinePresenter)
                {
                    found = true;
                }
                else
                {
                    previous = loopQueryLinePresenter;
                }
            }

            if (isLastLine && (previous != null) && previous.IsComplete)
            {
                queryLinePresenter.Clear();
                return;
            }


            m_QueryLines.Remove(queryLinePresenter);
            QueryGroupView.RemoveControlFromStack(queryLinePresenter.View);
            queryLinePresenter.TearDown();
        }

        public IQueryGroup GetUserDefinedQuery()
        {
            //convert the query lines that are complete into query lines.
            IList<IQueryLine> queryLines = new List<IQueryLine>();

            foreach (var queryLinePresenter in QueryLines)
            {
                //only add complete queries 
                if (queryLinePresenter.IsComplete)
                {
                    queryLines.Add(queryLinePresenter.GetUserDefinedQuery());
                }
            }
            return new QueryGroup(QueryOperator.And, queryLines);
        }

        public void OnLineChanged(IQueryLinePresenter queryLinePresenter)
        {
            var add=false;
            var found=false;
            IQueryLinePresenter nextQueryLinePresenter=null;
            //find the line after the changed one, if the changed line is complete and is the last, set the flag to add a new query line
            foreach (var loopQueryLinePresenter in QueryLines)
            {
                if (found)
                {
                    nextQueryLinePresenter = loopQueryLinePresenter;
                    break;
                }
                if (loopQueryLinePresenter==queryLinePresenter)
                {
                    found = true;
                }
            }
            if (queryLinePresenter.IsComplete)
            {
                if (nextQueryLinePresenter == null)
                {
                    add = true;
                }
            }
            else
            {
                if (nextQueryLinePresenter != null && !nextQueryLinePresenter.IsComplete)
                {
                    RemoveQueryLine(nextQueryLinePresenter);    
                }
            }
            if (add)
            {
                AddQueryLine();
            }
            //relay the changed to the query builder chain
            ParentPresenter.OnGroupChanged(this);

            ResizeGroupLine();
        }


        public void TearDown()
        {
            foreach (IQueryLinePresenter queryLinePresenter in m_QueryLines)
            {
                QueryGroupView.RemoveControlFromStack(queryLinePresenter.View);
                queryLinePresenter.TearDown();
            }

            if (m_CancelPresenter != null)
            {
                QueryGroupView.RemoveControlFromStack(m_CancelPresenter.View);
                m_CancelPresenter.TearDown();
            }

            m_QueryLines.Clear();
            ParentPresenter = null;
            QueryGroupView.TearDown();
            QueryLineView.Dispose();
            QueryGroupView = null;
        }

        /// <summary>
        /// Reformat the group line to the correct size
        /// Not sure if this is a bug in the UI from the 3rd Party component that tracks the group line size.
        /// Might need to go into a UI control later.
        /// </summary>
        public void ResizeGroupLine()
        {
            this.QueryLineView.Size = new System.Drawing.Size(this.QueryLineView.Width, this.QueryLineView.Height + 1);
            this.QueryLineView.Size = new System.Drawing.Size(this.QueryLineView.Width, this.QueryLineView.Height - 1);
        }

        /// <summary>
        /// Ensure the UI is inline with its controls. Refresh is not enough sometimes.
        /// </summary>
        public void ForceRefresh()
        {
            QueryGroupView.ForceRefresh();

            foreach (var queryLinePresenter in QueryLines)
            {
                queryLinePresenter.ForceRefresh();
            }
        }

        public void ReloadQueryLines(IEnumerable<IQueryLine> queryLines)
        {
            while (m_QueryLines.Any())
            {
                RemoveFirstQueryLine();
            }

            foreach (var queryLine in queryLines)
            {
                var presenter = m_UnityContainer.Resolve<IQueryLinePresenter>();
                AddQueryLine(presenter, queryLine);
            }

            AddQueryLine();
        }
    }
}
