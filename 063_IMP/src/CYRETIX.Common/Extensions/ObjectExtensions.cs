using System;

namespace CYRETIX.Common.Extensions
{
    /// <summary>
    /// Extension methods on any object
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Returns the result of <paramref name="func"/> on the value, or the default of <typeparamref name="TResult"/> when the value is null.
        /// </summary>
        public static TResult IfNotNull<T, TResult>(this T value, Func<T, TResult> func) where T : class
        {
            return value == null ? default(TResult) : func(value);
        }

        /// <summary>
        /// Tells whether the value is set (not null).
        /// </summary>
        public static bool IsNotNull(this object value)
        {
            return value != null;
        }
    }
}
