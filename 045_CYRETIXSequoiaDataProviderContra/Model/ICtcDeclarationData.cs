/*
 * Holds a declaration header: trader and local references, and six optional party account ids for
 * the holder, representative, TIR holder, consignee, consignor and carrier.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICtcDeclarationData
    {
        Guid CtcDeclarationId { get; set; }
        string TraderReference { get; set; }
        string LocalReferenceNumber { get; set; }

        Guid? HolderOfTransitProcedureAccountId { get; set; }

        Guid? RepresentativeAccountId { get; set; }

        Guid? TirHolderAccountId { get; set; }

        Guid? ConsigneeAccountId { get; set; }

        Guid? ConsignorAccountId { get; set; }

        Guid? CarrierAccountId { get; set; }

        /// <summary>
        /// ICtcDeclarationTemplateData uses the same list type, so declarations and templates hold
        /// houses, and the items inside them, in one shape.
        /// </summary>
        IList<ICtcDeclarationHouseData> HouseConsignments { get; set; }

        Guid? ModifiedBy { get; set; }
    }
}
