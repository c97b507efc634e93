namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public enum FecFailure
    {
        NotDeclared,
        Confirmed
    }
}
