/*
 * Wraps an Assembly and creates instances of its types by name.
 */
using System.Reflection;

namespace CYRETIX.Common.Reflection
{
    public interface IAssemblyWrapper
    {
        Assembly Assembly { get; }

        object CreateInstance(string typeName);
    }
}
