/*
 * Declares one procedure code string plus Order; ICdsWorksheetRow lists these as
 * AdditionalProcedureCodes.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsProcedureCode : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }

        int Order { get; set; }
    }
}
