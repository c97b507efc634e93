using System;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Annotations
{
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class InvokerParameterNameAttribute : Attribute
    {
    }

    ///<summary>
    /// Indicates that the value of the marked type (or its derivatives) cannot be compared using '==' or '!=' operators and Equals()
    /// should be used instead. However, using '==' or '!=' for comparison with null is always permitted.
    ///</summary>
    /// <example><code>
    /// [CannotApplyEqualityOperator]
    /// class NoEquality { }
    /// class UsesNoEquality {
    ///     public void Test() {
    ///         var ca1 = new NoEquality();
    ///         var ca2 = new NoEquality();
    ///         if (ca1 != null) { // OK
    ///             bool condition = ca1 == ca2; // Warning
    ///         }
    ///     }
    /// }    
    /// </code></example>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class CannotApplyEqualityOperatorAttribute : Attribute
    {
    }

    ///<summary>
    /// When applied to a target attribute, specifies a requirement for any type marked
    /// with the target attribute to implement or inherit specific type or types.
    ///</summary>
    /// <example><code>
    /// [BaseTypeRequired(typeof(IComponent)] // Specify requirement
    /// public class ComponentAttribute : Attribute
    /// {}
    /// [Component]  // ComponentAttribute requires implementing IComponent interface
    /// public class MyComponent : IComponent
    /// {}
    /// public interface IComponent
    /// {}
    /// </code></example>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    [BaseTypeRequired(typeof(Attribute))]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        public BaseTypeRequiredAttribute([NotNull] Type baseType)
        {
            this.BaseType = baseType;
        }

        [NotNull]
        public Type BaseType { get; private set; }
    }

    /// <summary>
    ///   Tells code analysis engine if the parameter is completely handled when the invoked method is on stack.
    ///   If the parameter is a delegate, indicates that delegate is executed while the method is executed.
    ///   If the parameter is an enumerable, indicates that it is enumerated while the method is executed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class InstantHandleAttribute : Attribute { }

    ///<summary>
    /// Indicates that the function does not contain any side effects.
    ///</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class PureAttribute : Attribute { }

    /// <summary>
    ///   Indicates that the method contains a parameter named "format" that is processed similar to string.Format.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SourceTemplateAttribute : Attribute { }

    /// <summary>
    /// Indicates when something should be localized or not.
    /// </summary>
    /// The LocalizationRequiredAttribute can be applied to the following places:
    /// - Method: The return value indicates if the string needs to be localized or not.
    /// - Method parameter: Indication when the string parameter needs to be localized.
    /// - Property: If the string needs to be localized.
    /// - Parameter of [Default/Error/Success/Info/Cancel]Message[InSeconds] methods.
    /// - Return-Parameter of .ResourceKey method in the string resource manager.
    /// - Property in a class, that is marked with LocalizationRequiredAttribute. The values depends on the class attribute marker,
    ///   but you can override with a new LocalizationRequiredAttribute onto the property with a new value.
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizationRequiredAttribute"/> class with <value>required</value>
        /// being <c>true</c>.
        /// </summary>
        public LocalizationRequiredAttribute()
            : this(true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizationRequiredAttribute"/> class with specified localization requirement.
        /// </summary>
        /// <param name="required"></param>
        public LocalizationRequiredAttribute(bool required)
        {
            this.Required = required;
        }

        /// <summary>
        /// Gets a value indicating whether the target should be localized.
        /// If <c>true</c>, i.e. the target should be localized.
        /// Otherwise <c>false</c>.
        /// </summary>
        public bool Required { get; private set; }
    }
}
