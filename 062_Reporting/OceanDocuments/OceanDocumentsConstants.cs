/*
 * Holds the link paths that the ocean document printers assign to LinkUri after building their
 * report data; the house bill of lading and standard shipping note printers each use their own
 * entry.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.User;
using CYRETIX.Sequoia.Reporting.Reports.OceanDocuments;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Reporting.Reports.OceanDocuments
{
    internal class OceanDocumentsConstants
    {
        /// <summary>
        /// Each "\\" in these regular string literals is one backslash, so the path reads
        /// \transportation\housebilloflading.
        /// </summary>
        internal const string LinkHouseBillOfLadingUri = "\\transportation\\housebilloflading";
        internal const string LinkBillOfLadingInstructionsUri = "\\transportation\\billofladinginstructions";
        internal const string LinkStandardShippingNote = "\\transportation\\standardshippingnote";
    }
}
