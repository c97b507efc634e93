using System;
using System.Linq.Expressions;

namespace CYRETIX.Common
{
    /// <summary>
    /// Extension methods on any object
    /// </summary>
    public static class ExtentionMethods
    {
        /// <summary>
        /// Gets the name of the member the expression reads on the given instance, e.g. <c>this.GetMemberName(x => x.Login)</c>.
        /// </summary>
        public static string GetMemberName<T, TResult>(this T instance, Expression<Func<T, TResult>> expression)
        {
            if (expression == null)
            {
                throw new ArgumentException("The expression cannot be null.", "expression");
            }

            return Utilities.GetMemberName(Expression.Lambda<Action<T>>(expression.Body, expression.Parameters));
        }

        /// <summary>
        /// Gets the name of the member the expression reads, e.g. <c>((Expression&lt;Func&lt;T, object&gt;&gt;)(x => x.Login)).GetMemberName()</c>.
        /// </summary>
        public static string GetMemberName<T>(this Expression<Func<T, object>> expression)
        {
            return Utilities.GetMemberName(expression);
        }

        /// <summary>
        /// Gets the name of the member of <typeparamref name="T"/> the expression reads, called on any instance, e.g. <c>this.GetMemberName&lt;RowViewObject&gt;(x => x.LineNumber)</c>.
        /// </summary>
        public static string GetMemberName<T>(this object instance, Expression<Func<T, object>> expression)
        {
            return Utilities.GetMemberName(expression);
        }
    }
}
