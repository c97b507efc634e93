using System;
using CYRETIX.Common.Properties;
namespace CYRETIX.Common
{
    public sealed class Guard
    {
        static Guard m_Check;
        public static Guard Check
        {
            get
            {
                if (m_Check == null)
                {
                    m_Check = new Guard();
                }
                return m_Check;
            }
        }
        Guard() { }
        static Guard()
        {
            m_Check = new Guard();
        }
        /// <summary>
        /// Guard against coding errors - used in procedures and methods that take in parameters
        /// </summary>
        public void ArgumentNotNull(object objectToCheck, string parameterName)
        {
            if (objectToCheck == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }
        /// <summary>
        /// Guard against coding errors - used in procedures and methods that take in parameters of type string
        /// </summary>
        public void ArgumentNotNullString(string stringToCheck, string parameterName)
        {
            if (String.IsNullOrEmpty(stringToCheck))
            {
                throw new ArgumentException(string.Format(Resources.ParameterCannotBeNullOrAnEmptyString, parameterName), parameterName);
            }
        }
        /// <summary>
        /// Guard against coding errors - used in procedures and methods that take in properties
        /// </summary>
        public void PropertyNotNull(object objectToCheck, string propertyName)
        {
            if (objectToCheck == null)
            {
                throw new InvalidPropertyValueException(string.Format(Resources.PropertyCannotBeNull, propertyName));
            }
        }
        /// <summary>
        /// Guard against coding errors - used in procedures and methods that take in properties of type string
        /// </summary>
        public void PropertyNotNullString(string stringToCheck, string propertyName)
        {
            if (String.IsNullOrEmpty(stringToCheck))
            {
                throw new InvalidPropertyValueException(string.Format(Resources.PropertyCannotBeNullOrAnEmptyString, propertyName));
            }
        }
        /// <summary>
        /// Guard against coding errors - used in procedures and methods that take in properties of type Guid
        /// </summary>       
        public void PropertyNotEmptyGuid(Guid guidToCheck, string propertyName)
        {
            if (guidToCheck == Guid.Empty)
            {
                throw new InvalidPropertyValueException(string.Format(Resources.PropertyCannotBeAnEmptyGuid, propertyName));
            }

        }
        /// <summary>
        /// Guard against coding errors - used in procedures and methods that take in paramaters of type Guid
        /// </summary>
        public void ArgumentNotEmptyGuid(Guid guidToCheck, string argumentName)
        {
            if (guidToCheck == Guid.Empty)
            {
                throw new ArgumentException(string.Format(Resources.ParameterCannotBeAnEmptyGuid, argumentName));
            }

        }
        /// <summary>
        /// Guard against coding errors - used in procedures and methods that take in parameters of a fixed length, again usually strings
        /// </summary>
        public void PropertyNotNullString(string stringToCheck, string propertyName, int stringLength)
        {
            PropertyNotNullString(stringToCheck, propertyName);

            if (stringToCheck.Length != stringLength)
            {
                throw new InvalidPropertyValueException(string.Format(Resources.PropertyStringIncorrectLength, propertyName, stringLength));
            }
        }
        /// <summary>
        /// Guard against coding errors - used in procedures and methods that take in parameters
        /// </summary>
        public void ArgumentNotNullString(string stringToCheck, string parameterName, int stringLength)
        {
            ArgumentNotNullString(stringToCheck, parameterName);

            if (stringToCheck.Length != stringLength)
            {
                throw new ArgumentException(string.Format(Resources.ArgumentStringIncorrectLength, parameterName, stringLength));
            }
        }
        /// <summary>
        /// Guard against coding errors - used in procedures and methods that take in parameters
        /// </summary>
        public void ObjectNotNull(object objectToCheck, string objectName)
        {
            if (objectToCheck == null)
            {
                throw new NullReferenceException(string.Format(Resources.ObjectCannotBeNull, objectName));
            }
        }
        /// <summary>
        /// Guard against coding errors - used in procedures and methods that take in parameters of tyope Guid
        /// </summary>
        public void GuidNotEmpty(Guid guidToCheck, string propertyName)
        {
            if (guidToCheck == Guid.Empty)
            {
                throw new NullReferenceException(string.Format(Resources.PropertyCannotBeAnEmptyGuid, propertyName));
            }
        }
        /// <summary>
        /// Guard against coding errors - used in procedures and methods that take in parameters, usually of type string[]
        /// </summary>
        public void ArgumentArrayLengthNotZero(Object[] argumentToCheck, string paramaterName)
        {

            if (argumentToCheck.Length == 0)
            {
                throw new ArgumentException(string.Format(Resources.ParameterCannotBeAnEmptyList, paramaterName));
            }
        }
        /// <summary>
        /// Guard against coding errors - used in procedures and methods that take in properties of numeric types
        /// </summary>
        public void PropertyIsNotNegativeNumber(decimal valueToCheck, string propertyName)
        {
            if (valueToCheck < 0)
            {
                throw new InvalidPropertyValueException(string.Format(Resources.PropertyMustBePositiveInteger, propertyName));
            }
        }
        /// <summary>
        /// Guard against coding errors - used in procedures and methods that take in parameters of numeric types
        /// </summary>
        public void ArgumentIsNotNegativeNumber(decimal valueToCheck, string parameterName)
        {
            if (valueToCheck < 0)
            {
                throw new ArgumentException(string.Format(Resources.ArgumentMustBePositiveInteger, parameterName));
            }
        }
    }
}
