// Written for the build: the keys the declaration editor host presenter writes under and compares with; the same values
// that the other editors read the user's data-element-label setting under, and that an entity identifier of a job carries.
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public static class UserMetaDataKey
    {
        public const string UseDataElementNameKey = "view://useCdsDeclarationDataElementNames";
    }

    public static class EntityKey
    {
        public const string Job = "IJobHeader";
    }
}
