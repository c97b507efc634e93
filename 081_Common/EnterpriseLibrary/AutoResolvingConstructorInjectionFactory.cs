// Written for the build: the injection member that the client modules (204's TransportationModule, 010's ExportModule)
// register their service clients with, and that no file held: the constructor parameters named in the dictionary get
// those values (an endpoint name, a credential), every other parameter is resolved from the container.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Unity.Injection;

namespace CYRETIX.Sequoia.Common.EnterpriseLibrary
{
    /// <summary>The constructor injection of the type registered: the constructor is chosen when the registration is made (Unity
    /// hands the type mapped to), and its parameters get the named values or are resolved.</summary>
    public class AutoResolvingConstructorInjectionFactory : Microsoft.Practices.Unity.InjectionConstructor
    {
        private readonly IDictionary<string, object> m_NamedValues;
        private object[] m_Values = new object[0];

        public AutoResolvingConstructorInjectionFactory(IDictionary<string, object> namedValues)
        {
            m_NamedValues = namedValues ?? new Dictionary<string, object>();
        }

        /// <summary>The values handed to the constructor chosen (named values, and resolved parameters for the rest).</summary>
        public override object[] Data
        {
            get { return m_Values; }
        }

        /// <summary>The constructor used: the one that takes the most of the named values, then the most other (resolvable) parameters.</summary>
        public ConstructorInfo SelectConstructor(Type type)
        {
            var candidates = type.GetConstructors()
                .Where(c => c.GetParameters().All(p => m_NamedValues.ContainsKey(p.Name) || !IsValueParameter(p.ParameterType)))
                .OrderByDescending(c => c.GetParameters().Count(p => m_NamedValues.ContainsKey(p.Name)))
                .ThenByDescending(c => c.GetParameters().Length)
                .ToList();

            if (candidates.Count == 0)
                throw new InvalidOperationException(string.Format("{0} has no constructor that takes the values named ({1}) and resolvable parameters.", type, string.Join(", ", m_NamedValues.Keys)));

            return candidates[0];
        }

        public override ConstructorInfo MemberInfo(Type type)
        {
            return Select(type);
        }

        protected override ConstructorInfo SelectMember(Type type, InjectionMember member)
        {
            return Select(type);
        }

        private ConstructorInfo Select(Type type)
        {
            var constructor = SelectConstructor(type);
            m_Values = constructor.GetParameters()
                .Select(p => m_NamedValues.ContainsKey(p.Name) ? (object)new InjectionParameter(p.ParameterType, m_NamedValues[p.Name]) : new ResolvedParameter(p.ParameterType))
                .ToArray();
            return constructor;
        }

        private static bool IsValueParameter(Type type)
        {
            return type.IsValueType || type == typeof(string);
        }
    }
}
