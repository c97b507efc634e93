// Stand-in for Microsoft.Practices.Composite (Composite Application Library): the core interfaces that parts call.
using System;

namespace Microsoft.Practices.Composite
{
    public interface IActiveAware
    {
        bool IsActive { get; set; }

        event EventHandler IsActiveChanged;
    }

    /// <summary>The container as the library sees it (modules are created through it).</summary>
    public interface IContainerFacade
    {
        object Resolve(Type type);

        object TryResolve(Type type);
    }
}
