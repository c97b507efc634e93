/*
 * Named template with the same party account ids and house consignment list as
 * ICtcDeclarationData, but with a Name in place of the trader and local references. The shared
 * members line up by name and type.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICtcDeclarationTemplateData
    {
        Guid CtcDeclarationTemplateId { get; set; }
        string Name { get; set; }

        Guid? HolderOfTransitProcedureAccountId { get; set; }

        Guid? RepresentativeAccountId { get; set; }

        Guid? TirHolderAccountId { get; set; }

        Guid? ConsigneeAccountId { get; set; }

        Guid? ConsignorAccountId { get; set; }

        Guid? CarrierAccountId { get; set; }

        IList<ICtcDeclarationHouseData> HouseConsignments { get; set; }

        Guid? ModifiedBy { get; set; }
    }
}
