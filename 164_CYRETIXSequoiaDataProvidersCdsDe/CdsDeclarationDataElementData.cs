/*
 * PetaPoco row class for Sequoia.CdsDeclarationDataElement. It describes one element by
 * DataElementName, DataElementNumber and SadBoxNumber, plus four independent bools (IsImport,
 * IsExport, IsHeader and IsItem), so more than one of them can be true at once.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsDeclarationDataElement")]
    [PrimaryKey("DeclarationDataElementId", AutoIncrement = false)]
    internal class CdsDeclarationDataElementData : ICdsDeclarationDataElementData
    {
        public Guid DeclarationDataElementId { get; set; }

        public string DataElementName { get; set; }

        public string DataElementNumber { get; set; }

        public string SadBoxNumber { get; set; }

        public bool IsImport { get; set; }

        public bool IsExport { get; set; }

        public bool IsHeader { get; set; }

        public bool IsItem { get; set; }
    }
}
