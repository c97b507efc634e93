/*
 * Holds one fiscal reference as a role and identifier pair with an order value.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    internal class CdsFiscalReferenceData : ICdsFiscalReferenceData
    {
        public string Role { get; set; }
        public string Identifier { get; set; }
        /// <summary>
        /// Non-nullable, so it defaults to 0 when not set.
        /// </summary>
        public int Order { get; set; }
    }
}
