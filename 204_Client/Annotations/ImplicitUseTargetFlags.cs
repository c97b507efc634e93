/*
 * Flags enum choosing whether implicit use applies to a type itself, to its members, or to both.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.Client.Transportation.Annotations
{
    [Flags]
    [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames",
        Justification = "JetBrains Annotation")]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        Members = 2,
        /// <summary>
        /// WithMembers is 1 | 2 = 3, while Default is just Itself, which is 1.
        /// </summary>
        WithMembers = Itself | Members
    }
}
