/*
 * Movement record behind ICtcMovementData, with the same fields as CtcMovementPoco but no mapping
 * attributes.
 */
using System;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco.Model
{
    public class CtcMovementData : ICtcMovementData
    {
        public Guid CtcMovementId { get; set; }
        public string TraderReference { get; set; }
        public Guid? CustomerAccountId { get; set; }
        public Guid? ConsignorAccountId { get; set; }
        public Guid? ConsigneeAccountId { get; set; }
        public bool IsFallbackProcedure { get; set; }
        /// <summary>
        /// A plain string; nothing in this class ties it to the value of IsFallbackProcedure.
        /// </summary>
        public string AssociatedFallbackProfileName { get; set; }
    }
}
