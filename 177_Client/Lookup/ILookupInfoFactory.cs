/*
 * Declares a registry of lookup descriptions keyed by type, with an overload that also chooses one
 * by a detail string.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Lookup
{
    using System;

    public interface ILookupInfoFactory
    {
        ILookupInformation GetLookupInformation(Type domainLookupType);

        ILookupInformation GetLookupInformation(Type lookupType, string lookupInformationDetail);

        void RegisterLookupInformation(Type lookupType, ILookupInformation lookupInformationDetail);
    }
}
