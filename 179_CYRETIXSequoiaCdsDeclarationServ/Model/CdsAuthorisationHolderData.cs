/*
 * Holds one authorisation holder as a code and identifier pair for the data provider.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    internal class CdsAuthorisationHolderData : ICdsAuthorisationHolderData
    {
        public string Code { get; set; }
        public string Identifier { get; set; }
        /// <summary>
        /// Order is a non-nullable int, so it is 0 when never set.
        /// </summary>
        public int Order { get; set; }
    }
}
