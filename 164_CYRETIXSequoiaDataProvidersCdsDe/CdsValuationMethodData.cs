/*
 * PetaPoco lookup row for Sequoia.CdsValuationMethod that maps a Code to a Description under a
 * Guid key supplied by the caller.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsValuationMethod")]
    [PrimaryKey("ValuationMethodId", AutoIncrement = false)]
    internal class CdsValuationMethodData : ICdsValuationMethodData
    {
        public Guid ValuationMethodId { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }
    }
}
