/*
 * Gives a role's job costing limits: a credit note limit and maximum variance, both as a
 * percentage and as an amount.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IJobCostingRoleInformationData
    {
        Guid RoleId { get; set; }
        decimal? CreditNoteLimitAmount { get; set; }
        decimal? MaximumVarianceAllowedPercentage { get; set; }
        decimal? MaximumVarianceAllowed { get; set; }
        string RoleName { get; set; }
    }
}
