/*
 * Builds a single process-wide list of validation rules the first time Instance is read.
 * Construction scans the executing assembly once for each of nine business object types, finding
 * types assignable to DeclarationValidationRuleBase of that type. Each match is instantiated
 * through DeclarationRuleFactory and recorded with its context, process type, failure type and
 * target business object type. GetRules later filters that list by target type, so every caller
 * receives the same rule instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation
{
    public class StaticRuleCache
    {
        #region Fields

        private static StaticRuleCache m_Instance;

        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Filled only during construction; each entry wraps one rule instance that is handed out
        /// to every later caller.
        /// </summary>
        private readonly List<CachedDeclarationRule> m_CachedRules = new List<CachedDeclarationRule>();

        #endregion



        #region Constructors

        private StaticRuleCache()
        {
            CreateRuleCache();
        }

        #endregion


        #region Properties


        public static StaticRuleCache Instance
        {
            // The first read builds the instance, and with it the whole cache; later reads return
            // that same object.
            get { return m_Instance ?? (m_Instance = new StaticRuleCache()); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Create Rule Cache
        /// </summary>
        private void CreateRuleCache()
        {
            // Only types in this assembly are scanned, so rules defined elsewhere never enter the
            // cache.
            var assemblyTypes = Assembly.GetExecutingAssembly().GetTypes();

            AddRules<SadHeader>(assemblyTypes);
            AddRules<DeclarationItem>(assemblyTypes);
            AddRules<ValueBuildup>(assemblyTypes);
            AddRules<Taxline>(assemblyTypes);
            AddRules<Package>(assemblyTypes);
            AddRules<PreviousDocument>(assemblyTypes);
            AddRules<AIStatement>(assemblyTypes);
            AddRules<Document>(assemblyTypes);
            AddRules<Seal>(assemblyTypes);

        }

        /// <summary>
        /// Add Rule
        /// </summary>
        /// <typeparam name="TBusinessObject">TBusinessObject</typeparam>
        /// <param name="assemblyTypes">assemblyTypes</param>
        private void AddRules<TBusinessObject>(IEnumerable<Type> assemblyTypes) 
            where TBusinessObject : CYRETIXBusinessObject
        {
            m_Logger.DebugFormat("Finding rules of type:[{0}]", typeof (TBusinessObject).Name);

            // Types that inherit the base for another business object do not match here, since the
            // generic argument must be exactly TBusinessObject.
            IEnumerable<Type> ruleTypes = assemblyTypes.Where(type => typeof(DeclarationValidationRuleBase<TBusinessObject>).IsAssignableFrom(type));
            var ruleFactory = new DeclarationRuleFactory<TBusinessObject>();

            var list = ruleTypes.ToList();
            list.ForEach(ruleType =>
                {
                    var rule = ruleFactory.CreateDeclarationRule(ruleType);
                    // A rule the factory returns as null is skipped without logging.
                    if (rule != null)
                    {
                        m_Logger.DebugFormat("Adding a rule to the cache. Type:[{0}] Name:[{1}]", rule.GetType().Name, rule.RuleName);
                        // The last argument records the business object type; GetRules compares
                        // against a Type, so this is what ties the entry to its object kind.
                        m_CachedRules.Add(new CachedDeclarationRule(rule.ValidationContext, rule.ProcessType, rule.RuleType, rule, typeof(TBusinessObject)));            
                    }
                });
        }

        /// <summary>
        /// Get Rules
        /// </summary>
        /// <typeparam name="TBusinessObject">TBusinessObject</typeparam>
        /// <returns>Rules</returns>
        public IEnumerable<IDeclarationValidationRule<TBusinessObject>> GetRules<TBusinessObject>() where TBusinessObject: CYRETIXBusinessObject
        {
            // The cast holds because only entries registered under TBusinessObject pass the
            // filter; the query is lazy and re-reads the list on each enumeration.
            return m_CachedRules.Where(rule => rule.RuleType == typeof(TBusinessObject)).Select(rule => rule.Rule).Cast<IDeclarationValidationRule<TBusinessObject>>();
        }



        #endregion
    }
}
