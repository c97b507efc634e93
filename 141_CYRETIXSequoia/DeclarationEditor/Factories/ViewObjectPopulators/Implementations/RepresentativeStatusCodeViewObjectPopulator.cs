// Written for the build: fills the ICS declaration's representation status codes from the IIcsRepresentativeStatusCodeLookup lookups valid now, as
// TransportModeViewObjectPopulator does for the transport modes (registered by IcsModule under "viewObjectPopulatorFactory://icsRepresentativeStatusCodeViewObjectPopulatorUri").
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Factories.ViewObjectPopulators.Implementations
{
    /// <summary>
    /// Adds one RepresentationStatusCodeViewObject to the declaration view object for each
    /// IIcsRepresentativeStatusCodeLookup that the lookup service returns, taking the code and
    /// description of each entry.
    /// </summary>
    public class RepresentativeStatusCodeViewObjectPopulator : IViewObjectPopulator
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        public RepresentativeStatusCodeViewObjectPopulator(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        public void PopulateViewObject(IcsDeclarationViewObject viewObject)
        {
            try
            {
                // The filter is plain query text, and DateTime.Now is formatted with the current
                // culture, so the text of the date depends on the machine's settings. Only a
                // ValidFrom bound is sent. Cast throws InvalidCastException if any returned object
                // lacks the interface, and the catch below handles that case too.
                foreach (var lookup in m_SequoiaEntityLookupService.Lookup(typeof(IIcsRepresentativeStatusCodeLookup), new SequoiaQuery(string.Format("ValidFrom < '{0}'", DateTime.Now)))
                                                                   .Cast<IIcsRepresentativeStatusCodeLookup>())
                {
                    // The list is not cleared first, so calling this twice on the same view object
                    // adds every code twice.
                    viewObject.AvailableRepresentationStatusCodes.Add(new RepresentationStatusCodeViewObject(lookup.Code, lookup.Description));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when Invoking SequoiaEntityLookupService to fetch IIcsRepresentativeStatusCodeLookup").Exception(ex));
                // The error is logged and the original exception is rethrown. Codes added before
                // the failure stay in the list.
                throw;
            }
        }
    }
}
