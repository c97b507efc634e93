/*
 * Declaration record behind ICtcDeclarationData, with the account references of
 * CtcDeclarationPoco. It holds house consignments as a typed list rather than the poco's HouseData
 * string, and adds representative and carrier names that the poco has no columns for.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco
{
    internal class CtcDeclarationData : ICtcDeclarationData
    {
        public Guid CtcDeclarationId { get; set; }

        public string TraderReference { get; set; }

        public string LocalReferenceNumber { get; set; }

        public Guid? HolderOfTransitProcedureAccountId { get; set; }

        public Guid? RepresentativeAccountId { get; set; }

        public Guid? TirHolderAccountId { get; set; }

        public Guid? ConsigneeAccountId { get; set; }

        public Guid? ConsignorAccountId { get; set; }

        public Guid? CarrierAccountId { get; set; }

        /// <summary>
        /// Not initialised here, so it is null until assigned, unlike the items list inside each
        /// house.
        /// </summary>
        public IList<ICtcDeclarationHouseData> HouseConsignments { get; set; }

        public Guid? ModifiedBy { get; set; }

        public string RepresentativeName { get; set; }

        public string CarrierName { get; set; }
    }
}
