/*
 * The values are not explicit, so IcsDeclaration is 0 and a default ParentFormType is
 * IcsDeclaration, not NotSet.
 */
namespace CYRETIX.Sequoia.Client.Ics.Enum
{
    public enum ParentFormType
    {
        IcsDeclaration,
        Message,
        NotSet
    }
}
