// Written for the build: the declarative markers that the module's view objects put on their properties (persistence, enforced,
// lookup, and validation metadata). They carry what the view objects state; nothing in the source reads them back.
using System;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing
{
    public enum RangeBoundaryType
    {
        Ignore,
        Inclusive,
        Exclusive
    }

    /// <summary>
    /// Each sealed marker here has AttributeUsage for properties only, with AllowMultiple left at
    /// its default, so a property carries at most one of each and putting one on a class or field
    /// fails to compile.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ComponentAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EnforcedAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class CountryLookupAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class SafeForDependencyAnalysisAttribute : Attribute { }

    /// <summary>
    /// Set through named arguments; a usage that leaves them out stores MaximumLength 0 and
    /// IsRequired false.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PersistAttribute : Attribute
    {
        public int MaximumLength { get; set; }
        public bool IsRequired { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RequiredAttribute : Attribute
    {
        /// <summary>
        /// The flag is fixed when the attribute is constructed, as the getter-only property has no
        /// setter.
        /// </summary>
        public RequiredAttribute(bool isRequired) { IsRequired = isRequired; }
        public bool IsRequired { get; }
    }

    /// <summary>
    /// Shared by the validator markers below. It has no AttributeUsage of its own, so each
    /// subclass's declaration decides where it may go; Order stays 0 unless a usage sets it.
    /// </summary>
    public abstract class PropertyValidatorAttribute : Attribute
    {
        public string Description { get; set; }
        public int Order { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class StringLengthValidatorAttribute : PropertyValidatorAttribute
    {
        public int Min { get; set; }
        public int Max { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DateTypeValidatorAttribute : PropertyValidatorAttribute
    {
        public DateTypeValidatorAttribute(DateTimeKind kind) { Kind = kind; }
        public DateTimeKind Kind { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ExternalCpcAttribute : PropertyValidatorAttribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RangeValidatorAttribute : PropertyValidatorAttribute
    {
        /// <summary>
        /// Attribute arguments must be compile-time constants, so both bounds arrive as strings and
        /// Type names what they are written in, e.g. typeof(int), Inclusive "1", Exclusive "100".
        /// The values are stored unparsed.
        /// </summary>
        public RangeValidatorAttribute(Type type, RangeBoundaryType lowerBoundType, string lowerBound, RangeBoundaryType upperBoundType, string upperBound)
        {
            Type = type;
            LowerBoundType = lowerBoundType;
            LowerBound = lowerBound;
            UpperBoundType = upperBoundType;
            UpperBound = upperBound;
        }

        public Type Type { get; }
        public RangeBoundaryType LowerBoundType { get; }
        public string LowerBound { get; }
        public RangeBoundaryType UpperBoundType { get; }
        public string UpperBound { get; }
    }
}
