// Written for the build: the aspect attributes that the collection and delivery note view objects mark their
// properties with and that no file held. PostSharp is not woven here (stubs/PostSharp): they only mark the code.
using System;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    /// <summary>The case a <see cref="FormatFilterAttribute"/> puts a text property into.</summary>
    public enum FilterFormats
    {
        None,
        Upper,
        Lower
    }

    /// <summary>The kind of component a member belongs to.</summary>
    public enum ComponentType
    {
        Entity,
        ViewObject
    }

    /// <summary>Marks a text property whose value is held in the case <see cref="FilterFormats"/> names.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FormatFilterAttribute : Attribute
    {
        public FilterFormats FilterFormats { get; set; }
    }

    /// <summary>Marks a property the view binds to, with the property that carries its validation errors.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ViewBindableAttribute : Attribute
    {
        public string DefaultBindingProperty { get; set; }
    }

    /// <summary>Marks an entity property the view binds to, with the property that carries its validation errors.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BindablePropertyAttribute : Attribute
    {
        public string DefaultBindingProperty { get; set; }
    }

    /// <summary>Marks a property that stands for a property of the wrapped Sequoia entity.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SequoiaPropertyAttribute : Attribute
    {
    }

    /// <summary>Marks a property that the transportation components load.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class TransportationComponentLoaderAttribute : Attribute
    {
    }

    /// <summary>Marks a property printed on the collection or delivery note.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PrintCollectionDeliveryNoteAttribute : Attribute
    {
    }

    /// <summary>Marks a property whose change a cancel of the editor undoes.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class HasCanceledChangesAttribute : Attribute
    {
    }

    /// <summary>Marks a property whose change makes the view object dirty until it is saved.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class HasCleanedUpDirtyDataAttribute : Attribute
    {
    }

    /// <summary>Marks a property whose change raises the event named.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FireEventsAttribute : Attribute
    {
        public FireEventsAttribute(string eventName)
        {
            EventName = eventName;
        }

        public string EventName { get; private set; }
    }

    /// <summary>Marks a property that refers to a lookup entity rather than holding a value.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ReferenceAttribute : Attribute
    {
    }

    /// <summary>Marks a property that belongs in the data contract only for the component type named.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IncludeInDataContractIfAttribute : Attribute
    {
        public IncludeInDataContractIfAttribute(ComponentType componentType)
        {
            ComponentType = componentType;
        }

        public ComponentType ComponentType { get; private set; }
    }
}
