using System;

namespace CYRETIX.Common.Domain.Tools
{
    /// <summary>
    /// Extension methods on any object
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Applies <paramref name="func"/> to the value (used after ?. to map a value that is present).
        /// </summary>
        public static TResult Let<T, TResult>(this T value, Func<T, TResult> func)
        {
            return func(value);
        }
    }
}
