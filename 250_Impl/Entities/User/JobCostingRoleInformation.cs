using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.User;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.User
{
    /// <summary>
    /// Implements <see cref="IJobCostingRoleInformation"/>.
    /// </summary>
    public class JobCostingRoleInformation : IJobCostingRoleInformation
    {
        #region IJobCostingRoleInformation Members

        /// <summary>
        /// Gets or sets a unique identifier for this instance of a job costing role
        /// </summary>
        /// <value>The job costing role identifier.</value>
        public Guid JobCostingRoleId { get; set; }

        /// <summary>
        /// Gets or sets the role identifier.
        /// </summary>
        /// <value>The role identifier.</value>
        public Guid RoleId { get; set; }

        /// <summary>
        /// Gets or sets the credit limit on orders/invoices.
        /// </summary>
        /// <value>The credit limit on orders/invoices.</value>
        public decimal? CreditNoteLimitAmount { get; set; }

        /// <summary>
        /// Gets or sets the maximum variance allowed percentage.
        /// </summary>
        /// <value>The maximum variance allowed percentage.</value>
        public decimal? MaximumVarianceAllowedPercentage { get; set; }

        /// <summary>
        /// Gets or sets the maximum variance allowed.
        /// </summary>
        /// <value>The maximum variance allowed.</value>
        public decimal? MaximumVarianceAllowed { get; set; }

        /// <summary>
        /// Gets or sets the name of the role.
        /// </summary>
        /// <value>The name of the role.</value>
        public string RoleName { get; set; }

        #endregion
        
        #region ISequoiaEntity Members

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public ISequoiaEntity Parent { get; set; }
        #endregion
    }
}
