/*
 * Checks an object's public instance properties against the validation attributes placed on them,
 * throwing on the first value an attribute rejects. Validate walks the properties, IsValidProperty
 * gathers every attribute implementing IValidPropertyAttribute, including inherited ones, and
 * ValidateProperty calls IsValid on the current value. A null object passes without any checks.
 */
using System;
using System.Reflection;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Common
{
    [Serializable]
    public class PropertyValidator
    {
        internal PropertyValidator()
        {
            
        }
        private static void IsValidProperty(PropertyInfo testProperty, object parentObject)
        {
            var validatingAttributes = testProperty.GetCustomAttributes(typeof (IValidPropertyAttribute),
                                                                        true);
            foreach (IValidPropertyAttribute validatingAttribute in validatingAttributes)
                ValidateProperty(validatingAttribute, testProperty, testProperty.GetValue(parentObject, null));
        }

        private static void ValidateProperty<T>(IValidPropertyAttribute validatingAttribute, PropertyInfo testProperty,
                                                T propertyValue)
        {
            if (!validatingAttribute.IsValid(propertyValue))
            {
                string propertyFullname = string.Format("{0}.{1}", testProperty.DeclaringType.FullName,
                                                        testProperty.Name);
                // The message receives the rejected value, the declaring type's full name joined
                // to the property name, and the attribute itself, in that order.
                throw new InvalidPropertyValueException(string.Format(Properties.Resources.XCannotAssignedToPropertyY,
                                                                      propertyValue, propertyFullname,
                                                                      validatingAttribute));
            }
        }

        public static void Validate(object anObject)
        {
            if (anObject != null)
            {
                PropertyInfo[] properties = anObject.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                foreach (var property in properties)
                {
                    IsValidProperty(property, anObject);
                }
            }
        }
    }
}
