using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter
{
    /// <summary>
    /// Interface implemented by the various presenters for NctsDeclaration
    /// editor lists.
    /// </summary>
    public interface INctsListPresenter : IDisposable
    {
        /// <summary>
        /// Control to be hosted in the parent control
        /// </summary>
        Control View { get; }

        /// <summary>
        /// Sets up the presenter, the bindings etc
        /// </summary>
        /// <param name="bindingSource">The bindingsource containing the dataset to be displayed</param>
        /// <param name="persistenceController"></param>
        INctsListPresenter SetupPresenter(BindingSource bindingSource,
                                          IPersistenceController persistenceController);

        void HostClosed();
    }
}
