using System;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace CYRETIX.Sequoia.Common.Domain.Impl
{
    /// <summary>
    /// Names the domain interface an entity class implements (used with AttributeExclude to keep a class out of
    /// a multicast). A PostSharp aspect: it is not woven in this build (stubs/PostSharp), so it only marks.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    [MulticastAttributeUsage(MulticastTargets.Class)]
    public class ImplementsAttribute : TypeLevelAspect
    {
        public ImplementsAttribute(Type interfaceType)
        {
            InterfaceType = interfaceType;
        }

        public Type InterfaceType { get; private set; }
    }
}
