/*
 * Ties a default CPC string to an account and nests a full supervising office object rather than
 * just an id for it.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICrmCpcDefaultData
    {
        Guid CrmCpcDefaultId { get; set; }
        Guid AccountId { get; set; }
        string Cpc { get; set; }

        IQuasalixSupervisingOfficeData QuasalixSupervisingOffice { get; set; }
    }
}
