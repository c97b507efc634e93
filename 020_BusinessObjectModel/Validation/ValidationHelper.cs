/*
 * Helper methods that validation scripts call through the Helper object. They look up entities,
 * test values against named patterns in RegexLibrary, and evaluate collections by reflection or by
 * dynamic LINQ text. Most public methods take one object array whose positions carry the
 * arguments, so callers must supply them in the order each method reads them. Type names resolve
 * through ValidationHelperTypeCache, and the generic entity lookup is reached by reflection
 * through a MethodInfo cached per instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Common;
using CYRETIX.Common;
using System.Linq.Dynamic.Core;

namespace CYRETIX.Sequoia.BusinessObjectModel.Validation
{
    public class ValidationHelper
    {
        /// <summary>
        /// Holds the open generic GenericEntityLookup method. It is found by name with non-public
        /// instance binding flags, so renaming that method breaks EntityLookup.
        /// </summary>
        private MethodInfo m_GetEntityLookupInfo;
        private MethodInfo GetEntityLookupInfo
        {
            get
            {
                if (m_GetEntityLookupInfo == null)
                {
                    m_GetEntityLookupInfo = GetType().GetMethod(
                        "GenericEntityLookup",
                        BindingFlags.NonPublic | BindingFlags.Instance);
                }
                return m_GetEntityLookupInfo;
            }
        }

        /// <summary>
        /// Expects an array of entity type name, value, property name and PersistenceManager. The
        /// first three are read with ToString, so a null in any of them throws
        /// NullReferenceException; a fourth element that is not a PersistenceManager becomes null.
        /// </summary>
        public bool EntityLookup(object[] entityLookupParameters)
        {
            string entityTypeName = entityLookupParameters[0].ToString();
            string valueToValidate = entityLookupParameters[1].ToString();
            string lookupProperty = entityLookupParameters[2].ToString();
            FensaFen.Persistence.PersistenceManager manager = entityLookupParameters[3] as FensaFen.Persistence.PersistenceManager;

            // The name is resolved under the BusinessObjectModel namespace prefix. An unresolved
            // name gives a null type, and MakeGenericMethod then throws.
            var type = ValidationHelperTypeCache.RetrieveType(entityTypeName);

            // Closes the generic method over the resolved type, invokes it on this instance, and
            // unboxes the bool result.
            return (bool)GetEntityLookupInfo.MakeGenericMethod(type).Invoke(this,
                new object[] { valueToValidate, lookupProperty, manager }
                );
        }

        private bool GenericEntityLookup<TBusinessObject>(string valueToValidate, string propertyName, FensaFen.Persistence.PersistenceManager manager)
        {
            var query = new FensaFen.Persistence.Rdb.RdbQuery(typeof(TBusinessObject), propertyName,
                FensaFen.Persistence.EntityQueryOp.EQ, valueToValidate);
            // True when an entity of TBusinessObject exists whose propertyName equals
            // valueToValidate; a null entity means no match.
            return !manager.GetEntity(query).IsNullEntity;
        }

        /// <summary>
        /// The numeric overloads format the value with Convert.ToString in the current culture, so
        /// 1.5 may become 1,5 before the string overload tests it.
        /// </summary>
        public static bool RegularExpressionLookup(string regularExpressionName, float valueToValidate)
        {
            return RegularExpressionLookup(regularExpressionName, System.Convert.ToString(valueToValidate));
        }

        public static bool RegularExpressionLookup(string regularExpressionName, double valueToValidate)
        {
            return RegularExpressionLookup(regularExpressionName, System.Convert.ToString(valueToValidate));
        }

        public static bool RegularExpressionLookup(string regularExpressionName, string valueToValidate)
        {
            // The pattern is the value of a public field on RegexLibrary named
            // regularExpressionName. An unknown name fails the check instead of throwing.
            var regexField = typeof(RegexLibrary).GetField(regularExpressionName);

            if (regexField == null)
                return false;

            // GetValue ignores its argument for a static field, and a field whose value is not a
            // string passes null as the pattern.
            return RegexLibrary.TestValid(regexField.GetValue(typeof(RegexLibrary)) as string, valueToValidate);
        }

        /// <summary>
        /// Expects an array of object, expected total, dot-separated path to a collection, and
        /// property to sum. Both totals are converted to decimal, which keeps 15 significant
        /// digits, so 0.1 + 0.2 summed as doubles still equals an expected 0.3.
        /// </summary>
        public static bool IsSumEqual(object[] matchTotalPriceParameters)
        {
            object objectToValidate = matchTotalPriceParameters[0];
            double totalPriceAtEntityLevel = System.Convert.ToDouble(matchTotalPriceParameters[1]);
            string pathToChild = matchTotalPriceParameters[2] as string;
            string propertyToSum = matchTotalPriceParameters[3] as string;

            var enumerableProperty = RetrieveEnumerableProperty(objectToValidate, pathToChild);
            var totalPriceAtItemLevel = EvaluateSumOfEnumerablePropertyValue(enumerableProperty.GetEnumerator(), propertyToSum);

            return System.Convert.ToDecimal(totalPriceAtEntityLevel) == System.Convert.ToDecimal(totalPriceAtItemLevel);
        }

        private static IEnumerable RetrieveEnumerableProperty(object parent, string propertyPath)
        {
            // Takes the text before the first dot as the next property name, so Order.Lines reads
            // Order first. A path with no dot, or one that starts with a dot, is used whole.
            var childNodeName = propertyPath.IndexOf('.') > 0
                                    ? propertyPath.Substring(0, propertyPath.IndexOf('.'))
                                    : propertyPath;
            // A missing property name makes GetProperty return null, and the chained GetValue then
            // throws NullReferenceException.
            var childObject = parent.GetType().GetProperty(childNodeName).GetValue(parent, null);

            if (childNodeName == propertyPath)
                return childObject as IEnumerable;

            // Recurses on the rest of the path, so Order.Lines continues with Lines on the Order
            // value. The last segment's value is returned as IEnumerable, or as null if it is not
            // one.
            return RetrieveEnumerableProperty(childObject, propertyPath.Substring(childNodeName.Length + 1));
        }

        private static double EvaluateSumOfEnumerablePropertyValue(IEnumerator enumerator, string propertyToSum)
        {
            double totalToCheck = 0;

            while (enumerator.MoveNext())
            {
                // Each item's property is looked up on the type resolved from the item's short
                // class name, so item types must resolve under the BusinessObjectModel prefix. A
                // null property value converts to 0.
                var property = ValidationHelperTypeCache.RetrieveType(enumerator.Current.GetType().Name).GetProperty(propertyToSum).GetValue(enumerator.Current, null);
                totalToCheck += System.Convert.ToDouble(property);
            }
            return totalToCheck;
        }

        /// <summary>
        /// Expects an array of collection, where clause, select clause and expected value. The
        /// aggregate is compared to the expected value with exact double equality, and an empty
        /// collection sums to 0.
        /// </summary>
        public static bool SumUsingLinq(object[] parameters)
        {
            var sumToEqual = System.Convert.ToDouble(parameters[3]);
            return DoDynamicLinqToDouble(parameters).Sum() == sumToEqual;
        }

        public static bool MinUsingLinq(object[] parameters)
        {
            var minToEqual = System.Convert.ToDouble(parameters[3]);
            // Min and Max on an empty sequence throw InvalidOperationException instead of
            // returning false.
            return DoDynamicLinqToDouble(parameters).Min() == minToEqual;
        }

        public static bool MaxUsingLinq(object[] parameters)
        {
            var maxToEqual = System.Convert.ToDouble(parameters[3]);
            return DoDynamicLinqToDouble(parameters).Max() == maxToEqual;
        }

        /// <summary>
        /// The Find methods expect an array of collection, where clause and select clause, and
        /// count the projected matches: none, exactly one, or at least one.
        /// </summary>
        public static bool FindNoMatchingValueUsingLinq(object[] parameters)
        {
            return DoDynamicLinq(parameters).Count() == 0;
        }

        public static bool FindOneMatchingValueUsingLinq(object[] parameters)
        {
            return DoDynamicLinq(parameters).Count() == 1;
        }

        /// <summary>
        /// Declared with params, so a script can pass the three values directly instead of building
        /// an array.
        /// </summary>
        public static bool FindAnyMatchingValueUsingLinq(params object[] parameters)
        {
            return DoDynamicLinq(parameters).Count() > 0;
        }

        private static IQueryable DoDynamicLinq(object[] parameters)
        {
            var query = parameters[0] as IEnumerable;
            var whereClause = parameters[1] as string;
            var selectClause = parameters[2] as string;

            // Both clauses are always applied; an empty where or select string is not skipped here
            // as it is in DoDynamicLinqToDouble.
            return query.AsQueryable()
                .Where(whereClause)
                .Select(selectClause);
        }

        private static IQueryable<double> DoDynamicLinqToDouble(object[] parameters)
        {
            var query = parameters[0] as IEnumerable;
            var whereClause = parameters[1] as string;
            var selectClause = parameters[2] as string;

            var converterClause = string.IsNullOrEmpty(selectClause)
                                      ? "Convert.ToDouble(it)"
                                      : selectClause;

            // The where clause is optional and is skipped when null or empty.
            if (!string.IsNullOrEmpty(whereClause))
            {
                return query.AsQueryable()
                    .Where(whereClause)
                    .Select(converterClause)
                    .Cast<double>();
            }

            return query.AsQueryable()
                .Select(converterClause)
                .Cast<double>();
        }

        /// <summary>
        /// Method to ensure that all return values equal in a collection
        /// </summary>
        /// <param name="query">collection to validate</param>
        /// <param name="propertyName">property path (dynamic linq)</param>
        /// <returns></returns>
        public static bool AreAllSameValue(object[] parameters)
        {
            // Expects an array of collection and property expression.
            var query = parameters[0] as IEnumerable;
            var propertyName = parameters[1] as string;

            if (query == null)
                return false;
            // Passes only when exactly one distinct value exists, so an empty collection fails
            // just as a null one does. For example, values 5, 5, 5 pass and 5, 5, 7 fail.
            return query.AsQueryable().Select(propertyName, "it").Distinct().Count() == 1;
        }

        /// <summary>
        /// This method checks the following condition against a collection:
        /// Based upon a filte perform the Count(propertyToEvaluate) = Count()
        /// </summary>
        /// <param name="query">collection to validate</param>
        /// <param name="filter">a dynamic linq filter</param>
        /// <param name="propertyToEvaluate">the value that has to be the same at the end of filtering</param>
        /// <returns>Result of the condition</returns>
        /// <remarks>
        /// dynamic linq example
        /// 1. Select * from Device Where ActionCode == Insert
        /// 2. ActionCode == Insert
        /// 3. Select(ActionCode) != null ? Select (ActionCode).Distinct().Count() : 0
        /// 4. ActionCode.Distinct().Count() 
        /// </remarks>
        public static bool HaveAllSameValue(object[] parameters)
        {
            var query = parameters[0] as IEnumerable;
            var filter = parameters[1] as string;
            var propertyToEvaluate = parameters[2] as string;

            if (query == null)
                return true;
            // Projection does not change the count, so this passes only when the filter keeps
            // every element. For example, three devices of which two have ActionCode == Insert
            // give 2 against 3 and fail.
            return query.AsQueryable().Where(filter).Select(propertyToEvaluate, "it").Count()
                == query.AsQueryable().Count();
        }

        /// <summary>
        /// This method checks the following condition against a collection:
        /// Either the filter matches no value of propertyToEvaluate,
        /// or the whole collection holds at most one distinct value of propertyToEvaluate
        /// </summary>
        /// <param name="query">collection to validate</param>
        /// <param name="filter">a dynamic linq filter</param>
        /// <param name="propertyToEvaluate">the value that has to be the same at the end of filtering</param>
        /// <returns>Result of the condition</returns>
        /// <remarks>
        /// dynamic linq example
        /// 1. Select * from Device Where ActionCode == Insert
        /// 2. ActionCode == Insert
        /// 3. Select(ActionCode) != null ? Select (ActionCode).Distinct().Count() : 0
        /// 4. ActionCode.Distinct().Count() 
        /// </remarks>
        public static bool HaveAllSameOrNoMatchingValue(object[] parameters)
        {
            var query = parameters[0] as IEnumerable;
            var filter = parameters[1] as string;
            var propertyToEvaluate = parameters[2] as string;

            // A null collection passes here, whereas AreAllSameValue fails it.
            if (query == null)
                return true;

            // Apply filter
            if (query.AsQueryable().Where(filter)
                .Select(propertyToEvaluate, "it")
                .Distinct().Count() == 0)
                return true;


            // Reached only when the filter matched something. For example, codes Insert, Insert,
            // Delete filtered on Insert give one match but two distinct codes overall, so the
            // check fails.
            return query.AsQueryable()
                .Select(propertyToEvaluate, "it")
                .Distinct().Count()
                <= 1;
        }

        public static bool IsNotNullOrEmptyTrimmedString(string valueToValidate)
        {
            if (valueToValidate == null)
                return false;
            // A string of only whitespace fails, as null does; any other character makes it pass.
            return valueToValidate.Trim() != string.Empty;
        }
    }
}
