/*
 * Declares a handler that runs a filtered lookup for a domain type and fills the view object's
 * propertyNameToSet from the found record's lookupPropertyNameToGet. The second method supplies
 * its own ISequoiaQuery. In both, the colour scheme and lookup information identifier default to
 * null and autoFetchRecords defaults to false.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Lookup
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;

    public interface ILookupHandler
    {
        void HandleLookup<TDomainObject>(string filter, object viewObject, string propertyNameToSet, string lookupPropertyNameToGet, string colourScheme = null, string lookupInformationIdentifier = null, bool autoFetchRecords = false) where TDomainObject : ISequoiaEntity;

        void HandleLookupWithCustomQuery<TDomainObject>(string filter, object viewObject, string propertyNameToSet, string lookupPropertyNameToGet, ISequoiaQuery queryToUse, string colourScheme = null, string lookupInformationIdentifier = null, bool autoFetchRecords = false) where TDomainObject : ISequoiaEntity;
    }
}
