using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// Provides an interface for objects that build a list.
    /// </summary>
    /// <remarks>
    /// <para>
    /// An <see cref="ISequoiaServiceLocator"/> needs to be set for the underlying <c>Query</c>
    /// or <c>Expression</c> being used to build the list, so that it can talk to the server.
    /// </para>
    /// </remarks>
    public interface IListBuilder
    {
        /// <summary>
        /// Builds the list.
        /// </summary>
        void BuildList(ControlBindingManager controlBindingManager);
    }
}
