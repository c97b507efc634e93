using System;
using System.Globalization;

namespace CYRETIX.Sequoia.Common
{
    /// <summary>
    /// Marks a property whose value must have a length within bounds; <see cref="PropertyValidator" /> checks it.
    /// (Written for the build: the segments of CYRETIX.Sequoia.EdiMessages use it and no file held it.)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ValidStringLengthAttribute : Attribute, IValidPropertyAttribute
    {
        private readonly int m_MinimumLength;
        private readonly int m_MaximumLength;
        private readonly bool m_IsOptional;

        /// <summary>
        /// A mandatory value of at most <paramref name="maximumLength" /> characters.
        /// </summary>
        public ValidStringLengthAttribute(int maximumLength) : this(0, maximumLength, false)
        {
        }

        /// <summary>
        /// A mandatory value of <paramref name="minimumLength" /> to <paramref name="maximumLength" /> characters.
        /// </summary>
        public ValidStringLengthAttribute(int minimumLength, int maximumLength) : this(minimumLength, maximumLength, false)
        {
        }

        /// <param name="minimumLength">The fewest characters allowed.</param>
        /// <param name="maximumLength">The most characters allowed.</param>
        /// <param name="isOptional">True when the value may be left null or empty.</param>
        public ValidStringLengthAttribute(int minimumLength, int maximumLength, bool isOptional)
        {
            m_MinimumLength = minimumLength;
            m_MaximumLength = maximumLength;
            m_IsOptional = isOptional;
        }

        public bool IsValid<T>(T valueToBeTested)
        {
            string value = valueToBeTested == null ? null : Convert.ToString(valueToBeTested, CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value) && m_IsOptional)
                return true;
            int length = value == null ? 0 : value.Length;
            return length >= m_MinimumLength && length <= m_MaximumLength;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "length must be {0} to {1}", m_MinimumLength, m_MaximumLength);
        }
    }
}
