/*
 * Stores each intercepted property write through the base call first. It then passes the instance
 * and property name to ReflectivelyRaisePropertyChanged.Notify.
 */
namespace CYRETIX.Sequoia.Common.AopPatterns.Aspects
{
    using System;
    using CYRETIX.Sequoia.Common.AopPatterns.Common;
    using PostSharp.Aspects;

    [Serializable]
    public class NotifyPropertyChangedAttribute : LocationInterceptionAspect
    {
        public override void OnSetValue(LocationInterceptionArgs args)
        {
            base.OnSetValue(args);
            ReflectivelyRaisePropertyChanged.Notify(args.Instance, args.LocationName);
        }
    }
}
