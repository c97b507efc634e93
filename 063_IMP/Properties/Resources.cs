/*
 * Holds the library's message texts as fixed format strings, each returned by an expression-bodied
 * property, so no resource file or culture is consulted. Most take the name of the offending
 * argument or property as {0}, to be filled in with string.Format.
 */
namespace CYRETIX.Common.Properties
{
    /// <summary>
    /// The message texts of CYRETIX.Common (its resource strings).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// {1} names the kind of empty value: formatting with "items" and "list" gives "The
        /// argument 'items' cannot be an empty list."
        /// </summary>
        internal static string ArgumentCannotBeEmpty => "The argument '{0}' cannot be an empty {1}.";
        internal static string ArgumentMustBePositiveInteger => "The argument '{0}' must be a positive number.";
        /// <summary>
        /// {1} is the required length: formatting with "code" and 3 gives "The argument 'code' must
        /// be 3 characters long."
        /// </summary>
        internal static string ArgumentStringIncorrectLength => "The argument '{0}' must be {1} characters long.";
        /// <summary>
        /// These two have no placeholders and can be shown as they stand.
        /// </summary>
        internal static string FileNotSet => "No file has been set on this file wrapper.";
        internal static string InvalidArgumentPassed => "An invalid (null) argument was passed.";
        internal static string ObjectCannotBeNull => "The object '{0}' cannot be null.";
        internal static string ParameterCannotBeAnEmptyGuid => "The parameter '{0}' cannot be an empty Guid.";
        internal static string ParameterCannotBeAnEmptyList => "The parameter '{0}' cannot be an empty list.";
        internal static string ParameterCannotBeNullOrAnEmptyString => "The parameter '{0}' cannot be null or an empty string.";
        internal static string PropertyCannotBeAnEmptyGuid => "The property '{0}' cannot be an empty Guid.";
        internal static string PropertyCannotBeNull => "The property '{0}' cannot be null.";
        internal static string PropertyCannotBeNullOrAnEmptyString => "The property '{0}' cannot be null or an empty string.";
        internal static string PropertyMustBePositiveInteger => "The property '{0}' must be a positive number.";
        internal static string PropertyStringIncorrectLength => "The property '{0}' must be {1} characters long.";
    }
}
