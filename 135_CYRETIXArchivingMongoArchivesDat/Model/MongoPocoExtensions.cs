/*
 * Converts between the service-level archive record and its MongoDB form by passing both
 * directions to AutoMapper's static instance.
 */
using CYRETIX.Archiving.ServiceModel.Types;

namespace CYRETIX.Archiving.MongoArchivesDataProvider.Model
{
    static class MongoPocoExtensions
    {
        internal static MongoArchivePoco ToMongoPoco(this ArchiveDataPoco archiveData)
        {
            // Needs a map for this type pair configured on the static mapper before first use, or
            // the call throws.
            return AutoMapper.Mapper.Instance.Map<MongoArchivePoco>(archiveData);
        }

        internal static ArchiveDataPoco ToDataPoco(this MongoArchivePoco mongoPoco)
        {
            return AutoMapper.Mapper.Instance.Map<ArchiveDataPoco>(mongoPoco);
        }
    }
}
