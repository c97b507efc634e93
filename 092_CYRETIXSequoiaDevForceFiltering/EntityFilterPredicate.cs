/*
 * Evaluates the expressions of an RdbQuery in memory against one Entity, so a query can be tested
 * on an object already loaded. The expression list is read as postfix: clauses and subqueries push
 * a boolean onto a stack, and And/Or/Not operators pop their operands and push the result. Each
 * clause reads the named column, converts the query value to the column's data type (or to the
 * type of another column's value), and compares with the query operator, including Between on a
 * value list and a Like with leading or trailing percent wildcards. Subqueries recurse into a
 * related entity that is reached by reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DevForce.Filtering
{
    public static class EntityFilterPredicate
    {
        /// <summary>
        /// Extension method for RdbQuery; it uses only the query's expression list, never the
        /// database.
        /// </summary>
        public static bool MatchOnEntity<TEntity>(this RdbQuery query, TEntity entity)
            where TEntity : Entity
        {
            return MatchExpressionsOnEntity(query.QueryExpressions, entity);
        }

        static bool MatchExpressionsOnEntity(IEnumerable<IEntityQueryExpression> entityQueryExpressions, Entity entity)
        {            
            // Postfix evaluation: e.g. clause A, clause B, And pushes A, pushes B, then pops both
            // and pushes A & B.
            var stack = new Stack<bool>();
            foreach (IEntityQueryExpression expression in entityQueryExpressions)
            {
                bool result;
                if (expression is EntityQueryClause)
                {
                    result = ProcessQueryClause((EntityQueryClause)expression, entity);
                    stack.Push(result);
                }
                else if (expression is EntitySubquery)
                {
                    result = ProcessSubquery((EntitySubquery)expression, entity);
                    stack.Push(result);
                }
                else if (EntityBooleanOp.And.Equals(expression) || EntityBooleanOp.Or.Equals(expression))
                {
                    // An And or Or with fewer than two values on the stack is skipped, leaving the
                    // stack unchanged.
                    if (stack.Count >= 2)
                    {
                        var op = (EntityBooleanOp)expression;
                        // And and Or are commutative, so the pop order does not change the result.
                        bool leftOperand = stack.Pop();
                        bool rightOperand = stack.Pop();
                        result = ProcessBinaryOperator(op, leftOperand, rightOperand);
                        stack.Push(result);
                    }
                }
                else if (EntityBooleanOp.Not.Equals(expression))
                {
                    // A Not with an empty stack is skipped as well.
                    if (stack.Count >= 1)
                    {
                        var op = (EntityBooleanOp)expression;
                        bool operand = stack.Pop();
                        result = ProcessUnaryOperator(op, operand);
                        stack.Push(result);
                    }
                }
                else
                {
                    // Any expression that is not a clause, a subquery or one of the three boolean
                    // operators stops evaluation.
                    throw new FensaFenException("Invalid query clause");
                }               
            }

            // A query with no expressions, or only skipped operators, matches every entity.
            if (stack.Count <= 0)
                return true;

            bool symplifiedResult = stack.Pop();
            // Values left on the stack are joined with And, e.g. three clauses with no operators
            // give true only if all three are true.
            while (stack.Count > 0)
            {
                bool leftOperand = stack.Pop();
                symplifiedResult = ProcessBinaryOperator(EntityBooleanOp.And, symplifiedResult, leftOperand);
            }
            return symplifiedResult;
        }

        static bool ProcessUnaryOperator(EntityBooleanOp op, bool local2)
        {
            // Returns false for any operator other than Not.
            return op == EntityBooleanOp.Not && !local2;
        }
        
        static bool ProcessBinaryOperator(EntityBooleanOp op, bool local2, bool local3)
        {
            // Non-short-circuit & and |; any other operator gives false.
            return op == EntityBooleanOp.And ? local2 & local3 :
                op == EntityBooleanOp.Or ? local2 | local3 : false;
        }

        static bool ProcessSubquery(EntityQuery subquery, Entity entity)
        {
            // Reads the property whose name equals the subquery's entity type name and evaluates
            // the subquery's expressions against that related entity.
            Entity subEntity = (Entity)entity.GetType().GetProperty(subquery.EntityType.Name).GetValue(entity, null);
            return MatchExpressionsOnEntity(subquery.QueryExpressions, subEntity);
        }

        static bool ProcessQueryClause(EntityQueryClause clause, Entity entity)
        {
            return EntityMatchesQueryClause(entity, clause);
        }

        static bool EntityMatchesQueryClause(Entity entity, EntityQueryClause queryClause)
        {            
            string columnName = queryClause.ColumnName;
            // Null when the column does not exist, holds null, or holds a value that is not
            // IComparable.
            IComparable fieldValue = GetFieldValueFromEntity(entity, columnName);
            // Null checks are answered before any type conversion, so they work even on columns
            // whose type has no conversion below.
            if (queryClause.Operator == EntityQueryOp.IsNull || queryClause.Operator == EntityQueryOp.IsNotNull)
            {
                return MatchOnNullField(queryClause.Operator, fieldValue);                
            }
            Type valueType = GetActualValueType(entity, columnName);
            // A collection value is treated as a list of operands, and only Between accepts one.
            if (queryClause.ColumnValue is ICollection)
            {
                IList valueList = (IList)queryClause.ColumnValue;
                return MatchField(queryClause.Operator, fieldValue, valueList);
                
            }
            else
            {
                // queryValue may be a non-ICollection value of a different type than the column type, so convert it into the same type
                IComparable expectedValue = GetExpectedValueFromQuery(queryClause.ColumnValue, valueType, fieldValue, entity);   
                // When the conversion yields null, MatchField falls back to null semantics, so EQ
                // then means IsNull.
                return MatchField(queryClause.Operator, fieldValue, expectedValue);
            }
        }


        static Type GetActualValueType(Entity entity, string columnName)
        {
            // Null when the column is absent from the entity's table.
            if (entity.Table.Columns.Contains(columnName))
            {
                Type type = entity.Table.Columns[columnName].DataType;
                return type;
            }
            else
            {
                return null;
            }
        }

        static IComparable GetExpectedValueFromQuery<T>(object queryValue, Type valueType, T actualValue, Entity entity)
        {
            // The query compares against another column of the same entity; that column's value is
            // converted to the type of this field's value by the overload below.
            if (queryValue is EntityColumn)
            {
                EntityColumn ec = queryValue as EntityColumn;
                object otherValue = entity[ec.ColumnName];
                return GetExpectedValueFromQuery(otherValue, actualValue, null);                
            }
            else if (valueType.Equals(typeof(int)))
                return Convert.ToInt32(queryValue);
            else if (valueType.Equals(typeof(string)))
                return Convert.ToString(queryValue);
            else if (valueType.Equals(typeof(bool)))
                return Convert.ToBoolean(queryValue);
            else if (valueType.Equals(typeof(double)))
                return Convert.ToDouble(queryValue);
            else if (valueType.Equals(typeof(decimal)))
                return Convert.ToDecimal(queryValue);
            else if (valueType.Equals(typeof(DateTime)))
            {
                // An empty or null string for a DateTime column becomes null instead of a parse
                // failure, so EQ with "" matches a null field.
                if (queryValue is DateTime)
                {
                    return (DateTime)queryValue;
                }
                else
                {
                    if (string.IsNullOrEmpty(queryValue as string))
                        return null;

                    return Convert.ToDateTime(queryValue);
                }
            }
            else if (valueType.Equals(typeof(Guid)))
            {
                // Same rule for Guid columns: an empty string becomes null rather than being
                // parsed.
                if (queryValue is Guid)
                {
                    return (Guid)queryValue;
                }
                else
                {
                    if (string.IsNullOrEmpty(queryValue as string))
                        return null;

                    return new Guid(Convert.ToString(queryValue));
                }
            }            
            else
                return null;
        }

        /// <summary>
        /// Picks the conversion from the runtime type of actualValue rather than from a column's
        /// declared type; types not listed give null.
        /// </summary>
        static IComparable GetExpectedValueFromQuery<T>(object queryValue, T actualValue, Entity entity)
        {
            if (queryValue is EntityColumn)
            {
                EntityColumn ec = queryValue as EntityColumn;
                object otherValue = entity[ec.ColumnName];
                return GetExpectedValueFromQuery(actualValue, otherValue, null);                
            }
            else if (actualValue is int)
                return Convert.ToInt32(queryValue);
            else if (actualValue is string)
                return Convert.ToString(queryValue);
            else if (actualValue is bool)
                return Convert.ToBoolean(queryValue);
            else if (actualValue is double)
                return Convert.ToDouble(queryValue);
            else if (actualValue is decimal)
                return Convert.ToDecimal(queryValue);
            else if(actualValue is DateTime)
            {
                if (queryValue is DateTime)
                {
                    return (DateTime)queryValue;
                }
                else
                {
                    if (string.IsNullOrEmpty(queryValue as string))
                        return null;

                    return Convert.ToDateTime(queryValue);
                }
            }
            else if (actualValue is Guid)
            {
                if (queryValue is Guid)
                {
                    return (Guid)queryValue;
                }
                else
                {
                    if (string.IsNullOrEmpty(queryValue as string))
                        return null;

                    return new Guid(Convert.ToString(queryValue));
                }
            }            
            else
                return null;
        }

        static IComparable GetFieldValueFromEntity(Entity entity, string fieldname)
        {
            // Missing columns read as null instead of throwing from the entity indexer.
            if (!entity.Table.Columns.Contains(fieldname))
                return null;

            // The indexer result is handed back only if it is IComparable; any other value becomes
            // null.
            object value = entity[fieldname];
            if (value != null)
            {
                // Explicitly check for comparable types.
                return value as IComparable;
            }
            else
                return null;
        }

        static bool MatchField(EntityQueryOp queryOp, IComparable actualValue, IComparable expectedValue)
        {
            // A null expected value turns EQ and NE into null and not-null tests.
            if (expectedValue == null)
                return MatchOnNullField(queryOp, actualValue);
            else
                return MatchOnNonNullField(queryOp, actualValue, expectedValue);
        }

        static bool MatchField(EntityQueryOp queryOp, IComparable actualValue, IList expectedValues)
        {
            if (queryOp == EntityQueryOp.Between)
                return MatchOnBetween(actualValue, expectedValues);

            // Any operator other than Between with a list value throws.
            throw new UnsupportedFilterQueryOperationException(queryOp, actualValue, expectedValues.ToString());
        }

        static bool MatchOnNullField(EntityQueryOp queryOp, IComparable actualValue)
        {
            // Operators other than IsNull, EQ, IsNotNull and NE are false when the expected value
            // is null.
            if (queryOp == EntityQueryOp.IsNull || queryOp == EntityQueryOp.EQ)
                return actualValue == null;
            else if (queryOp == EntityQueryOp.IsNotNull || queryOp == EntityQueryOp.NE)
                return actualValue != null;

            return false;
        }

        static bool MatchOnNonNullField(EntityQueryOp queryOp, IComparable actualValue, IComparable expectedValue)
        {
            // Comparisons call the expected value's CompareTo, so the signs are reversed: for GT
            // with actual 10 and expected 5, 5.CompareTo(10) < 0 gives true.
            if (queryOp == EntityQueryOp.EQ)
            {
                return expectedValue.CompareTo(actualValue) == 0;
            }
            else if (queryOp == EntityQueryOp.NE)
            {
                return expectedValue.CompareTo(actualValue) != 0;
            }
            else if (queryOp == EntityQueryOp.GT)
            {
                return expectedValue.CompareTo(actualValue) < 0;
            }
            else if (queryOp == EntityQueryOp.GE)
            {
                return expectedValue.CompareTo(actualValue) <= 0;
            }
            else if (queryOp == EntityQueryOp.LT)
            {
                return expectedValue.CompareTo(actualValue) > 0;
            }
            else if (queryOp == EntityQueryOp.LE)
            {
                return expectedValue.CompareTo(actualValue) >= 0;
            }
            else if (queryOp == EntityQueryOp.Like)
            {
                return MatchOnLike(actualValue, expectedValue);
            }

            // Operators such as Between or IsNull reaching here with a single value throw.
            throw new UnsupportedFilterQueryOperationException(queryOp, actualValue, expectedValue);
        }

        static bool MatchOnBetween(IComparable actualValue, IList expectedValues)
        {
            // Needs at least two bounds and a non-empty actual value; only the first two list
            // items are used as low and high.
            if (expectedValues == null || expectedValues.Count < 2 || actualValue == null || string.Empty.Equals(actualValue.ToString()))
            {
                return false;
            }
            string actual = actualValue.ToString();
            // Between works only numerically: the actual value and every item in the list must
            // parse as double, otherwise the result is false.
            if (BetweenComparisonValuesAreNumeric(actual, expectedValues))
            {
                double actualDouble = double.Parse(actual);
                // Inclusive range, e.g. actual "5" with bounds 1 and 10 gives 5 >= 1 and 5 <= 10,
                // true; 10 itself also matches.
                if (actualDouble >= double.Parse(expectedValues[0].ToString())
                    && actualDouble <= double.Parse(expectedValues[1].ToString()))
                {
                    return true;
                }
            }
            return false;
        }
        static bool BetweenComparisonValuesAreNumeric(string actualValue, IList expectedValues)
        {
            double result;
            // The parsed value is discarded; TryParse only checks that the text is numeric.
            if (!double.TryParse(actualValue, out result))
            {
                return false;
            }
            foreach (object item in expectedValues)
            {
                if (item == null || !double.TryParse(item.ToString(), out result))
                {
                    return false;
                }
            }
            return true;
        }

        static bool MatchOnLike(IComparable actualValue, IComparable expectedValue)
        {
            if (actualValue == null)
                return false;

            string actualStrValue = actualValue.ToString();
            string expectedStrValue = expectedValue.ToString();
            // Values of zero or one character skip wildcard handling, so "%" alone matches only a
            // value that compares equal to it.
            if (string.IsNullOrEmpty(actualStrValue) || string.IsNullOrEmpty(expectedStrValue) || 
                actualStrValue.Length == 1 || expectedStrValue.Length == 1)
                return actualValue.CompareTo(expectedValue) == 0;

            // Wildcards are only a leading and/or trailing percent sign, matched
            // case-insensitively: "%abc%" finds "abc" anywhere, "%abc" tests the end, "abc%" tests
            // the start.
            if (expectedStrValue.StartsWith("%", StringComparison.OrdinalIgnoreCase))
            {
                // if expression ends with % too
                if (expectedStrValue.EndsWith("%", StringComparison.OrdinalIgnoreCase))
                {
                    // column's value can have anything before or after expected
                    return actualStrValue.IndexOf(expectedStrValue.Substring(1, expectedStrValue.Length - 2), StringComparison.OrdinalIgnoreCase) >= 0;
                }
                else
                {
                    // column's value can have anything before expected
                    return actualStrValue.EndsWith(expectedStrValue.Substring(1, expectedStrValue.Length - 1), StringComparison.OrdinalIgnoreCase);
                }
            }
            else if (expectedStrValue.EndsWith("%"))
            {
                // column's value can have anything after expected
                return actualStrValue.StartsWith(expectedStrValue.Substring(0, expectedStrValue.Length - 1), StringComparison.OrdinalIgnoreCase);
            }

            // A pattern with no leading or trailing percent falls back to an exact CompareTo.
            return actualValue.CompareTo(expectedValue) == 0;
        }
    }
}
