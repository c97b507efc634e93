// Written for the build: fills the ICS declaration's types of means of transport from the IIcsTypeOfMeansOfTransportLookup lookups valid now, as
// TransportModeViewObjectPopulator does for the transport modes (registered by IcsModule under "viewObjectPopulatorFactory://icsTypeOfMeansOfTransportViewObjectPopulatorUri").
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
    /// Fills AvailableTypeOfMeansOfTransports on the declaration view object with one
    /// TypeOfMeansOfTransportViewObject for each IIcsTypeOfMeansOfTransportLookup returned, copying
    /// its code and description.
    /// </summary>
    public class TypeOfMeansOfTransportViewObjectPopulator : IViewObjectPopulator
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        public TypeOfMeansOfTransportViewObjectPopulator(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        public void PopulateViewObject(IcsDeclarationViewObject viewObject)
        {
            try
            {
                // The condition is text built with string.Format from DateTime.Now, so the date is
                // written in the current culture's format and only entries with an earlier
                // ValidFrom are asked for. A returned object that is not an
                // IIcsTypeOfMeansOfTransportLookup makes Cast throw, and the catch below handles
                // it.
                foreach (var lookup in m_SequoiaEntityLookupService.Lookup(typeof(IIcsTypeOfMeansOfTransportLookup), new SequoiaQuery(string.Format("ValidFrom < '{0}'", DateTime.Now)))
                                                                   .Cast<IIcsTypeOfMeansOfTransportLookup>())
                {
                    // Entries are appended to whatever the list already holds, so repeated calls
                    // repeat the entries.
                    viewObject.AvailableTypeOfMeansOfTransports.Add(new TypeOfMeansOfTransportViewObject(lookup.Code, lookup.Description));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when Invoking SequoiaEntityLookupService to fetch IIcsTypeOfMeansOfTransportLookup").Exception(ex));
                // After logging, a bare throw passes on the original exception unchanged. Any
                // entries already added remain in the view object.
                throw;
            }
        }
    }
}
