// Written for the build: 066 (TariffDynamicAssemblyProvider) loads the tariff dll it extracted through an AssemblyWrapper;
// no file of the first commit holds the class, only its interface IAssemblyWrapper beside it.
using System.Reflection;

namespace CYRETIX.Common.Reflection
{
    /// <summary>An assembly loaded from a file, which creates instances of its types.</summary>
    public class AssemblyWrapper : IAssemblyWrapper
    {
        public AssemblyWrapper(string assemblyFile)
        {
            Assembly = Assembly.LoadFrom(assemblyFile);
        }

        public Assembly Assembly { get; private set; }

        public object CreateInstance(string typeName)
        {
            return Assembly.CreateInstance(typeName);
        }
    }
}
