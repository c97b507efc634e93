namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public enum FecFailure
    {
        NotDeclared,
        Confirmed,
        // the values the GB declaration (item) DTO mappers of the service contracts set and read
        None,
        Clearance,
        OverriddenByClient
    }
}
