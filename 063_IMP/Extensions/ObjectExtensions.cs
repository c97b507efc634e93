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
        /// Runs <paramref name="action"/> on the value when it is not null (129 raises its PropertyChanged event this way).
        /// </summary>
        public static void IfNotNull<T>(this T value, Action<T> action) where T : class
        {
            if (value != null)
                action(value);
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
