/*
 * Maps one row of [Ncts].[TransitGuarantee] for PetaPoco, holding a validity range and a flag for
 * adding the guarantee to a declaration. Its amounts come from TransitGuaranteeAmountPoco rows
 * linked by TransitGuaranteeId.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [global::PetaPoco.TableName("[Ncts].[TransitGuarantee]")]
    [global::PetaPoco.PrimaryKey("TransitGuaranteeID", autoIncrement = false)]
    public class TransitGuaranteePoco
    {
        [global::PetaPoco.Column("TransitGuaranteeID")]
        public Guid TransitGuaranteeId { get; set; }

        [global::PetaPoco.Column("GuaranteeReference")]
        public string GuaranteeReference { get; set; }

        [global::PetaPoco.Column("ValidFrom")]
        public DateTime ValidFrom { get; set; }

        [global::PetaPoco.Column("ValidTo")]
        public DateTime? ValidTo { get; set; }

        [global::PetaPoco.Column("AddGuaranteeToNctsDeclaration")]
        public bool AddGuaranteeToNctsDeclaration { get; set; }

        /// <summary>
        /// The Ignore attribute stops PetaPoco from reading or writing this list as a column, so
        /// the list stays null until it is filled separately.
        /// </summary>
        [global::PetaPoco.Ignore]
        public IList<TransitGuaranteeAmountPoco> TransitGuaranteeAmounts { get; set; }
    }
}
