/*
 * Evaluates a dot-separated property path against an object by reflection and flattens every
 * collection met along the way into one array of results. Each step takes the first path segment,
 * reads that property and recurses on the rest; when the current object is a non-string
 * collection, the remaining path is applied to each element and the results are concatenated. A
 * null object reached mid-path makes the whole evaluation return null instead of an array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Common
{
    public class PropertyPathEvaluator
    {
        private static PropertyPathEvaluator m_Instance;
        /// <summary>
        /// The static entry point reuses one lazily created instance; the evaluator keeps no
        /// per-call state.
        /// </summary>
        public static object[] EvaluatePath(object targetObject, string expression)
        {
            if (m_Instance == null)
            {
                m_Instance = new PropertyPathEvaluator();
            }
            return m_Instance.EvaluateExpression(targetObject, expression);
        }
        public object[] EvaluateExpression(object targetObject, string expression)
        {
            try
            {
                // ToArray stays inside the try because evaluation is lazy: nulls found during
                // enumeration are thrown only here, and must be turned into a null result.
                return InternalEvaluateExpression(targetObject, expression).ToArray();
            }
            catch (NullPropertyInPropertyPathException)
            {
                return null;
            }
        }
        private IEnumerable<object> InternalEvaluateExpression(object targetObject, string expression)
        {
            // An empty path returns the object itself, even null, as a one-element result.
            if (string.IsNullOrEmpty(expression))
                return new[] { targetObject };
            if (IsObjectEnumerable(targetObject))
                return EvaluateEnumerable((IEnumerable)targetObject, expression);

            return EvaluatePropertyPath(targetObject, expression);
        }

        private IEnumerable<object> EvaluateEnumerable(IEnumerable targetEnumerable, string expression)
        {
            return targetEnumerable.Cast<object>().SelectMany(t => EvaluatePropertyPath(t, expression),
                                                              (t, r) => r);
        }

        private IEnumerable<object> EvaluatePropertyPath(object objectToEvaluate, string propertyPath)
        {
            if (objectToEvaluate == null)
                throw new NullPropertyInPropertyPathException();
            // Example: "Orders.Lines" on a customer reads Orders, then evaluates "Lines" on each
            // order and yields every line of every order.
            if (propertyPath.Contains('.')) return EvaluateMultiPartPropertyPath(propertyPath, objectToEvaluate);
            return EvaluateSimplePropertyPath(propertyPath, objectToEvaluate);
        }

        private IEnumerable<object> EvaluateMultiPartPropertyPath(string propertyPath, object objectToEvaluate)
        {
            var parentProperty = propertyPath.Substring(0, propertyPath.IndexOf('.'));
            var childPath = propertyPath.Substring(propertyPath.IndexOf('.') + 1);
            var propertyValue = objectToEvaluate.GetType().GetProperty(parentProperty).GetValue(objectToEvaluate, null);
            return InternalEvaluateExpression(propertyValue, childPath);
        }

        private IEnumerable<object> EvaluateSimplePropertyPath(string propertyName, object objectToEvaluate)
        {
            PropertyInfo propertyInfo = objectToEvaluate.GetType().GetProperty(propertyName);
            if (propertyInfo == null)
                throw new ArgumentException(string.Format("Property '{0}' does not exist on object '{1}",
                                                          propertyName, objectToEvaluate.GetType()));
            var value = propertyInfo.GetValue(objectToEvaluate, null);
            // A leaf collection is expanded into its elements, while a null leaf value is yielded
            // as a null element rather than aborting; strings count as scalars.
            if (value is IEnumerable && !(value is string))
            {
                IEnumerator valueEnumerator = ((IEnumerable) value).GetEnumerator();
                try
                {
                    while (valueEnumerator.MoveNext())
                        yield return valueEnumerator.Current;
                }
                finally
                {
                    // Disposes the enumerator as foreach would, including when the caller stops
                    // enumerating early.
                    IDisposable disposable = valueEnumerator as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
            }
            else yield return value;
        }

        private bool IsObjectEnumerable(object target)
        {
            return target is IEnumerable && !(target is string);
        }
        private class NullPropertyInPropertyPathException : Exception
        {
            public NullPropertyInPropertyPathException()
            {
            }
        }
    }
}
