/*
 * Contract for raising a toast from an ICS declaration's status lookup, keyed by the declaration's
 * local reference number.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Mpe.Ics.Contracts
{
    public interface IIcsToastNotificationGenerator
    {
        void GenerateToastFromNotification(string localReferenceNumber, IIcsDeclarationStatusLookup icsStatusLookup);
    }
}
