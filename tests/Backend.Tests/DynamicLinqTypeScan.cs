using System;
using System.Linq.Dynamic.Core;
using System.Runtime.CompilerServices;
using CYRETIX.Sequoia.ValidationRulesEngine.RuleParser;

namespace Backend.Tests
{
    // System.Linq.Dynamic.Core's default type provider calls GetTypes on every assembly of the domain. Under Mono that can abort the
    // test host (icall.c: `!assembly_is_dynamic (assembly)`) when a dynamic assembly that some test made is handed back as a plain
    // one. The test run therefore gives the default parsing config no types of its own to look for, as 064's rule parser does for its
    // own config; no code that the tests run marks a type [DynamicLinqType] for the default config.
    internal static class DynamicLinqTypeScan
    {
        [ModuleInitializer]
        internal static void LookForNoTypesInTheDomain()
        {
            ParsingConfig.Default.CustomTypeProvider = new CustomTypeProvider(Type.EmptyTypes);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
