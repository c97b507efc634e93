/*
 * Fills the inland transport mode part of the declaration view object. It uses the same transport
 * mode code lookup as the border mode populator, filtered to entries that became valid before the
 * current local time. The consignment's stored inland mode, if set, becomes the selected value.
 * Each lookup result is appended as an InlandTransportModeViewObject. Any error is logged and
 * rethrown.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators.Implementations
{
    public class InlandTransportModeViewObjectPopulator : IViewObjectPopulator
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        public InlandTransportModeViewObjectPopulator(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        public void PopulateViewObject(CtcDeclarationViewObject viewObject)
        {
            try
            {
                if (viewObject.WrappedEntity.Consignment.InlandTransportMode.HasValue)
                {
                    // A null stored mode leaves SelectedInlandTransportMode at whatever value it
                    // already had.
                    viewObject.SelectedInlandTransportMode = viewObject.WrappedEntity.Consignment.InlandTransportMode.Value;
                }

                Logger.Debug(x => x.Message("About to invoke LookupService to GetBorderTransportModeLookups"));
                foreach (var result in m_SequoiaEntityLookupService.Lookup(typeof(ICtcTransportModeCodeLookup),
                                                                           new SequoiaQuery(string.Format("ValidFrom < '{0}'", DateTime.Now))).Cast<ICtcTransportModeCodeLookup>())
                {
                    // The list is appended to and never reset here, so populating the same view
                    // object twice shows each mode twice.
                    viewObject.AvailableInlandTransportModes.Add(new InlandTransportModeViewObject(result.Code, result.Description));
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when Invoking SequoiaEntityLookupService to fetch BorderTransportModeLookups").Exception(exception));
                // The exception is rethrown with a bare throw after logging, so its stack trace
                // stays intact.
                throw;
            }
        }
    }
}
