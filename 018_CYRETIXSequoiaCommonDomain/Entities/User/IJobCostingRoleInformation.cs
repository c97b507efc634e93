/*
 * Job costing limits attached to a role by Guid, plus the role name. The amount and percentage
 * limits are nullable, so any of them may be left unset.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.User
{
    public interface IJobCostingRoleInformation : ISequoiaEntity, IUniqueIdentifier
    {
        Guid RoleId { get; set; }

        decimal? CreditNoteLimitAmount { get; set; }

        decimal? MaximumVarianceAllowedPercentage { get; set; }

        decimal? MaximumVarianceAllowed { get; set; }

        string RoleName { get; set; }
    }
}
