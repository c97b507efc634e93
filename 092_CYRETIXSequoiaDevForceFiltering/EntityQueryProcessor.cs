using System.Collections.Generic;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DevForce.Filtering
{
    /// <summary>
    /// A processor of <see cref="EntityQuery"/> objects.
    /// </summary>
    internal static partial class EntityQueryProcessor
    {
        #region Interface

        /// <summary>
        /// Processes a given <see cref="EntityQuery"/>.
        /// </summary>
        /// <param name="pEntityQuery">The <see cref="EntityQuery"/> to process.</param>
        /// <returns>True if it is determined to process successfully, false if not.</returns>
        /// <exception cref="FensaFenException">if the <see cref="EntityQuery"/> contains invalid clauses.</exception>
        public static bool ProcessQuery(EntityQuery pEntityQuery)
        {
            var stack = new Stack<bool>();

            bool localResult;

            foreach (object queryExpression in pEntityQuery.QueryExpressions)
            {
                if (queryExpression is EntityQueryClause)
                {
                    localResult = ProcessQueryClause((EntityQueryClause)queryExpression);
                    stack.Push(localResult);
                }
                else if (queryExpression is EntitySubquery)
                {
                    localResult = ProcessSubquery((EntitySubquery)queryExpression);
                    stack.Push(localResult);
                }
                else if (EntityBooleanOp.And.Equals(queryExpression) || EntityBooleanOp.Or.Equals(queryExpression))
                {
                    if (stack.Count >= 2)
                    {
                        var op = (EntityBooleanOp)queryExpression;
                        bool e1, e2;
                        e1 = stack.Pop();
                        e2 = stack.Pop();
                        localResult = ProcessBinaryOperator(op, e1, e2);
                        stack.Push(localResult);
                    }
                }
                else if (EntityBooleanOp.Not.Equals(queryExpression))
                {
                    if (stack.Count >= 1)
                    {
                        var op = (EntityBooleanOp)queryExpression;
                        bool e1;

                        e1 = stack.Pop();
                        localResult = ProcessUnaryOperator(op, e1);
                        stack.Push(localResult);
                    }
                }
                else
                {
                    throw new FensaFenException("Invalid query clause");
                }
            }

            if (stack.Count <= 0)
            {
                return false;
            }

            bool result = stack.Pop();

            while (stack.Count > 0)
            {
                bool localResult2 = stack.Pop();
                result = ProcessBinaryOperator(EntityBooleanOp.And, result, localResult2);
            }

            return result;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This method will process a unary operator against the passed in parameter.
        /// </summary>
        /// <param name="op">The operator type.</param>
        /// <param name="pLeft">The operand.</param>
        /// <returns>A boolean result.</returns>
        private static bool ProcessUnaryOperator(EntityBooleanOp op, object pLeft)
        {
            if (op == EntityBooleanOp.Not)
            {
                return false;
            }

            if (op == EntityBooleanOp.And)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// This method will process a binary operator against the two passin parameters.
        /// </summary>
        /// <param name="op">The operator type.</param>
        /// <param name="pLeft">The left handside parameter.</param>
        /// <param name="pRight">The right handside parameter.</param>
        /// <returns>A boolean result.</returns>
        private static bool ProcessBinaryOperator(EntityBooleanOp op, object pLeft, object pRight)
        {
            return op == EntityBooleanOp.Or ? ((bool)pLeft || (bool)pRight) : ((bool)pLeft && (bool)pRight);
        }

        #endregion
    }
}
