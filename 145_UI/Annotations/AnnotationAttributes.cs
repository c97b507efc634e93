namespace CYRETIX.Sequoia.Server.Installer.Annotations
{
    using System;

    /// <summary>
    /// Indicates that the marked method builds string by format pattern and (optional) arguments.
    /// Parameter, which contains format string, should be given in constructor. The format string
    /// should be in string.Format-compatible syntax
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StringFormatMethodAttribute"/> class.
        /// </summary>
        /// <param name="formatParameterName">
        /// The format Parameter Name.
        /// </param>
        public StringFormatMethodAttribute(string formatParameterName)
        {
            this.FormatParameterName = formatParameterName;
        }

        /// <summary>
        /// Gets the format Parameter Name.
        /// </summary>
        public string FormatParameterName { get; private set; }
    }

    /// <summary>
    /// Indicates that parameter is a invoker name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
    public sealed class InvokerParameterNameAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvokerParameterNameAttribute"/> class.
        /// </summary>
        public InvokerParameterNameAttribute()
        {
        }
    }

    /// <summary>
    /// LocalizationRequiredAttribute indicates that property, field or parameter
    /// should have a localizable value. This value requires later localization.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizationRequiredAttribute"/> class.
        /// </summary>
        public LocalizationRequiredAttribute()
            : this(true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizationRequiredAttribute"/> class.
        /// </summary>
        /// <param name="required">
        /// The required.
        /// </param>
        public LocalizationRequiredAttribute(bool required)
        {
            this.Required = required;
        }

        /// <summary>
        /// Gets a value indicating whether required.
        /// </summary>
        public bool Required { get; private set; }
    }

    /// <summary>
    /// Indicates that class or one of its descendants require
    /// attribute of specified type
    /// Example: Any descendant of this type should be marked with [Serializable(true)] attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    [BaseTypeRequired(typeof(Attribute))]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseTypeRequiredAttribute"/> class.
        /// </summary>
        /// <param name="baseType">
        /// The base Type.
        /// </param>
        public BaseTypeRequiredAttribute([NotNull] Type baseType)
        {
                this.BaseType = baseType;
        }

        [NotNull]
        public Type BaseType { get; private set; }
    }

    /// <summary>
    /// Indicates that the value of the marked element could never be <c>null</c>
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Delegate | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
