#region usings

using System;

using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

#endregion

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup
{
    /// <summary>
    /// Defines the <see cref="GuardCodeLookupExtension"/> class.
    /// This class provides extension methods for the Guard clauses.
    /// </summary>
    public static class GuardCodeLookupExtension
    {
        #region Methods

        /// <summary>
        /// Checks if argument is of code type <see cref="CodeType.Shed"/>.
        /// </summary>
        public static void ArgumentIsCodeTypeShed(this Guard guard, CodeType actualCodeType, string argumentName)
        {
            ArgumentCorrectCode(actualCodeType, CodeType.Shed, argumentName);
        }

        /// <summary>
        /// Checks if argument is of code type <see cref="CodeType.Fallback"/>.
        /// </summary>
        public static void ArgumentIsCodeTypeFallback(this Guard guard, CodeType actualCodeType, string argumentName)
        {
            ArgumentCorrectCode(actualCodeType, CodeType.Fallback, argumentName);
        }

        /// <summary>
        /// Checks if property is of code type <see cref="CodeType.Shed"/>.
        /// </summary>
        public static void PropertyIsCodeTypeShed(this Guard guard, CodeType actualCodeType, string propertyName)
        {
            PropertyCorrectCode(actualCodeType, CodeType.Shed, propertyName);
        }

        /// <summary>
        /// Checks if property is of code type <see cref="CodeType.Carrier"/>.
        /// </summary>
        public static void PropertyIsCodeTypeCarrier(this Guard guard, CodeType actualCodeType, string propertyName)
        {
            PropertyCorrectCode(actualCodeType, CodeType.Carrier, propertyName);
        }

        /// <summary>
        /// Checks if property contains valid <paramref name="expectedCodeType"/>.
        /// </summary>
        private static void PropertyCorrectCode(CodeType actualCodeType, CodeType expectedCodeType, string propertyName)
        {
            if (actualCodeType != expectedCodeType)
            {
                throw new InvalidPropertyValueException(
                    string.Format(
                        Resources.ExpectedXToBeCodeTypeYButGotCodeTypeZ, propertyName, expectedCodeType, actualCodeType));
            }
        }

        /// <summary>
        /// Checks if argument contains valid <paramref name="expectedCodeType"/>.
        /// </summary>
        private static void ArgumentCorrectCode(CodeType actualCodeType, CodeType expectedCodeType, string argumentName)
        {
            if (actualCodeType != expectedCodeType)
            {
                throw new ArgumentException(
                    string.Format(
                        Resources.ExpectedXToBeCodeTypeYButGotCodeTypeZ, argumentName, expectedCodeType, actualCodeType));
            }
        }

        #endregion
    }
}
