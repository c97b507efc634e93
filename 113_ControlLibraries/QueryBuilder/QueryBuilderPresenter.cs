/*
 * Builds and edits a query as a vertical stack of lines in a host view. Query-group presenters
 * alternate with option presenters, and each option presenter holds the AND/OR operator that joins
 * two groups. All line presenters sit in one flat list, but their order comes from Guid links: a
 * line's NextLineGroupId equals the following line's LineGroupId, and that line's
 * PreviousLineGroupId points back. SetupPresenter must run first; it stores the layout options,
 * loads the query definition and starts a fresh stack with one group. Adding, removing or loading
 * groups rewires these links, then OnGroupChanged updates the option line's controls and raises
 * RefreshRequired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Common.Query;
using IQueryRepository = CYRETIX.Sequoia.Client.Interface.Services.IQueryRepository;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    public class QueryBuilderPresenter : INonPublicQueryBuilderPresenter
    {
        #region Variables

        private readonly IUnityContainer m_UnityContainer;
        private readonly IQueryRepository m_QueryRepository;
        /// <summary>
        /// Every line presenter in the stack, in insertion order; the chain order is read from the
        /// Guid links, while the first entry is expected to be the first group.
        /// </summary>
        private readonly List<IQueryGroupLinePresenter> m_GroupPresenters = new List<IQueryGroupLinePresenter>();

        /// <summary>
        /// When false, the public AddNewQueryGroup adds no option line, so a group has nothing
        /// after it and OnGroupChanged never offers the add-group button.
        /// </summary>
        private bool m_ShouldAddQueryLineGroupOptionViewControls;

        /// <summary>
        /// Passed unchanged to every new group presenter's SetParentPresenter.
        /// </summary>
        private int m_SetMinimumHeightOfQueryLineViewControls;

        #endregion

        #region Public Properties

        public Control QueryView
        {
            // The explicit cast throws InvalidCastException unless the host view object is also a
            // WinForms Control.
            get { return (Control)HostView; }
        }

        public IQueryBuilderHostView HostView { get; private set; }

        public IEnumerable<IQueryGroupLinePresenter> GroupPresenters
        {
            get { return m_GroupPresenters; }
        }

        public IQueryDefinition QueryDefinition { get; private set; }

        #endregion

        #region Public Event

        /// <summary>
        /// Occurs when the presenter is requesting a refresh of the view.
        /// </summary>
        public event EventHandler RefreshRequired;

        #endregion

        #region Constructor
        
        /// <summary>
        /// Only stores the dependencies; no group exists until SetupPresenter or SetQuery builds
        /// one.
        /// </summary>
        public QueryBuilderPresenter(IUnityContainer unityContainer, IQueryRepository queryRepository,
            IQueryBuilderHostView hostView)
        {
            HostView = hostView;
            m_UnityContainer = unityContainer;
            m_QueryRepository = queryRepository;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Both fields are stored before ResetQueryBuilder because the group creation it triggers
        /// reads them.
        /// </summary>
        public void SetupPresenter(string repositoryName, bool shouldAddQueryLineGroupOptionViewControls,
            int setMinimumHeightOfQueryLineViewControls)
        {
            m_ShouldAddQueryLineGroupOptionViewControls = shouldAddQueryLineGroupOptionViewControls;
            m_SetMinimumHeightOfQueryLineViewControls = setMinimumHeightOfQueryLineViewControls;
            QueryDefinition = m_QueryRepository.GetQueryDefinition(repositoryName);
            ResetQueryBuilder();
        }

        /// <summary>
        /// Walks the chain from the first list entry and collects one IQueryGroup per group; null
        /// is returned if that entry is not a group presenter. For example, with G1, O1, G2 it
        /// yields G1's group, then G2's group carrying O1's operator.
        /// </summary>
        public ISequoiaQuery GetUserDefinedQuery(string queryName)
        {
            IList<IQueryGroup> queryGroups = new List<IQueryGroup>();

            //The first entity is the group presenter, the second entity is the group option presenter and so on.
            //There will always be a group presenter at a minimum so no need to check if there are any entities in m_GroupPresenters
            IQueryGroupPresenter initialGroupPresenter = m_GroupPresenters.First() as IQueryGroupPresenter;
            //Just make sure the first one really is a groups
            if (initialGroupPresenter == null)
            {
                return null;
            }

            queryGroups.Add(initialGroupPresenter.GetUserDefinedQuery());

            // The first group's successor is null when no option line was added, and the cast to
            // an option presenter then makes BuildQueryGroups stop at once.
            IQueryGroupLinePresenter queryGroupLinePresenter = GetGroupLinePresenter(initialGroupPresenter.NextLineGroupId);
            BuildQueryGroups(queryGroups, queryGroupLinePresenter as IQueryGroupLineOptionPresenter);

            return new SequoiaQuery(queryName, queryGroups);
        }

        /// <summary>
        /// Recursively alternates option and group: each step takes the group after the option,
        /// stamps it with that option's operator, and recurses on the option after that group. It
        /// ends at the first missing or differently typed link, so the recursion depth grows with
        /// the number of groups.
        /// </summary>
        private void BuildQueryGroups(IList<IQueryGroup> queryGroups,
            IQueryGroupLineOptionPresenter optionPresenter)
        {
            if (optionPresenter == null)
            {
                return;
            }
            IQueryGroupPresenter queryGroupPresenter =
                GetGroupLinePresenter(optionPresenter.NextLineGroupId) as IQueryGroupPresenter;

            if (queryGroupPresenter == null)
            {
                return;
            }
            IQueryGroup queryGroup = queryGroupPresenter.GetUserDefinedQuery();
            // The operator belongs to the option line before the group, so the first group never
            // gets one here.
            queryGroup.GroupOperator = optionPresenter.GroupLineOperator;
            queryGroups.Add(queryGroup);
            BuildQueryGroups(queryGroups, GetGroupLinePresenter(queryGroupPresenter.NextLineGroupId) as IQueryGroupLineOptionPresenter);
        }

        /// <summary>
        /// Passing null makes the new group the first in the chain, and it gets the starting line
        /// count.
        /// </summary>
        public void ResetQueryBuilder()
        {
            TearDown();
            AddNewQueryGroup(null);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The option takes the group's already issued NextLineGroupId as its own id, so the
        /// group's forward link resolves to it. It also gets a fresh NextLineGroupId, ready for a
        /// group added after it.
        /// </summary>
        private void AddQueryGroupOptionLine(IQueryGroupLinePresenter commandSource)
        {
            IQueryGroupLineOptionPresenter queryGroupLineOptionPresenter =
                m_UnityContainer.Resolve<IQueryGroupLineOptionPresenter>();
            queryGroupLineOptionPresenter.PreviousLineGroupId = commandSource.LineGroupId;
            queryGroupLineOptionPresenter.LineGroupId = commandSource.NextLineGroupId;
            queryGroupLineOptionPresenter.NextLineGroupId = Guid.NewGuid();
            queryGroupLineOptionPresenter.SetParentPresenter(this);
            HostView.AddControlToBottomOfStack(queryGroupLineOptionPresenter.QueryLineView);
            m_GroupPresenters.Add(queryGroupLineOptionPresenter);
        }

        /// <summary>
        /// Creates a group at the bottom of the stack; commandSource is the option line it follows,
        /// or null for the first group. For a non-null source, the option's forward link is pointed
        /// at the new group.
        /// </summary>
        public void AddNewQueryGroup(IQueryGroupLinePresenter commandSource)
        {
            IQueryGroupPresenter queryGroupPresenter = m_UnityContainer.Resolve<IQueryGroupPresenter>();

            // The first group gets StartingNumberOfQueryLines; later groups get
            // NumberOfQueryLines.
            int previousLinesToAdd = (commandSource == null)
                                         ? QueryBuilderConstants.StartingNumberOfQueryLines
                                         : QueryBuilderConstants.NumberOfQueryLines;
            queryGroupPresenter.SetParentPresenter(this, previousLinesToAdd,
                                                                m_SetMinimumHeightOfQueryLineViewControls);

            HostView.AddControlToBottomOfStack(queryGroupPresenter.QueryLineView);
            m_GroupPresenters.Add(queryGroupPresenter);
            queryGroupPresenter.PreviousLineGroupId = (commandSource != null)
                                                          ? commandSource.LineGroupId
                                                          : new Guid();
            queryGroupPresenter.LineGroupId = Guid.NewGuid();
            queryGroupPresenter.NextLineGroupId = Guid.NewGuid();

            IQueryGroupPresenter previousNthGroupPresenter = null;

            if (commandSource != null)
            {
                commandSource.NextLineGroupId = queryGroupPresenter.LineGroupId;
                previousNthGroupPresenter =
                    GetGroupLinePresenter(commandSource.PreviousLineGroupId) as IQueryGroupPresenter;
            }

            // Runs after the links above are set, because the option line copies this group's
            // LineGroupId and NextLineGroupId.
            if (m_ShouldAddQueryLineGroupOptionViewControls)
            {
                AddQueryGroupOptionLine(queryGroupPresenter);
            }

            // previousNthGroupPresenter is the group before the source option; refreshing it shows
            // that option's operator choice and hides its add-group button, now that a group
            // follows.
            if (previousNthGroupPresenter != null)
            {
                OnGroupChanged(previousNthGroupPresenter);
            }

            HostView.ResizeControlToFitContent();
        }

        /// <summary>
        /// Works like the public overload, but fills the group with saved query lines and adds an
        /// option line regardless of the layout flag. SetQuery relies on this, since it reads the
        /// newest list entry as the option to attach the next group to.
        /// </summary>
        private void AddNewQueryGroup(IQueryGroupLinePresenter commandSource,
                                      IEnumerable<IQueryLine> queryLines)
        {
            IQueryGroupPresenter queryGroupPresenter = m_UnityContainer.Resolve<IQueryGroupPresenter>();

            int previousLinesToAdd = (commandSource == null)
                                         ? QueryBuilderConstants.StartingNumberOfQueryLines
                                         : QueryBuilderConstants.NumberOfQueryLines;
            queryGroupPresenter.SetParentPresenter(this, previousLinesToAdd,
                                                                m_SetMinimumHeightOfQueryLineViewControls);

            HostView.AddControlToBottomOfStack(queryGroupPresenter.QueryLineView);
            m_GroupPresenters.Add(queryGroupPresenter);
            queryGroupPresenter.ReloadQueryLines(queryLines);
            queryGroupPresenter.PreviousLineGroupId = (commandSource != null)
                                                          ? commandSource.LineGroupId
                                                          : new Guid();
            queryGroupPresenter.LineGroupId = Guid.NewGuid();
            queryGroupPresenter.NextLineGroupId = Guid.NewGuid();

            IQueryGroupPresenter previousNthGroupPresenter = null;

            if (commandSource != null)
            {
                commandSource.NextLineGroupId = queryGroupPresenter.LineGroupId;
                previousNthGroupPresenter =
                    GetGroupLinePresenter(commandSource.PreviousLineGroupId) as IQueryGroupPresenter;
            }
            
            AddQueryGroupOptionLine(queryGroupPresenter);

            if (previousNthGroupPresenter != null)
            {
                OnGroupChanged(previousNthGroupPresenter);
            }

            HostView.ResizeControlToFitContent();
        }

        /// <summary>
        /// Removes the given line and the line right after it, then joins the lines on either side.
        /// Example with G1, O1, G2, O2: passing O1, as the option presenter's RemoveGroupLine does,
        /// removes O1 and G2 and links G1 and O2 both ways. A line after the given one and a line
        /// before it must exist, since both are dereferenced.
        /// </summary>
        public void RemoveQueryGroupLine(IQueryGroupLinePresenter queryGroupLinePresenterToRemove)
        {
            IQueryGroupLinePresenter optionPresenterAfter = GetGroupLinePresenter(queryGroupLinePresenterToRemove.NextLineGroupId);

            // Captured before removal: previousGuid holds the id of the line following the removed
            // pair, and nextGuid holds the id of the line before it.
            Guid previousGuid = optionPresenterAfter.NextLineGroupId;
            RemoveGroup(optionPresenterAfter);

            Guid nextGuid = queryGroupLinePresenterToRemove.PreviousLineGroupId;
            RemoveGroup(queryGroupLinePresenterToRemove);

            IQueryGroupLinePresenter groupPresenterAfter = GetGroupLinePresenter(previousGuid);
            IQueryGroupLinePresenter groupPresenterBefore = GetGroupLinePresenter(nextGuid);

            // When the pair was at the end of the chain there is no line after it, so the line
            // before keeps its old forward link.
            if (groupPresenterAfter != null)
            {
                groupPresenterBefore.NextLineGroupId = previousGuid;
                groupPresenterAfter.PreviousLineGroupId = nextGuid;
            }

            // If the line before groupPresenterBefore is a group presenter, it is refreshed so its
            // option line's controls match the new chain.
            IQueryGroupPresenter newGroupPresenterBefore =
                GetGroupLinePresenter(groupPresenterBefore.PreviousLineGroupId) as IQueryGroupPresenter;
            if (newGroupPresenterBefore != null)
            {
                OnGroupChanged(newGroupPresenterBefore);
            }

            //groupPresenterAfter is an option presenter so we need to get the group presenter
            if (groupPresenterAfter != null)
            {
                // Only a group presenter found after groupPresenterAfter is refreshed; any other
                // line type is skipped.
                IQueryGroupPresenter newQueryGroupPresenterAfter =
                    GetGroupLinePresenter(groupPresenterAfter.NextLineGroupId) as IQueryGroupPresenter;
                if (newQueryGroupPresenterAfter != null)
                {
                    OnGroupChanged(newQueryGroupPresenterAfter);
                }
            }

            HostView.ResizeControlToFitContent();
        }

        /// <summary>
        /// Detaches one line from the view and the list and tears it down; the links of its
        /// neighbours are left untouched.
        /// </summary>
        private void RemoveGroup(IQueryGroupLinePresenter queryGroupLinePresenterToRemove)
        {
            HostView.RemoveControlFromStack(queryGroupLinePresenterToRemove.QueryLineView);
            m_GroupPresenters.Remove(queryGroupLinePresenterToRemove);
            queryGroupLinePresenterToRemove.TearDown();
        }

        /// <summary>
        /// Linear search over all lines that returns null when the list is empty or no line has
        /// that id. DefaultIfEmpty(null) supplies a null entry for an empty list, and the x != null
        /// test skips it.
        /// </summary>
        public IQueryGroupLinePresenter GetGroupLinePresenter(Guid identifier)
        {
            return
                m_GroupPresenters.DefaultIfEmpty(null).FirstOrDefault(
                    x => x != null && x.LineGroupId == identifier);
        }

        /// <summary>
        /// Recomputes the option line that follows this group. The operator list shows only when
        /// another line follows the option. The add-group button shows only when the layout flag is
        /// on, nothing follows, and the group has more than one complete query line. Example: a
        /// last group with 2 complete lines and the flag on hides the operator and shows add-group;
        /// with 1 complete line, both are hidden.
        /// </summary>
        public void OnGroupChanged(IQueryGroupPresenter queryGroupPresenter)
        {
            //These won't be null. I left the null checks to return out early and stop unnecessary execution.
            IQueryGroupLineOptionPresenter optionPresenter =
                GetGroupLinePresenter(queryGroupPresenter.NextLineGroupId) as IQueryGroupLineOptionPresenter;
            if (optionPresenter != null)
            {
                bool shouldShowOperatorOption =
                    GetGroupLinePresenter(optionPresenter.NextLineGroupId) != null;

                optionPresenter.ShowOperatorOption(shouldShowOperatorOption);

                bool shouldShowAddGroup = m_ShouldAddQueryLineGroupOptionViewControls &&
                         !shouldShowOperatorOption && queryGroupPresenter.QueryLines.Count(x=> x.IsComplete) > 1;
                optionPresenter.ShowAddGroup(shouldShowAddGroup);
            }
            // Both lines are resized and RefreshRequired is raised even when no option line
            // follows.
            queryGroupPresenter.ResizeGroupLine();
            if (optionPresenter != null)
            {
                optionPresenter.ResizeGroupLine();
            }
            RaiseRefreshRequired();
        }

        /// <summary>
        /// Rebuilds the stack from a saved query, one group per QueryGroup in order; an empty query
        /// leaves no lines at all.
        /// </summary>
        public void SetQuery(ISequoiaQuery sequoiaQuery)
        {
            TearDown();
            bool firstRun = true;
            foreach (var queryGroup in sequoiaQuery.QueryGroups)
            {
                IQueryGroupPresenter queryGroupPresenter;
                if (firstRun)
                {
                    AddNewQueryGroup(null, queryGroup.QueryLines);
                    // At this point the list holds just the first group and its option line, and
                    // Cast is lazy, so only the first entry is cast.
                    queryGroupPresenter =
                        m_GroupPresenters.Cast<IQueryGroupPresenter>().First();
                }
                else
                {
                    // The newest entry is the option line added with the previous group, because
                    // the private AddNewQueryGroup always appends one after its group.
                    IQueryGroupLineOptionPresenter previousOptionPresenter =
                        (IQueryGroupLineOptionPresenter)m_GroupPresenters.Last();
                    AddNewQueryGroup(previousOptionPresenter, queryGroup.QueryLines);
                    // Set after AddNewQueryGroup, whose OnGroupChanged call shows this option's
                    // operator list and selects its first entry; set before that call, the loaded
                    // operator would be overwritten.
                    previousOptionPresenter.QueryGroupLineOptionView.SetGroupOperator(queryGroup.GroupOperator);
                    // Also stored on the presenter directly, so GetUserDefinedQuery returns the
                    // loaded operator.
                    previousOptionPresenter.GroupLineOperator = queryGroup.GroupOperator;
                    IQueryGroupLinePresenter optionPresenter = m_GroupPresenters.Last();
                    // The new group is the one that the newest option line points back to.
                    queryGroupPresenter = (IQueryGroupPresenter)m_GroupPresenters.First(
                        gp => gp.LineGroupId == optionPresenter.PreviousLineGroupId);
                }
                OnGroupChanged(queryGroupPresenter);
                firstRun = false;
            }
        }

        /// <summary>
        /// Removes every view from the host and tears every line down before clearing the list, so
        /// the Guid links go with the presenters.
        /// </summary>
        public void TearDown()
        {
            foreach (IQueryGroupLinePresenter queryGroupLinePresenter in m_GroupPresenters)
            {
                HostView.RemoveControlFromStack(queryGroupLinePresenter.QueryLineView);
                queryGroupLinePresenter.TearDown();
            }
            m_GroupPresenters.Clear();
        }

        #endregion

        /// <summary>
        /// The width goes to the host view only; each line refreshes without it.
        /// </summary>
        public void ForceRefresh(int width)
        {
            HostView.ForceRefresh(width);
            foreach (IQueryGroupLinePresenter queryGroupLinePresenter in GroupPresenters)
            {
                queryGroupLinePresenter.ForceRefresh();
            }
        }

        /// <summary>
        /// Raised at the end of every OnGroupChanged; it does nothing when there are no
        /// subscribers.
        /// </summary>
        private void RaiseRefreshRequired()
        {
            if (RefreshRequired != null)
            {
                RefreshRequired(this, new EventArgs());
            }
        }
    }
}
