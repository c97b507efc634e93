/*
 * Fills the border transport mode part of the declaration view object. It copies the consignment's
 * stored mode, if there is one, and then appends one option for each transport mode code lookup
 * returned by the lookup service. The query keeps only entries whose ValidFrom is earlier than the
 * current local time, and string.Format writes that time into the query text in the current
 * culture's format. Any failure is logged with its exception and then rethrown.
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
    public class BorderTransportModeViewObjectPopulator : IViewObjectPopulator
        {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        public BorderTransportModeViewObjectPopulator(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        public void PopulateViewObject(CtcDeclarationViewObject viewObject)
        {
            try
            {
                // When there is no mode, SelectedBorderTransportMode is left as it was and is not
                // cleared.
                if (viewObject.WrappedEntity.Consignment.BorderTransportMode.HasValue)
                {
                    viewObject.SelectedBorderTransportMode = viewObject.WrappedEntity.Consignment.BorderTransportMode.Value;
                }

                Logger.Debug(x => x.Message("About to invoke LookupService to GetBorderTransportModeLookups"));
                foreach (var result in m_SequoiaEntityLookupService.Lookup(typeof(ICtcTransportModeCodeLookup),
                                                                           new SequoiaQuery(string.Format("ValidFrom < '{0}'", DateTime.Now))).Cast<ICtcTransportModeCodeLookup>())
                {
                    // Options are appended and the existing list is not replaced, so calling this
                    // twice on the same view object lists every mode twice.
                    viewObject.AvailableBorderTransportModes.Add(new BorderTransportModeViewObject(result.Code, result.Description));
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when Invoking SequoiaEntityLookupService to fetch BorderTransportModeLookups").Exception(exception));
                // Using a bare throw passes the original exception and its stack trace on to the
                // caller after logging.
                throw;
            }
   }
    }
}
