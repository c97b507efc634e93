/*
 * Defines four enums: three bit-flag sets whose combined members are built by OR-ing single bits,
 * and one plain four-value condition type.
 */
using System;
namespace CYRETIX.Sequoia.Client.JobCosting.Annotations
{
    [Flags]
    public enum CollectionAccessType
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "InconsistentNaming")]
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        /// <summary>
        /// Equals 6, the ModifyExistingContent bit (2) plus bit 4, so a flag test for
        /// ModifyExistingContent also matches this value.
        /// </summary>
        UpdatedContent = ModifyExistingContent | 4
    }

    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Evaluates to 7 (1|2|4); it may name members declared below it because enum values are
        /// compile-time constants.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        Access = 1,

        Assign = 2,

        InstantiatedWithFixedConstructorSignature = 4,

        InstantiatedNoFixedConstructorSignature = 8
    }
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        Members = 2,
        /// <summary>
        /// Equals 3, both single bits set.
        /// </summary>
        WithMembers = Itself | Members
    }

    public enum AssertionConditionType
    {
        IS_TRUE = 0,
        IS_FALSE = 1,
        IS_NULL = 2,
        IS_NOT_NULL = 3
    }
}
