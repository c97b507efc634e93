/*
 * Declares one site under an authorisation, linked by a required AuthorisationId. It holds a short
 * code, name, four address lines, post code, a common storage flag and an active date range.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    public interface ISite : ISequoiaEntity
    {
        Guid AuthorisationId { get; set; }

        string ShortCode { get; set; }

        string Name { get; set; }

        string Address1 { get; set; }

        string Address2 { get; set; }

        string Address3 { get; set; }

        string Address4 { get; set; }

        string PostCode { get; set; }

        /// <summary>
        /// IAuthorisation has a flag of the same name; nothing here combines the two.
        /// </summary>
        bool AllowCommonStorage { get; set; }

        DateTime ActiveFromDate { get; set; }

        DateTime? ActiveToDate { get; set; }
    }
}
