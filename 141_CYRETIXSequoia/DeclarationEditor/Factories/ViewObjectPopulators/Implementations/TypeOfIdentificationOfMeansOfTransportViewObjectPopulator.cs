/*
 * Requests the types of identification of the means of transport from the injected entity lookup
 * service and turns each returned lookup into a view entry holding its code and description. Only
 * lookups with a ValidFrom before the current local time are asked for, and entries are appended
 * to AvailableTypeOfIdentifications in the order the service yields them. One static logger per
 * class records the call beforehand and logs any exception before rethrowing it, so failures still
 * reach the caller.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Factories.ViewObjectPopulators.Implementations
{
    public class TypeOfIdentificationOfMeansOfTransportViewObjectPopulator : IViewObjectPopulator
    {
        
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        /// <summary>
        /// Evaluated once at type initialisation; the null-conditional operator hands a null type
        /// to GetLoggingService if GetCurrentMethod returns null.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod()?.DeclaringType);

        public TypeOfIdentificationOfMeansOfTransportViewObjectPopulator(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

 
        public void PopulateViewObject(IcsDeclarationViewObject viewObject)
        {
            try
            {
                Logger.Debug(x => x.Message(@"About to invoke LookupService to GetTypeOfIdentificationOfMeansOfTransportLookups"));

                // The sequence is read lazily inside the try, so exceptions thrown during
                // enumeration are caught too, and an item not implementing the lookup interface
                // makes Cast throw.
                foreach (IIcsTypeOfIdentificationOfMeansOfTransportLookup iLookup in m_SequoiaEntityLookupService.Lookup(typeof(IIcsTypeOfIdentificationOfMeansOfTransportLookup),
                                                                                                                         new SequoiaQuery(string.Format(@"ValidFrom < '{0}'", DateTime.Now)))
                                                                                                                  .Cast<IIcsTypeOfIdentificationOfMeansOfTransportLookup>())
                {
                    // Nothing clears the collection first, so repeated population of the same view
                    // object adds duplicate entries.
                    viewObject.AvailableTypeOfIdentifications.Add(new TypeOfIdentificationOfMeansOfTransportViewObject(iLookup.Code, iLookup.Description));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(@"Unexpected error occurred when Invoking SequoiaEntityLookupService to fetch TypeOfIdentificationOfMeansOfTransports").Exception(ex));
                // The same exception is rethrown with its stack trace, and entries added before
                // the failure are not removed.
                throw;
            }
        }
    }
}
