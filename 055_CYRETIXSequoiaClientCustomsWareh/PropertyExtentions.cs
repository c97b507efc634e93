// Written for the build: the property-name helper the stock item record editor's view object raises its PropertyChanged events with.
using System;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing
{
    public static class PropertyExtentions
    {
        /// <summary>The name of the property that <paramref name="property"/> reads (e.g. <c>x =&gt; Name</c> gives "Name").</summary>
        public static string NameOf<T, TProperty>(T source, Expression<Func<T, TProperty>> property)
        {
            var body = property.Body;
            if (body is UnaryExpression unary)
                body = unary.Operand;
            return ((MemberExpression)body).Member.Name;
        }
    }
}
