/*
 * An organisation record with a name and an Eori string.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.User
{
    public interface IOrganisation : ISequoiaEntity, IUniqueIdentifier
    {
        string OrganisationName { get; set; }
        string Eori { get; set; }
    }
}
