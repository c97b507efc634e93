namespace CYRETIX.Sequoia.Common.AopPatterns.Aspects
{
    using System;
    using CYRETIX.Sequoia.Common.AopPatterns.Common;
    using PostSharp.Aspects;

    /// <summary>
    /// PostSharp advice that sets the dirty flag of the object, which can be used to determine if the object needs saving etc
    /// </summary>
    [Serializable]
    public class SetDirtyFlagAttribute : LocationInterceptionAspect
    {
        public override void OnSetValue(LocationInterceptionArgs args)
        {
            base.OnSetValue(args);
            ((IHasDirtyData)args.Instance).IsDirty = true;
        }
    }
}
