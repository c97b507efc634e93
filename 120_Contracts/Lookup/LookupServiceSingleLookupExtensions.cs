// Written for the build: GetSingleLookup with no filter, as 129's declaration validation controllers call it for a lookup
// that holds one entity (the validation rules): the lookup of the type queried with an empty filter, null unless it
// returns exactly one entity (as GetSingleLookup(filter) does).
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.Service.Contracts.Lookup
{
    public static class LookupServiceSingleLookupExtensions
    {
        public static T GetSingleLookup<T>(this ISequoiaEntityLookupService lookupService)
            where T : class, ISequoiaEntity
        {
            return lookupService.GetSingleLookup<T>(string.Empty);
        }
    }
}
