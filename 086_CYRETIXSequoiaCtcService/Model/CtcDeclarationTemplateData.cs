/*
 * Data-layer record of a named declaration template, with the same party account fields as a
 * declaration but no trader or local reference.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.CtcService;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CtcService.Model
{
    internal class CtcDeclarationTemplateData : ICtcDeclarationTemplateData
    {
        #region ICtcDeclarationTemplateData Members

        public Guid CtcDeclarationTemplateId { get; set; }

        public string Name { get; set; }

        public Guid? HolderOfTransitProcedureAccountId { get; set; }

        public Guid? RepresentativeAccountId { get; set; }

        public Guid? TirHolderAccountId { get; set; }

        public Guid? ConsigneeAccountId { get; set; }

        public Guid? ConsignorAccountId { get; set; }

        public Guid? CarrierAccountId { get; set; }

        /// <summary>
        /// Null when the source template has no declaration or no house consignments.
        /// </summary>
        public IList<ICtcDeclarationHouseData> HouseConsignments { get; set; }

        public Guid? ModifiedBy { get; set; }

        #endregion
    }
}
