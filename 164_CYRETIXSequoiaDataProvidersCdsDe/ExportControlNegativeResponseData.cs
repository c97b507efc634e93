/*
 * Settable holder for a negative response: a list of error strings plus message, action, movement
 * and operation codes, exposed through the contracts-model interface.
 */
using System.Collections.Generic;
using IModelExportControlNegativeResponseData = CYRETIX.Sequoia.DataProvider.Contracts.Model.IExportControlNegativeResponseData;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    internal class ExportControlNegativeResponseData : IModelExportControlNegativeResponseData
    {
        /// <summary>
        /// Null until a caller assigns a list, because nothing here creates one.
        /// </summary>
        public List<string> Errors { get; set; }
        public string MessageCode { get; set; }
        public string ActionCode { get; set; }
        public string MovementReference { get; set; }
        public string OperationType { get; set; }
    }
}
