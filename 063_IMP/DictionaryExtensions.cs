// Written for the build (no file of the first commit holds it): the dictionary read that the installer's state bag
// (145_UI) and the declaration builder's context (042_Service) call, giving the default for a missing key.
using System.Collections.Generic;

namespace CYRETIX.Common
{
    /// <summary>
    /// Extension methods on dictionaries
    /// </summary>
    public static class DictionaryExtensions
    {
        /// <summary>
        /// The value held under <paramref name="key"/>, or the default of <typeparamref name="TValue"/> when the dictionary is null or lacks the key.
        /// </summary>
        public static TValue SafeGetValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            TValue value;
            return dictionary != null && key != null && dictionary.TryGetValue(key, out value) ? value : default(TValue);
        }

        /// <summary>
        /// The value held under <paramref name="key"/> of a state bag as a <typeparamref name="TResult"/>, or its default when the key is missing or holds another type.
        /// </summary>
        public static TResult SafeGetValue<TResult>(this IDictionary<string, object> dictionary, string key)
        {
            return dictionary.SafeGetValue<string, object, TResult>(key);
        }

        /// <summary>
        /// The value held under <paramref name="key"/> as a <typeparamref name="TResult"/>, or its default when the key is missing or holds another type.
        /// </summary>
        public static TResult SafeGetValue<TKey, TValue, TResult>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            object value = dictionary.SafeGetValue(key);
            return value is TResult ? (TResult)value : default(TResult);
        }
    }
}
