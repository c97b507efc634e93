// Written for the build: the aspects that 223's worksheet Row (DataModel/Row.cs pieces) is marked with and that no file held.
// PostSharp is not woven here (stubs/PostSharp): the marks are kept as plain attributes.
using System;

namespace CYRETIX.Sequoia.Common.AopPatterns.Persistence
{
    /// <summary>Marks a wrapper whose dirty flag follows the wrapped entity.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DirtyDataSyncronizeAttribute : Attribute
    {
    }

    /// <summary>Marks a wrapper property that stands for the property of the same name on the wrapped DevForce entity.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DelegateToDevforceEntityAttribute : Attribute
    {
    }

    /// <summary>Marks a property whose setter refuses a change of a committed model, even when the value does not change.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ThrowsWhenSettingCommittedModelOnNoOpChangeAttribute : Attribute
    {
    }
}

namespace CYRETIX.Sequoia.Common.AopPatterns.TrackingLogic
{
    /// <summary>Marks a property whose change does not make its owner dirty.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreDirtyDataAttribute : Attribute
    {
    }
}
