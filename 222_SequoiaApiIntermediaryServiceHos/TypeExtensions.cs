/*
 * Collects the methods declared by every interface a type implements, so a proxy method can be
 * found by name. A name declared in two interfaces appears twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Api.IntermediaryService
{
    public static class TypeExtensions
    {
        #region Public Methods

        public static IEnumerable<MethodInfo> GetMethodsFromInterfaces(this Type type)
        {
            var methodInfos = new List<MethodInfo>();
            type.GetInterfaces().ToList().ForEach(implementedInterface => methodInfos.AddRange(implementedInterface.GetMethods()));
            return methodInfos;
        }

        #endregion
    }
}
