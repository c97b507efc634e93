using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Mpe.Common.Proxies;

namespace CYRETIX.Sequoia.Mpe.Quanebex.SendQuanebexRecordsToCcsuk
{
    /// <summary>
    /// Provides a method to print release notes.
    /// </summary>
    public interface IReleaseNotePrinter
    {
        /// <summary>
        /// Prints an quanebex release note.
        /// </summary>
        /// <param name="amendedRecord">The quanebex inventory record.</param>
        /// <param name="quanebexServiceProxy">The service proxy object required to update the quanebex record.</param>
        /// <param name="userCredential">The user credentials with which to print the record.</param>
        void PrintReleaseNote(IQuanebexInventory amendedRecord, IQuanebexServiceProxy quanebexServiceProxy, ICredential userCredential);
    }
}
