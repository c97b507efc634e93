/*
 * Flags enum of implicit-use kinds, with single-bit values 1, 2, 4 and 8 that combine.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.Client.Transportation.Annotations
{
    [Flags]
    [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames",
        Justification = "JetBrains Annotation")]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default is 1 | 2 | 4 = 7 and covers every kind except
        /// InstantiatedNoFixedConstructorSignature (8). Enum members may refer to members declared
        /// below them.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8
    }
}
