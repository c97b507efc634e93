/*
 * Names a kind of parent form, with NotSet for none. CdsDeclaration is 0 and so is the default.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Enum
{
    public enum ParentFormType
    {
        CdsDeclaration,
        Message,
        NotSet
    }
}
