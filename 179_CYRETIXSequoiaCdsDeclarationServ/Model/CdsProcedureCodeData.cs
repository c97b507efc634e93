/*
 * Holds one procedure code with its order value.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    internal class CdsProcedureCodeData : ICdsProcedureCodeData
    {
        public string Code { get; set; }
        /// <summary>
        /// Defaults to 0 when not set.
        /// </summary>
        public int Order { get; set; }
    }
}
