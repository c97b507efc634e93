// Written for the build: the aspects that 079's worksheet TransitionalRow (DataModel/TransitionalRow pieces) is marked with and
// that no file held. PostSharp is not woven here (stubs/PostSharp): the marks are kept as plain attributes.
using System;

namespace CYRETIX.Sequoia.Common.AopPatterns
{
    /// <summary>Marks an auto-property whose change raises PropertyChanged.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    public class ImplementPropertyChangedAttribute : Attribute
    {
    }

    /// <summary>Marks a property whose change calls the named method of its owner.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NotifyPropertyAttribute : Attribute
    {
        public NotifyPropertyAttribute(string methodName)
        {
            MethodName = methodName;
        }

        public string MethodName { get; private set; }
    }
}

namespace CYRETIX.Sequoia.Common.AopPatterns.Aspects
{
    /// <summary>Marks a property whose change raises its owner's PropertyChanged event.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NotifyPropertyChangedEventAttribute : Attribute
    {
    }
}

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>Marks a property that stands for a property of the business object held in the named field.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BusinessObjectAttribute : Attribute
    {
        public BusinessObjectAttribute(string fieldName, string propertyName)
        {
            FieldName = fieldName;
            PropertyName = propertyName;
        }

        public string FieldName { get; private set; }

        public string PropertyName { get; private set; }

        public bool PauseNotification { get; set; }
    }
}
