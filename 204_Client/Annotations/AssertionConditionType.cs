/*
 * Four assertion condition kinds, each given an explicit value from 0 to 3.
 */
using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.Client.Transportation.Annotations
{
    [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames",
        Justification = "JetBrains Annotation")]
    public enum AssertionConditionType
    {
        /// <summary>
        /// IS_TRUE is 0, so it is the default value of an unset field of this type.
        /// </summary>
        IS_TRUE = 0,
        IS_FALSE = 1,
        IS_NULL = 2,
        IS_NOT_NULL = 3
    }
}
