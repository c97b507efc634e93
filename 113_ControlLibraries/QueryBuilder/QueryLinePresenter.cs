/*
 * Drives one row of a query builder: a field (repository) list, an operator list that depends on
 * the chosen field, an AND/OR connector, and an input control for the match value. The view
 * reports the user's choices through QueryTypeChanged, OperatorChanged and LineOperatorChanged.
 * Each operator change swaps in a fresh input presenter, and that presenter's ValueExists event
 * feeds InputControlValueChanged, which updates IsComplete and notifies the parent group.
 * SetParentPresenter must run before lines are edited or reloaded, because it links the view and
 * fills the lists from the grandparent's query definition. ReloadQueryLine rebuilds a saved line
 * by mapping its field name and ComparisonOperator back to operators registered in the container.
 * GetUserDefinedQuery turns the current selections into a query line through a named line builder.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
    using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input;
    using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.LineBuilders;
    using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator;
    using Microsoft.Practices.Unity;
    using IQueryOperator = CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator.IQueryOperator;

    #endregion

    /// <summary>
    /// Presenter for one line. The view is held as IQueryLineView and exposed as a WinForms Control
    /// through View. The parent group receives OnLineChanged and RemoveQueryLine calls from this
    /// class.
    /// </summary>
    public class QueryLinePresenter : IQueryLinePresenter
    {
        #region Fields

        /// <summary>
        /// Resolves operators by their registered name string. A lookup may give null; every lookup
        /// here then still adds an entry, shown as a placeholder display text, rather than dropping
        /// it.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Supplies the input presenter (and its control) that suits a given operator.
        /// </summary>
        private readonly IQueryInputProvider m_QueryInputProvider;
        /// <summary>
        /// Maps an operator's QueryLineBuilderName to the builder that produces the final
        /// IQueryLine.
        /// </summary>
        private readonly IQueryLineBuilderProvider m_QueryLineBuilderProvider;

        /// <summary>
        /// Null whenever no operator is selected. GetUserDefinedQuery dereferences it, so an
        /// operator must be chosen or reloaded before a query is built.
        /// </summary>
        private IQueryOperator m_CurrentOperator;
        /// <summary>
        /// Owned by this presenter. Every replacement first unsubscribes InputControlValueChanged
        /// and calls TearDown on the old instance, so at most one input presenter is wired to this
        /// line at a time.
        /// </summary>
        private IQueryInputPresenter m_CurrentInputPresenter;

        /// <summary>
        /// Last completeness reported by the input presenter. It is kept separately so
        /// LineOperatorChanged can recompute IsComplete without querying the input again.
        /// </summary>
        private bool m_ViewHasValidInput;

        /// <summary>
        /// Only QueryTypeChanged assigns this; it is the repository handed to the line builder in
        /// GetUserDefinedQuery.
        /// </summary>
        private IQueryRepository m_CurrentRepository;
        /// <summary>
        /// Re-read from the grandparent's query definition on every lookup rather than cached once.
        /// </summary>
        private IList<IQueryRepository> m_QueryRepositories;

        #endregion Fields

        #region Attributes and Events
        /// <summary>
        /// Set from the AND/OR list, and becomes NotSet when that list's selection is cleared.
        /// </summary>
        public QueryOperator LineOperator { get; private set; }

        /// <summary>
        /// Computed through InputControlValueChanged, it needs both complete input and a connector
        /// chosen in the view. LineOperatorChanged sets it from the stored input flag alone.
        /// SetupMatchArguments forces it to true for reloaded lines.
        /// </summary>
        public bool IsComplete
        {
            get;
            set;
        }
        #endregion Attributes and Events

        #region Methods

        // Constructors

        public QueryLinePresenter(IUnityContainer unityContainer, IQueryLineView queryLineView, IQueryInputProvider queryInputProvider, IQueryLineBuilderProvider queryLineBuilderProvider)
        {
            // Only stores the dependencies. The view is not given this presenter until
            // SetParentPresenter, so view callbacks cannot reach it before a parent exists.
            QueryLineView = queryLineView;
            m_QueryLineBuilderProvider = queryLineBuilderProvider;
            m_UnityContainer = unityContainer;
            m_QueryInputProvider = queryInputProvider;
        }

        // Public Methods

        public void ForceRefresh()
        {
            // Passes straight through to the view; no presenter state changes.
            QueryLineView.ForceRefresh();
        }

        public IQueryLine GetUserDefinedQuery()
        {
            // Picks the builder named by the selected operator and hands it the current
            // repository, operator, connector and input presenter. It throws if no operator is
            // selected, because m_CurrentOperator is then null.
            return m_QueryLineBuilderProvider.GetQueryLineBuilder(
                m_CurrentOperator.QueryLineBuilderName).MakeQueryLine(
                m_CurrentRepository, m_CurrentOperator, LineOperator, m_CurrentInputPresenter);
        }

        public void LineOperatorChanged(IQueryListValue newValue)
        {
            // A cleared connector resets LineOperator but returns before IsComplete or the parent
            // is touched, so the line's completeness stays as it was.
            if (newValue == null)
            {
                LineOperator = QueryOperator.NotSet;
                return;
            }

            // The list entries built in SetupLineOperators carry QueryOperator values, so the
            // unboxing cast matches them.
            LineOperator = ((QueryOperator)newValue.ActualValue);

            // The connector has just been chosen, so completeness here depends only on whether the
            // input was last reported valid.
            IsComplete = m_ViewHasValidInput;

            ParentPresenter.OnLineChanged(this);
        }

        public void OperatorChanged(IQueryListValue newValue)
        {
            // Detaching before teardown stops the old input from calling back into this line after
            // it has been replaced. The flags are reset because the new input has not reported
            // yet.
            if (m_CurrentInputPresenter != null)
            {
                m_CurrentInputPresenter.ValueExists -= InputControlValueChanged;
                m_CurrentInputPresenter.TearDown();

                m_ViewHasValidInput = false;
                IsComplete = false;

                m_CurrentInputPresenter = null;
            }

            // A null selection leaves no input control shown and no operator for
            // GetUserDefinedQuery. QueryTypeChanged and Clear pass null on purpose to reset the
            // line this way.
            if (newValue == null)
            {
                m_CurrentOperator = null;
                QueryLineView.ShowInputControl(null);
                return;
            }

            // Operator list entries built in QueryTypeChanged carry the resolved IQueryOperator,
            // which may be null for a name that did not resolve.
            m_CurrentOperator = (IQueryOperator)newValue.ActualValue;

            // The input provider chooses the input kind from the operator. The new presenter is
            // parented and subscribed before its control is shown.
            m_CurrentInputPresenter = m_QueryInputProvider.GetInputPresenter(m_CurrentOperator);
            m_CurrentInputPresenter.SetParentPresenter(this);
            m_CurrentInputPresenter.ValueExists += InputControlValueChanged;

            QueryLineView.ShowInputControl(m_CurrentInputPresenter.View);
            // Evaluated at once, so IsComplete and the parent reflect the new input's initial
            // state instead of waiting for its first event.
            InputControlValueChanged(m_CurrentInputPresenter);
        }

        public void ReloadQueryLine(IQueryLine queryLine)
        {
            // Applies the connector, then the field, then the operator with its arguments. The
            // operator lookup finds the repository again from the same field name, so a field name
            // with no matching repository leaves both the field and the operator unchanged.
            SetLineOperator(queryLine.LineOperator);
            SetupQueryValue(queryLine.QueryField);
            SetupQueryOperator(queryLine.QueryField, queryLine.Operator, queryLine.MatchArguments);
        }

        public void QueryTypeChanged(IQueryListValue newValue)
        {
            // Rebuilds the operator list for the chosen field. Each operator name in the
            // repository is resolved from the container. A name that resolves to null still gets
            // an entry, whose display text is the name wrapped in "?" and "!".
            var values = new List<IQueryListValue>();

            if (newValue != null)
            {
                // A null selection keeps the previous m_CurrentRepository while the operator list
                // becomes empty.
                m_CurrentRepository = (IQueryRepository)newValue.ActualValue;

                foreach (string operatorName in m_CurrentRepository.QueryOperatorNames)
                {
                    IQueryOperator op = m_UnityContainer.SafeResolve<IQueryOperator>(operatorName);
                    values.Add(new QueryListValue { ActualValue = op, DisplayValue = op != null ? op.DisplayValue : "?" + operatorName + "!" });
                }
            }

            // Sorted by display text, so the order the repository lists its operator names in is
            // not kept.
            QueryLineView.SetOperatorValues(values.OrderBy(x => x.DisplayValue).ToList());

            // Any previously selected operator belonged to the old field, so its input is torn
            // down and the line becomes incomplete.
            OperatorChanged(null);
        }

        public void RemoveCurrentLine()
        {
            // The parent group decides what to do with this line; nothing is torn down here.
            ParentPresenter.RemoveQueryLine(this);
        }

        public void SetLineOperatorVisible(bool show)
        {
            QueryLineView.SetOperatorVisible(show);
        }

        public void ShowRemoveOption(bool show)
        {
            QueryLineView.ShowRemoveOption(show);
        }

        public void SetParentPresenter(IQueryGroupPresenter presenter)
        {
            // Must come before Clear, which reads ParentPresenter.ParentPresenter.QueryDefinition
            // to fill the field list. SetPresenter connects the view to this presenter before its
            // lists are filled.
            ParentPresenter = presenter;

            QueryLineView.SetPresenter(this);
            Clear();
        }

        public void TearDown()
        {
            // Same detach-then-teardown step as OperatorChanged, so the input cannot call back
            // during or after disposal.
            if (m_CurrentInputPresenter != null)
            {
                m_CurrentInputPresenter.ValueExists -= InputControlValueChanged;
                m_CurrentInputPresenter.TearDown();
                m_CurrentInputPresenter = null;
            }

            QueryLineView.TearDown();

            // View casts QueryLineView to Control, so the control is disposed before QueryLineView
            // is set to null. After TearDown, any member that uses the view or the parent throws
            // NullReferenceException.
            View.Dispose();
            QueryLineView = null;
            ParentPresenter = null;
        }

        public void Clear()
        {
            // Refills the connector and field lists, drops any operator and input, then lets the
            // view clear its own selections.
            SetupLineOperators();
            SetupQueryOptions();
            OperatorChanged(null);
            QueryLineView.Clear();
        }

        public Control View
        {
            // Throws InvalidCastException if the view implementation is not a Control.
            get { return (Control)QueryLineView; }
        }

        // Public Properties

        public IQueryLineView QueryLineView { get; private set; }

        /// <summary>
        /// The group that owns this line. Its own ParentPresenter supplies the QueryDefinition that
        /// lists the fields.
        /// </summary>
        public IQueryGroupPresenter ParentPresenter { get; private set; }

        // Private Methods
        private void InputControlValueChanged(IQueryInputPresenter presenter)
        {
            // Handler for the input presenter's ValueExists event, and also called directly by
            // OperatorChanged. Example: the input is complete but no AND/OR is chosen in the view,
            // so IsComplete is false. Choosing a connector later runs LineOperatorChanged, which
            // sets it to true from the stored flag.
            m_ViewHasValidInput = presenter.IsComplete;
            IsComplete = m_ViewHasValidInput && QueryLineView.LineOperatorSet;

            ParentPresenter.OnLineChanged(this);
        }

        private void SetupQueryValue(string queryField)
        {
            // Selects the saved field in the view. An empty name, or a name with no matching
            // repository, leaves the view's field selection untouched.
            if (string.IsNullOrEmpty(queryField))
                return;

            var definition = ParentPresenter.ParentPresenter.QueryDefinition;
            
            m_QueryRepositories = definition.QueryRepositories;

            // Field names are compared ignoring case under the invariant culture. SingleOrDefault
            // throws InvalidOperationException if two repositories match, such as "Status" and
            // "STATUS".
            var queryRepository = m_QueryRepositories.SingleOrDefault(qr => qr.FieldName.Equals(queryField, StringComparison.InvariantCultureIgnoreCase));
            if (queryRepository == null)
                return;

            var queryValue = new QueryListValue { ActualValue = queryRepository, DisplayValue = queryRepository.DisplayName };
            QueryLineView.SetQueryValue(queryValue);
        }

        private void SetupQueryOperator(string queryField, ComparisonOperator comparisonOperator, IEnumerable<object> matchArguments)
        {
            // Null means the saved comparison has no counterpart for this field's type. The view
            // then keeps its current operator and input, and the arguments are not loaded.
            var operatorQueryValue = GetQueryListValue(queryField, comparisonOperator, matchArguments);

            if (operatorQueryValue == null)
                return;

            QueryLineView.SetOperatorValue(operatorQueryValue);
            SetupMatchArguments(operatorQueryValue, matchArguments);
        }

        private void SetupMatchArguments(IQueryListValue operatorQueryListValue, IEnumerable<object> matchArguments)
        {
            // Mirrors OperatorChanged, but fills the new input with the saved arguments. It marks
            // the line complete without asking the input or checking the connector.
            if (m_CurrentInputPresenter != null)
            {
                m_CurrentInputPresenter.ValueExists -= InputControlValueChanged;
                m_CurrentInputPresenter.TearDown();

                m_ViewHasValidInput = false;
                IsComplete = false;

                m_CurrentInputPresenter = null;
            }

            // Only reached with a non-null value from SetupQueryOperator, but kept in step with
            // OperatorChanged's null handling.
            if (operatorQueryListValue == null)
            {
                m_CurrentOperator = null;
                QueryLineView.ShowInputControl(null);
                return;
            }

            m_CurrentOperator = (IQueryOperator)operatorQueryListValue.ActualValue;

            m_CurrentInputPresenter = m_QueryInputProvider.GetInputPresenter(m_CurrentOperator);
            m_CurrentInputPresenter.SetParentPresenter(this);
            // Values are loaded before the handler is subscribed, so any ValueExists raised while
            // loading never reaches InputControlValueChanged. Unlike OperatorChanged, the parent
            // is not notified here.
            m_CurrentInputPresenter.SetInputValues(matchArguments);

            m_ViewHasValidInput = true;
            IsComplete = true;

            m_CurrentInputPresenter.ValueExists += InputControlValueChanged;
            QueryLineView.ShowInputControl(m_CurrentInputPresenter.View);
        }

        private IQueryListValue GetQueryListValue(string queryField, ComparisonOperator comparisonOperator, IEnumerable<object> matchArguments)
        {
            // Infers the field's type from its operator names. A type branch is taken only when
            // every name in the repository starts with that type's prefix. Example: three names
            // all with the string prefix give a count of 3 that equals operatorCount, so the
            // string branch runs. Two string names and one date name match no branch, and null is
            // returned.
            IQueryListValue operatorQueryValue = null;

            var definition = ParentPresenter.ParentPresenter.QueryDefinition;

            m_QueryRepositories = definition.QueryRepositories;

            var queryRepository = m_QueryRepositories.SingleOrDefault(qr => qr.FieldName.Equals(queryField, StringComparison.InvariantCultureIgnoreCase));
            if (queryRepository == null)
                return null;

            int operatorCount = queryRepository.QueryOperatorNames.Count;
            // Without this check, an empty operator list would pass every all-match test (0 == 0),
            // and the last branch would decide the type.
            if (operatorCount == 0)
                return null;
            
            // STRING TYPE FIELD
            if (queryRepository.QueryOperatorNames.Count(qr => qr.StartsWith("operator:\\\\string\\")) == operatorCount)
            {
                // A '¶' anywhere in the first argument's text selects the delimited string
                // operators; only the first argument is inspected. Example: ["a¶b"] with Contains
                // resolves the delimited equals operator.
                if (matchArguments != null && matchArguments.Any() && matchArguments.First().ToString().Contains('¶'))
                    operatorQueryValue = GetDelimitedStringQueryListValue(comparisonOperator);
                else
                    operatorQueryValue = GetStringQueryListValue(comparisonOperator);
            }

            // DATE TYPE FIELD
            if (queryRepository.QueryOperatorNames.Count(qr => qr.StartsWith("operator:\\\\date\\")) == operatorCount)
                operatorQueryValue = GetDateQueryListValue(comparisonOperator, matchArguments);

            // NUMERIC/DOUBLE TYPE FIELD
            if (queryRepository.QueryOperatorNames.Count(qr => qr.StartsWith("operator:\\\\numeric\\double\\")) == operatorCount)
                operatorQueryValue = GetDoubleQueryListValue(comparisonOperator);

            // NUMERIC/INT TYPE FIELD
            if (queryRepository.QueryOperatorNames.Count(qr => qr.StartsWith("operator:\\\\numeric\\int\\")) == operatorCount)
                operatorQueryValue = GetIntegerQueryListValue(comparisonOperator);

            // BOOLEAN TYPE FIELD
            if (queryRepository.QueryOperatorNames.Count(qr => qr.StartsWith("operator:\\\\boolean\\")) == operatorCount)
                operatorQueryValue = GetBooleanQueryListValue(comparisonOperator);

            // CTCMOVEMENTSTATUS TYPE FIELD
            if (queryRepository.QueryOperatorNames.Count(qr => qr.StartsWith("operator:\\\\ctcMovementStatus\\")) == operatorCount)
                operatorQueryValue = GetCtcMovementStatusQueryListValue(comparisonOperator);

            // The type prefixes differ from one another, so with at least one operator name no two
            // branches can both match, and at most one assignment takes effect.
            return operatorQueryValue;
        }

        private IQueryListValue GetCtcMovementStatusQueryListValue(ComparisonOperator comparisonOperator)
        {
            // Only Equal and NotEqual are mapped; any other comparison gives null. If resolution
            // gives null, the display falls back to the comparison's enum name, such as "?Equal!".
            IQueryListValue operatorQueryValue = null;

            switch (comparisonOperator)
            {
                case ComparisonOperator.Equal:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\ctcMovementStatus\\equals");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.NotEqual:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\ctcMovementStatus\\doesNotEqual");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
            }

            return operatorQueryValue;
        }

        private IQueryListValue GetDateQueryListValue(ComparisonOperator comparisonOperator, IEnumerable<object> matchArguments)
        {
            // Relative periods, blank and last-N-days map without reading the arguments. Between,
            // on-or-after, on-or-before and in-month map only when the argument text parses as a
            // DateTime under the current culture; otherwise the result stays null.
            IQueryOperator queryOperator = null;
            IQueryListValue operatorQueryValue = null;

            DateTime dateValue;

            switch (comparisonOperator)
            {
                case ComparisonOperator.InThisWeek:
                    {
                        queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\date\\isThisWeek");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.InThisMonth:
                    {
                        queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\date\\isThisMonth");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.InThisYear:
                    {
                        queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\date\\isThisYear");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.InLastWeek:
                    {
                        queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\date\\isLastWeek");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.InLastMonth:
                    {
                        queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\date\\isLastMonth");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.InLastYear:
                    {
                        queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\date\\isLastYear");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.Between:
                    {
                        // Both ends must parse. The parsed value itself is discarded; the parse is
                        // only a check. With a single argument, First and Last are the same
                        // element.
                        if (DateTime.TryParse(matchArguments.First().ToString(), out dateValue) && DateTime.TryParse(matchArguments.Last().ToString(), out dateValue))
                        {
                            queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\date\\isBetween");
                            operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        }
                        break;
                    }
                case ComparisonOperator.GreaterThanOrEqual:
                    {
                        if (DateTime.TryParse(matchArguments.First().ToString(), out dateValue))
                        {
                            queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\date\\isOnOrAfter");
                            operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        }
                        break;
                    }
                case ComparisonOperator.LessThanOrEqual:
                    {
                        if (DateTime.TryParse(matchArguments.First().ToString(), out dateValue))
                        {
                            queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\date\\isOnOrBefore");
                            operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        }
                        break;
                    }
                case ComparisonOperator.IsInMonth:
                    {
                        if (DateTime.TryParse(matchArguments.First().ToString(), out dateValue))
                        {
                            queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\date\\IsInMonth");
                            operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        }
                        break;
                    }
                case ComparisonOperator.IsBlank:
                    {
                        queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\date\\isBlank");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.InLastNumberOfDays:
                    {
                        queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\date\\isInLastNumberOfDays");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
            }

            return operatorQueryValue;
        }

        private IQueryListValue GetStringQueryListValue(ComparisonOperator comparisonOperator)
        {
            // Each string comparison maps one-to-one to an operator name. Ordering comparisons
            // such as GreaterThan have no string mapping and give null.
            IQueryListValue operatorQueryValue = null;

            switch (comparisonOperator)
            {
                case ComparisonOperator.IsBlank:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\string\\isBlank");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.IsNotBlank:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\string\\isNotBlank");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.Equal:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\string\\equals");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.NotEqual:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\string\\doesNotEqual");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.StartsWith:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\string\\startsWith");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.EndsWith:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\string\\endsWith");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.Contains:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\string\\contains");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.DoesNotContain:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\string\\doesNotContain");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
            }

            return operatorQueryValue;
        }

        private IQueryListValue GetDelimitedStringQueryListValue(ComparisonOperator comparisonOperator)
        {
            // Contains and Equal both map to the delimited equals operator, and DoesNotContain and
            // NotEqual both map to the delimited does-not-equal operator. IsBlank and IsNotBlank
            // have no delimited form and give null.
            IQueryListValue operatorQueryValue = null;

            switch (comparisonOperator)
            {
                case ComparisonOperator.Contains:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\string\\equals\\delimited");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.DoesNotContain:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\string\\doesNotEqual\\delimited");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.Equal:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\string\\equals\\delimited");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.NotEqual:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\string\\doesNotEqual\\delimited");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.StartsWith:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\string\\startsWith\\delimited");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.EndsWith:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\string\\endsWith\\delimited");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
            }

            return operatorQueryValue;
        }

        private IQueryListValue GetDoubleQueryListValue(ComparisonOperator comparisonOperator)
        {
            // Covers equality, inequality and the four ordering comparisons for double fields; any
            // other comparison gives null.
            IQueryListValue operatorQueryValue = null;

            switch (comparisonOperator)
            {
                case ComparisonOperator.Equal:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\numeric\\double\\equals");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.NotEqual:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\numeric\\double\\doesNotEqual");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.GreaterThan:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\numeric\\double\\isGreaterThan");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.GreaterThanOrEqual:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\numeric\\double\\isGreaterThanOrEqualTo");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.LessThan:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\numeric\\double\\isLessThan");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.LessThanOrEqual:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\numeric\\double\\isLessThanOrEqualTo");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
            }

            return operatorQueryValue;
        }

        private IQueryListValue GetIntegerQueryListValue(ComparisonOperator comparisonOperator)
        {
            // Same six comparisons as the double mapping, resolved under the int prefix instead.
            IQueryListValue operatorQueryValue = null;

            switch (comparisonOperator)
            {
                case ComparisonOperator.Equal:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\numeric\\int\\equals");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.NotEqual:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\numeric\\int\\doesNotEqual");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.GreaterThan:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\numeric\\int\\isGreaterThan");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.GreaterThanOrEqual:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\numeric\\int\\isGreaterThanOrEqualTo");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.LessThan:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\numeric\\int\\isLessThan");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
                case ComparisonOperator.LessThanOrEqual:
                    {
                        IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\numeric\\int\\isLessThanOrEqualTo");
                        operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
                        break;
                    }
            }

            return operatorQueryValue;
        }

        private IQueryListValue GetBooleanQueryListValue(ComparisonOperator comparisonOperator)
        {
            // Only Equal is mapped for boolean fields; every other comparison gives null.
            IQueryListValue operatorQueryValue = null;

            if (comparisonOperator == ComparisonOperator.Equal)
            {
                IQueryOperator queryOperator = m_UnityContainer.SafeResolve<IQueryOperator>("operator:\\\\boolean\\equals");
                operatorQueryValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = queryOperator != null ? queryOperator.DisplayValue : "?" + comparisonOperator + "!" };
            }

            return operatorQueryValue;
        }

        private void SetLineOperator(QueryOperator queryOperator)
        {
            // NotSet leaves the view's connector selection as it is rather than clearing it.
            if (queryOperator == QueryOperator.NotSet)
                return;

            // Any value other than And, Or or NotSet reaches the view as null.
            IQueryListValue operatorValue = null;

            if (queryOperator == QueryOperator.And)
                operatorValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = "AND" };

            if (queryOperator == QueryOperator.Or)
                operatorValue = new QueryListValue { ActualValue = queryOperator, DisplayValue = "OR" };

            QueryLineView.SetLineOperatorValue(operatorValue);
        }

        private void SetupLineOperators()
        {
            // Fixed order, AND then OR, left unsorted unlike the field and operator lists.
            var values = new List<IQueryListValue>
            {
                new QueryListValue { ActualValue = QueryOperator.And, DisplayValue = "AND" },
                new QueryListValue { ActualValue = QueryOperator.Or, DisplayValue = "OR" }
            };

            QueryLineView.SetLineOperatorValues(values);
        }

        private void SetupQueryOptions()
        {
            var values = new List<IQueryListValue>();

            // Needs ParentPresenter already assigned, which is why SetParentPresenter sets it
            // before calling Clear.
            var definition = ParentPresenter.ParentPresenter.QueryDefinition;

            m_QueryRepositories = definition.QueryRepositories;
            foreach (var m in m_QueryRepositories)
            {
                // Each entry carries the repository itself as ActualValue, which QueryTypeChanged
                // casts back to IQueryRepository.
                values.Add(new QueryListValue { ActualValue = m, DisplayValue = m.DisplayName });
            }

            // Sorted by display name before being handed to the view.
            QueryLineView.SetQueryValues(values.OrderBy(x => x.DisplayValue).ToList());
        }

        #endregion Methods
    }
}
