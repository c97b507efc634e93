using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace CYRETIX.Sequoia.Common
{
    /// <summary>
    /// Marks a property whose value must match a regular expression; <see cref="PropertyValidator" /> checks it.
    /// (Written for the build: the segments of CYRETIX.Sequoia.EdiMessages use it and no file held it.)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public sealed class ValidRegexAttribute : Attribute, IValidPropertyAttribute
    {
        private readonly string m_Pattern;
        private readonly bool m_IsOptional;

        /// <summary>
        /// A mandatory value: it must be set and match the pattern.
        /// </summary>
        public ValidRegexAttribute(string pattern) : this(pattern, false)
        {
        }

        /// <param name="pattern">The pattern the value must contain a match of.</param>
        /// <param name="isOptional">True when the value may be left null or empty.</param>
        public ValidRegexAttribute(string pattern, bool isOptional)
        {
            m_Pattern = pattern;
            m_IsOptional = isOptional;
        }

        public bool IsValid<T>(T valueToBeTested)
        {
            string value = valueToBeTested == null ? null : Convert.ToString(valueToBeTested, CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
                return m_IsOptional || (value != null && Regex.IsMatch(value, m_Pattern));
            return Regex.IsMatch(value, m_Pattern);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "value must match '{0}'", m_Pattern);
        }
    }
}
