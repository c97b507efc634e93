/*
 * A plain settable data object holding a commodity additional code and its order.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    internal class CdsCommodityAdditionalCodeData : ICdsCommodityAdditionalCodeData
    {
        public string Code { get; set; }
        public int Order { get; set; }
    }
}
