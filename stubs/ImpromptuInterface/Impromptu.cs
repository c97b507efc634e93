// Stand-in for ImpromptuInterface: Impromptu.ActLike, making an object act as an interface it does not implement.
using System;
using Castle.DynamicProxy;
using ImpromptuInterface.Dynamic;

namespace ImpromptuInterface
{
    public static class Impromptu
    {
        private static readonly ProxyGenerator Generator = new ProxyGenerator();

        public static TInterface ActLike<TInterface>(this object originalDynamic, params Type[] otherInterfaces) where TInterface : class
        {
            if (originalDynamic == null)
            {
                return null;
            }

            return (TInterface)Generator.CreateInterfaceProxyWithoutTarget(typeof(TInterface), otherInterfaces ?? Type.EmptyTypes, new ActLikeInterceptor(originalDynamic));
        }
    }
}
