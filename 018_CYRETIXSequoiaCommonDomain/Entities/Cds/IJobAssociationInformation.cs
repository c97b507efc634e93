/*
 * Declares job association details: a nullable package count, a goods description, and importer,
 * exporter and consignee parties, all three of the shared ICdsDeclarationParty type.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface IJobAssociationInformation: ISequoiaEntity, IUniqueIdentifier
    {
        Nullable<Int32> Packages { get; set; }
        string GoodsDescription { get; set; }
        ICdsDeclarationParty Importer { get; set; }
        ICdsDeclarationParty Exporter { get; set; }
        ICdsDeclarationParty Consignee { get; set; }
    }
}
