/*
 * Turns the rules registered for a validation context into a cached tree of compiled delegates,
 * keyed by root type and context, then walks an object graph along that tree and collects failed
 * rules. GetOrMakeExecutionPlan builds a plan once per key through BuildExecutionPlan, which
 * splits each rule's dotted PropertyPath into child nodes and compiles the rule expression against
 * an InstanceWrapper of the node's type. RunRulesAgainstObject then resolves each child property
 * by reflection and descends into single values or into every collection element. Before each
 * delegate call it wraps the value together with its chain of ancestors. SetRulesRepository must
 * be called before the first plan is built, since building reads rules from the repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using Repository = CYRETIX.Sequoia.ValidationRulesEngine.Repository;
using RuleParser = CYRETIX.Sequoia.ValidationRulesEngine.RuleParser;

namespace CYRETIX.Sequoia.ValidationRulesEngine.Validate
{
    public class ValidationRuleRunner : IInternalValidationRuleRunner, IValidationRuleRunner
    {
        #region Private Members

        /// <summary>
        /// Built plans keyed by MakeExecutingRuleContextsKey; every read and write here happens
        /// inside m_BuildExecutionPlanLock, since Dictionary does not support a write alongside
        /// other reads or writes.
        /// </summary>
        private readonly Dictionary<string, ExecutingRuleContext> m_RuleExecutionPlans = new Dictionary<string, ExecutingRuleContext>();

        private object m_BuildExecutionPlanLock = new object();

        private Repository.IInternalValidationRuleRepository m_ValidationRuleRepository;
        /// <summary>
        /// One parser is shared by every plan and by the error-message placeholders; Clear resets
        /// it together with the plans.
        /// </summary>
        private RuleParser.RuleExpressionParser m_RuleExpressionParser = new RuleParser.RuleExpressionParser();

        /// <summary>
        /// Per-visit state: the chain of objects from the root down to the value under test, and
        /// the list that failed rules are appended to. Each child visit gets a copy of the chain,
        /// so siblings never see each other's values.
        /// </summary>
        private class ValidationStateBag
        {
            public ExecutingRuleContext CurrentExecutingRuleContext { get; set; }
            public List<object> CurrentObjectPath { get; set; }
            public List<IValidationResult> Results { get; set; } = new List<IValidationResult>();
        }

        #endregion Private Members

        #region Public API

        public void SetRulesRepository(Repository.IInternalValidationRuleRepository validationRuleRepository)
        {
            m_ValidationRuleRepository = validationRuleRepository;
        }

        /// <summary>
        /// Looks up or builds the plan for the runtime type of objectToValidate, so a derived
        /// instance uses a different plan than its base type; a null objectToValidate fails at
        /// GetType before any rule runs. The walk starts with a one-element object path holding the
        /// root.
        /// </summary>
        public IValidationResults RunRules(object objectToValidate, string validationContext)
        {

            ExecutingRuleContext executionPlan = GetOrMakeExecutionPlan(objectToValidate.GetType(), validationContext, m_RuleExpressionParser);

            ValidationStateBag validationStateBag = new ValidationStateBag() { CurrentObjectPath = new List<object>() { objectToValidate } };

            return RunRulesAgainstObject(executionPlan, validationStateBag, m_RuleExpressionParser);
        }

        /// <summary>
        /// Drops every cached plan and resets the parser, so the next RunRules or
        /// PreBuildExecutionPlan call rebuilds from the repository.
        /// </summary>
        public void Clear()
        {
            m_RuleExecutionPlans.Clear();
            m_RuleExpressionParser.Clear();
        }

        /// <summary>
        /// Builds and caches the plan ahead of the first RunRules call, so that call skips parsing
        /// and compilation; an unknown property or a bad rule expression surfaces here instead.
        /// </summary>
        public void PreBuildExecutionPlan(string validationContext, Type typeOfObjectToValidate)
        {
            GetOrMakeExecutionPlan(typeOfObjectToValidate, validationContext, m_RuleExpressionParser);
        }

        private ExecutingRuleContext GetOrMakeExecutionPlan(Type typeOfObjectToValidate,
                                                            string validationContext,
                                                            RuleParser.RuleExpressionParser ruleExpressionParser)
        {
            string contextKey = MakeExecutingRuleContextsKey(typeOfObjectToValidate, validationContext);

            ExecutingRuleContext executionPlan;
            bool found;
            // The first lookup holds the lock only briefly. The check is repeated inside the
            // second lock, so when two threads miss the same key only one builds it and the other
            // finds the finished plan.
            lock (m_BuildExecutionPlanLock)
            {
                found = m_RuleExecutionPlans.TryGetValue(contextKey, out executionPlan);
            }

            if (!found)
            {
                lock (m_BuildExecutionPlanLock)
                {
                    if (!m_RuleExecutionPlans.TryGetValue(contextKey, out executionPlan))
                    {
                        // Building happens under the lock, so builds for different keys also wait
                        // on each other. The plan is added only after BuildExecutionPlan returns,
                        // so a build that throws caches nothing and the next call tries again.
                        executionPlan = BuildExecutionPlan(m_ValidationRuleRepository.GetRulesToRun(validationContext),
                                                           typeOfObjectToValidate,
                                                           ruleExpressionParser);
                        m_RuleExecutionPlans.Add(contextKey, executionPlan);

                    }
                }
            }

            return executionPlan;
        }

        private IValidationResults RunRulesAgainstObject(ExecutingRuleContext executingRuleContext,
                                                         ValidationStateBag validationStateBag,
                                                         RuleParser.RuleExpressionParser ruleExpressionParser)
        {
            // Rebuilt on each visit from the current object path, so rule wrappers see the value
            // under test followed by its ancestors.
            ParentHierarchy parentHierarchy = MakeTraversableParentHierarchy(validationStateBag.CurrentObjectPath.ToArray());

            // Attempt to get the value. If it's not null, run against it
            object valueToValidate = validationStateBag.CurrentObjectPath.Last();
            // For a null value, a node marked with '?' contributes nothing, including nothing from
            // its children; otherwise every rule of this node and of all descendant nodes is
            // reported as failed without being evaluated.
            if (valueToValidate == null)
            {
                if (executingRuleContext.AllowNull)
                {
                    return new ValidationResults() { BrokenValidationRules = validationStateBag.Results };
                }
                else
                {
                    // if it's null and we expect a value, run all validation rules against the object and collect the results
                    validationStateBag.Results.AddRange(RecursivelyBuildValidationFailedResult(executingRuleContext, parentHierarchy, ruleExpressionParser, validationStateBag.CurrentObjectPath));
                    return new ValidationResults() { BrokenValidationRules = validationStateBag.Results };
                }

            }

            // Each rule gets a wrapper typed by its ExpectedType, so the compiled delegate's cast
            // of args[0] matches. An exception from the delegate, or from building the failure
            // message, becomes an error result and the remaining rules still run.
            foreach (IValidationContext rule in executingRuleContext.RulesToRun)
            {
                object o = MakeWrappedInstance(valueToValidate, parentHierarchy, rule.ExpectedType);
                try
                {
                    if (!rule.ValidationExpression(new object[] { o }))
                    {
                        validationStateBag.Results.Add(BuildValidationFailedResult(rule, o, executingRuleContext, ruleExpressionParser));
                    }
                }
                catch (Exception e)
                {
                    validationStateBag.Results.Add(BuildExceptionResult(rule, e));
                }
            }

            // Children are resolved by the last path segment with '?' trimmed; if the runtime type
            // has no such public property, value stays null and the child is handled like a null
            // property.
            foreach (var child in executingRuleContext.Children)
            {
                PropertyInfo propertyInfo = valueToValidate?.GetType().GetProperty(child.Path.Last().Trim('?'), BindingFlags.Instance | BindingFlags.Public);
                object value = propertyInfo?.GetValue(valueToValidate, null);

                // The child's object path is a copy of this one plus the property value, e.g.
                // [order, order.Customer].
                var childValidationStateBag = new ValidationStateBag() { CurrentExecutingRuleContext = child, CurrentObjectPath = new List<object>(validationStateBag.CurrentObjectPath) };
                childValidationStateBag.CurrentObjectPath.Add(value);

                if (child.RuleType == Repository.ValidationRuleType.ValidationRule)
                {
                    IValidationResults results = RunRulesAgainstObject(child, childValidationStateBag, ruleExpressionParser);
                    validationStateBag.Results.AddRange(results.BrokenValidationRules);
                }
                else if (child.RuleType == Repository.ValidationRuleType.Iteration)
                {
                    // For Iteration nodes the collection stays in the path and each element is
                    // appended after it, e.g. [order, order.Lines, line], and the node's rules and
                    // children run once per element. A null collection runs nothing, whatever
                    // AllowNull says.
                    var thingsToValidate = (System.Collections.IEnumerable)value;

                    if (thingsToValidate != null)
                    {
                        foreach (var arrayMember in thingsToValidate)
                        {
                            var iterationValidationStateBag = new ValidationStateBag() { CurrentExecutingRuleContext = child, CurrentObjectPath = new List<object>(childValidationStateBag.CurrentObjectPath) };
                            iterationValidationStateBag.CurrentObjectPath.Add(arrayMember);

                            IValidationResults results = RunRulesAgainstObject(child, iterationValidationStateBag, ruleExpressionParser);
                            validationStateBag.Results.AddRange(results.BrokenValidationRules);
                        }
                    }
                }
            }
            return new ValidationResults() { BrokenValidationRules = validationStateBag.Results };
        }

        /// <summary>
        /// Reports a rule whose evaluation threw: it copies the rule's path, name and severity and
        /// puts the exception message in Message.
        /// </summary>
        private static IValidationResult BuildExceptionResult(IValidationContext rule, Exception e)
        {
            return new ValidationResult()
            {
                PropertyPath = rule.OriginalValidationRule.PropertyPath,
                RuleName = rule.OriginalValidationRule.RuleName,
                Severity = rule.OriginalValidationRule.Severity,
                Message = string.Format("Failed to execute validation rule: Error detail: [{0}]", e.Message)
            };
        }

        /// <summary>
        /// Reverses the object path into a linked chain whose head holds the last (current) value
        /// and whose Parent links lead back to the root. For [root, a, b] it gives b -&gt; a -&gt;
        /// root, and the root node's Parent stays null. At i == 0 no new node is made, so
        /// parentHierarchy becomes null just as the loop ends. An empty array yields one node with
        /// a null Value.
        /// </summary>
        private static ParentHierarchy MakeTraversableParentHierarchy(object[] pathHierarchy)
        {
            ParentHierarchy root = new ParentHierarchy();

            ParentHierarchy parentHierarchy = root;
            for (int i = pathHierarchy.Length - 1; i > -1; i--)
            {
                parentHierarchy.Value = pathHierarchy[i];
                if (i > 0)
                {
                    parentHierarchy.Parent = new ParentHierarchy();
                }
                parentHierarchy = parentHierarchy.Parent;
            }

            return root;
        }

        /// <summary>
        /// Calls MakeGenericWrappedInstance through reflection with T set to expectedType. The
        /// result is an InstanceWrapper of the plan node's type rather than of the value's runtime
        /// type, which matches the cast compiled into the rule delegate.
        /// </summary>
        private object MakeWrappedInstance(object instanceToWrap, ParentHierarchy parentHierarchy, Type expectedType)
        {
            return GetType()
                .GetMethod($"{nameof(MakeGenericWrappedInstance)}", BindingFlags.Static | BindingFlags.NonPublic)
                .MakeGenericMethod(expectedType)
                .Invoke(this, new object[] { instanceToWrap, parentHierarchy });
        }

        private static InstanceWrapper<T> MakeGenericWrappedInstance<T>(T instanceToWrap, ParentHierarchy parentHierarchy)
        {
            return new InstanceWrapper<T>() { Instance = instanceToWrap, Parent = parentHierarchy };
        }

        /// <summary>
        /// Copies the rule's path, name and severity; Message stays null when the rule has no
        /// ErrorMessage. Each distinct '$(...)' placeholder is evaluated once against o and
        /// substituted everywhere it appears.
        /// </summary>
        private static IValidationResult BuildValidationFailedResult(IValidationContext rule, object o, ExecutingRuleContext executionPlan, RuleParser.RuleExpressionParser ruleExpressionParser)
        {
            ValidationResult validationResult = new ValidationResult()
            {
                PropertyPath = rule.OriginalValidationRule.PropertyPath,
                RuleName = rule.OriginalValidationRule.RuleName,
                Severity = rule.OriginalValidationRule.Severity
            };

            if (!string.IsNullOrEmpty(rule.OriginalValidationRule.ErrorMessage))
            {
                // The first alternative catches placeholders that end in '))', such as
                // '$(x.Name.Trim())', which the lazy second alternative would cut off at the first
                // ')'. Keys are regex-escaped so that they can be joined into a single pattern
                // below.
                Dictionary<string, string> errorParameters = Regex.Matches(rule.OriginalValidationRule.ErrorMessage, @"(\$\(.*?\)\))|(\$\(.*?\))")
                                                                  .Cast<Match>()
                                                                  .Select(x => x.Value)
                                                                  .Distinct()
                                                                  .ToDictionary(match => Regex.Escape(match),
                                                                                match => GetPropertyValue(rule, match, o, ruleExpressionParser, executionPlan));

                //replace key with value
                string newMessage = rule.OriginalValidationRule.ErrorMessage;
                if (errorParameters.Count > 0)
                {
                    // Matches any placeholder in one pass. Each match is escaped again to find its
                    // key, e.g. '$(x.Id)' looks up '\$\(x\.Id\)'.
                    Regex justLittleIDK = new Regex(String.Join("|", errorParameters.Keys));
                    newMessage = justLittleIDK.Replace(rule.OriginalValidationRule.ErrorMessage, m => errorParameters[Regex.Escape(m.Value)]);
                }

                validationResult.Message = newMessage;
            }

            return validationResult;
        }

        /// <summary>
        /// Used when a required value is null. It builds a failure for every rule at this node,
        /// evaluating message placeholders against a wrapper whose Instance is null, then recurses
        /// into each child with null appended to the object path. Exceptions here are not caught,
        /// so a placeholder that throws escapes from RunRules.
        /// </summary>
        private List<IValidationResult> RecursivelyBuildValidationFailedResult(ExecutingRuleContext executingRuleContext, ParentHierarchy parentHierarchy, RuleParser.RuleExpressionParser ruleExpressionParser, List<object> objectPath)
        {
            List<IValidationResult> notValid = executingRuleContext.RulesToRun.Select(rule =>
            {
                object o = MakeWrappedInstance(null, parentHierarchy, rule.ExpectedType);
                return BuildValidationFailedResult(rule, o, executingRuleContext, ruleExpressionParser);
            }).ToList();

            foreach (ExecutingRuleContext child in executingRuleContext.Children)
            {
                List<object> nestedObjectPath = new List<object>(objectPath);
                nestedObjectPath.Add(null);
                parentHierarchy = MakeTraversableParentHierarchy(nestedObjectPath.ToArray());
                notValid.AddRange(RecursivelyBuildValidationFailedResult(child, parentHierarchy, ruleExpressionParser, nestedObjectPath));
            }

            return notValid;
        }

        /// <summary>
        /// Compiles a placeholder into a delegate on first use and caches it on the node's
        /// ErrorMessagePropertyDelegateCache, keyed by PropertyPath plus the placeholder text, so
        /// later failures of the same rule reuse it. Errors are written to the console and
        /// rethrown.
        /// </summary>
        private static string GetPropertyValue(IValidationContext rule,
                                               string match,
                                               object o,
                                               RuleParser.RuleExpressionParser ruleExpressionParser,
                                               ExecutingRuleContext executionPlan)
        {
            try
            {
                // pre-build, execute, and cache "$(...)" - these are usually short property paths
                string key = string.Format($"{rule.OriginalValidationRule.PropertyPath}_[{match}]");
                if (!executionPlan.ErrorMessagePropertyDelegateCache.TryGetValue(key, out Func<object[], string> errorMessagePropertyFunc))
                {

                    //make and parse the property expression "$(...)"
                    ParameterExpression[] nestedExpressionParameters = { Expression.Parameter(o.GetType(), "obj") };
                    // Strips the leading '$(' and the final ')': '$(obj.Id)' has length 9, and
                    // Substring(2, 6) gives 'obj.Id'. The parameter is named 'obj' and typed as
                    // the wrapper's runtime type, as in rule expressions.
                    string expressionWithoutParenthesis = match.Substring(2, match.Length - 3);
                    LambdaExpression nestedLambdaExpression = ruleExpressionParser.Parse($"SerializationHelper.SerializePropertyValue({expressionWithoutParenthesis})",
                                                                                  nestedExpressionParameters,
                                                                                  null);
                    errorMessagePropertyFunc = WrapExpression<string>(new List<Expression>() { nestedLambdaExpression.Body },
                                                                             nestedExpressionParameters,
                                                                             new ParameterExpression[0]).Compile();
                    // TryAdd leaves an existing entry in place, so if two threads compile the same
                    // placeholder, one delegate is stored and the other is used just once.
                    executionPlan.ErrorMessagePropertyDelegateCache.TryAdd(key, errorMessagePropertyFunc);
                }

                return errorMessagePropertyFunc(new object[] { o });
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        #endregion Public API
        #region Validation Rule Expression construction
        /// <summary>
        /// Plan cache key: type Shop.Order with context 'Save' gives 'Shop.Order_[Save]'.
        /// </summary>
        private static string MakeExecutingRuleContextsKey(Type type, string context)
        {
            return $"{type.FullName}_[{context}]";
        }

        /// <summary>
        /// Builds execution plan for rules that have main property
        /// if rule has no Main Property Path, these rules will be added to the RulesToRun of the execution plan root property.
        /// Note that the rules on root property will always be executed, and these rules are supposed to be lightweight object validation
        /// for the root, e.g.: No null checks.
        /// </summary>
        /// <param name="rulesToRun"></param>
        /// <param name="rootObjectType"></param>
        /// <param name="ruleExpressionParser"></param>
        /// <returns>The the root property context containing the expression trees</returns>
        private static ExecutingRuleContext BuildExecutionPlan(IList<IValidationContext> rulesToRun,
                                                               Type rootObjectType,
                                                               RuleParser.RuleExpressionParser ruleExpressionParser)
        {
            // Make a root property by default
            ExecutingRuleContext root = new ExecutingRuleContext()
            {
                RuleType = Repository.ValidationRuleType.ValidationRule,
                Path = new string[] { },
                TypeToBeValidated = rootObjectType
            };

            foreach (IValidationContext rule in rulesToRun)
            {
                // A null or empty PropertyPath, or one made only of dots, puts the rule on the
                // root node; otherwise 'Customer.Address?' becomes ['Customer', 'Address?'].
                string[] path = (rule.OriginalValidationRule.PropertyPath ?? "").Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                if (path.Length == 0)
                {

                    root.RulesToRun.Add(rule);
                    BuildValidationExpression(rule, ruleExpressionParser, root.TypeToBeValidated);
                }

                else
                {
                    // Attempt to add the rule hierarchy
                    BuildValidationExpressionTree(root, rule, path, ruleExpressionParser);
                }
            }
            return root;
        }

        /// <summary>
        /// Walks or extends the node tree one segment at a time, reusing a child whose CurrentPath
        /// equals the segment text exactly, so 'Address' and 'Address?' yield two separate sibling
        /// nodes. The rule is attached to the node of the final segment and compiled against that
        /// node's type.
        /// </summary>
        private static void BuildValidationExpressionTree(ExecutingRuleContext currentExecutingRuleContext, IValidationContext rule, string[] path, RuleParser.RuleExpressionParser ruleExpressionParser)
        {

            // Attempt to add the rule hierarchy
            for (int i = 0; i < path.Length; i++)
            {
                var tmpExecutionPlan = currentExecutingRuleContext.Children.FirstOrDefault(x => x.CurrentPath == path[i]);
                if (tmpExecutionPlan == null)
                {
                    string currentPropertyName = path[i].Trim('?');
                    tmpExecutionPlan = new ExecutingRuleContext() { CurrentPath = path[i] };

                    PropertyInfo propertyInfo = currentExecutingRuleContext.TypeToBeValidated.GetProperty(currentPropertyName, BindingFlags.Instance | BindingFlags.Public);

                    // An unknown property stops the whole plan build, so no plan is cached for
                    // this type and context.
                    if (propertyInfo == null) throw new MissingMemberException(currentExecutingRuleContext.TypeToBeValidated.FullName, currentPropertyName);

                    // Strings are IEnumerable of char but are treated as single values. Other
                    // collections become Iteration nodes typed by their element: an array's
                    // element type or the first generic argument, e.g. List<Line> gives Line.
                    if (propertyInfo.PropertyType != typeof(string) && typeof(System.Collections.IEnumerable).IsAssignableFrom(propertyInfo.PropertyType))
                    {
                        tmpExecutionPlan.TypeToBeValidated = propertyInfo.PropertyType.IsArray
                                                                 ? propertyInfo.PropertyType.GetElementType()
                                                                 : propertyInfo.PropertyType.GetGenericArguments()[0];
                        tmpExecutionPlan.RuleType = Repository.ValidationRuleType.Iteration;
                    }
                    else
                    {
                        tmpExecutionPlan.RuleType = Repository.ValidationRuleType.ValidationRule;
                        tmpExecutionPlan.TypeToBeValidated = propertyInfo.PropertyType;
                    }

                    // A trailing '?' on the segment lets this node be null; Path keeps the
                    // segments up to here, e.g. ['Customer', 'Address?'].
                    tmpExecutionPlan.AllowNull = path[i].EndsWith("?");
                    tmpExecutionPlan.Parent = currentExecutingRuleContext;
                    tmpExecutionPlan.Path = path.Take(i + 1).ToArray();
                    currentExecutingRuleContext.Children.Add(tmpExecutionPlan);
                }
                currentExecutingRuleContext = tmpExecutionPlan;
            }
            currentExecutingRuleContext.RulesToRun.Add(rule);
            BuildValidationExpression(rule, ruleExpressionParser, currentExecutingRuleContext.TypeToBeValidated);
        }

        /// <summary>
        /// Skips rules that already have a delegate, so a rule object that reaches here a second
        /// time keeps its first ExpectedType and compiled expression. Otherwise the rule's
        /// Expression text is parsed with one parameter 'obj' of type
        /// InstanceWrapper&lt;parameterType&gt; and compiled to a Func over object[].
        /// </summary>
        private static void BuildValidationExpression(IValidationContext validationContext,
                                                      RuleParser.RuleExpressionParser ruleExpressionParser,
                                                      Type parameterType)
        {
            try
            {
                if (validationContext.ValidationExpression != null)
                {
                    return;
                }

                validationContext.ExpectedType = parameterType;
                Type wrappedParameterType = MakeWrappedParameterType(parameterType);

                ParameterExpression[] expressionParameters = { Expression.Parameter(wrappedParameterType, "obj") };

                LambdaExpression lambda = ruleExpressionParser.Parse(validationContext.OriginalValidationRule.Expression, expressionParameters, null);

                Func<object[], bool> wrappedExpression = WrapExpression<bool>(new List<Expression>() { lambda.Body }, expressionParameters,
                                  new ParameterExpression[0]).Compile();

                validationContext.ValidationExpression = wrappedExpression;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        private static Type MakeWrappedParameterType(Type parameterType)
        {
            Type wrappedType = typeof(InstanceWrapper<>);
            return wrappedType.MakeGenericType(parameterType);
        }

        /// <summary>
        /// Turns parsed bodies into a delegate that takes object[]. Each parameter becomes a block
        /// variable assigned from args[i] cast to its type, then the expressions run in order and
        /// the last one's value is returned as T. For one parameter 'obj' of
        /// InstanceWrapper&lt;Order&gt;, the block is obj = (InstanceWrapper&lt;Order&gt;)args[0];
        /// body. An element of the wrong type throws InvalidCastException when the delegate is
        /// called.
        /// </summary>
        private static Expression<Func<object[], T>> WrapExpression<T>(List<Expression> expressionList,
                                                    ParameterExpression[] parameters,
                                                    ParameterExpression[] variables)
        {
            //the runtime passes an array of objects
            var argExp = Expression.Parameter(typeof(object[]), "args");

            var setLocals = parameters.Select((c, i) =>
            {
                var indexedObject = Expression.ArrayAccess(argExp, Expression.Constant(i));
                return Expression.Assign(c, Expression.Convert(indexedObject, c.Type));
            });

            //build the expression in context
            var body = setLocals.Concat(expressionList);

            //wrap as block
            var block = Expression.Block(parameters.Concat(variables), body);

            //assign body to function
            return Expression.Lambda<Func<object[], T>>(block, argExp);
        }
        #endregion Validation Rule Expression construction
    }
}
