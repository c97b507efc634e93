/*
 * Wraps a worksheet row with a KeepSeparate flag that travels with it.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet
{
    public interface IOrganisableCdsWorksheetRow: ISequoiaEntity, IUniqueIdentifier
    {
        bool KeepSeparate { get; set; }

        ICdsWorksheetRow Row { get; set; }
    }
}
