/*
 * Holds settable values for one customs declaration item: description, optional gross and net
 * mass, commodity code and its list of package data, with no logic of its own.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    /// <summary>
    /// Represents data relating to a declaration item
    /// </summary>
    internal class CdsDeclarationItemData
    {
        public string GoodsDescription { get; set; }
        public double? GrossMass { get; set; }
        public double? NetMass { get; set; }
        public string CommodityCode { get; set; }

        public IList<CdsDeclarationPackageData> Packages { get; set; }
    }
}
