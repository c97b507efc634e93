namespace CYRETIX.Sequoia.Client.Interface.Enums
{
    public enum ParentFormType
    {
        CtcDeclaration,

        CtcArrival,

        CtcUnloadingRemarks,

        NotSet
    }
}
