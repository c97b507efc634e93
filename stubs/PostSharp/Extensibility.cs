// Stand-in for PostSharp (PostSharp.Extensibility): multicast attributes only; nothing is woven.
using System;

namespace PostSharp.Extensibility
{
    [Flags]
    public enum MulticastTargets
    {
        Default = 0,
        Class = 1,
        Struct = 2,
        Enum = 4,
        Delegate = 8,
        Interface = 16,
        AnyType = Class | Struct | Enum | Delegate | Interface,
        Field = 32,
        Method = 64,
        InstanceConstructor = 128,
        StaticConstructor = 256,
        Property = 512,
        Event = 1024,
        AnyMember = Field | Method | InstanceConstructor | StaticConstructor | Property | Event,
        Assembly = 2048,
        Parameter = 4096,
        ReturnValue = 8192,
        All = AnyType | AnyMember | Assembly | Parameter | ReturnValue
    }

    public enum MulticastInheritance
    {
        None,
        Strict,
        Multicast
    }

    [Flags]
    public enum MulticastAttributes
    {
        Default = 0,
        Private = 2,
        Protected = 4,
        Internal = 8,
        Public = 64,
        AnyVisibility = Private | Protected | Internal | Public,
        Static = 128,
        Instance = 256,
        AnyScope = Static | Instance,
        All = AnyVisibility | AnyScope
    }

    /// <summary>Base of every attribute PostSharp can multicast to several targets.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public abstract class MulticastAttribute : Attribute
    {
        /// <summary>
        /// In PostSharp these properties steer which declarations the weaver copies the attribute
        /// to, excludes or replaces. In this stub they are only stored values that no code here
        /// reads, so setting them changes nothing.
        /// </summary>
        public bool AttributeExclude { get; set; }
        public bool AttributeReplace { get; set; }
        public int AttributePriority { get; set; }
        public string AttributeTargetTypes { get; set; }
        public string AttributeTargetMembers { get; set; }
        public MulticastTargets AttributeTargetElements { get; set; }
        public MulticastAttributes AttributeTargetMemberAttributes { get; set; }
        public MulticastInheritance AttributeInheritance { get; set; }
        public string AttributeTargetAssemblies { get; set; }
    }

    /// <summary>Says where a multicast attribute may be put.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class MulticastAttributeUsageAttribute : MulticastAttribute
    {
        public MulticastAttributeUsageAttribute()
        {
        }

        public MulticastAttributeUsageAttribute(MulticastTargets validOn)
        {
            ValidOn = validOn;
        }

        public MulticastTargets ValidOn { get; private set; }
        public bool AllowMultiple { get; set; }
        public MulticastInheritance Inheritance { get; set; }
        public bool PersistMetaData { get; set; }
        public bool AllowExternalAssemblies { get; set; }
        public MulticastAttributes TargetMemberAttributes { get; set; }
    }
}
