/*
 * Prepares the declaration type choices for house consignment items. First, each item's stored
 * DeclarationType is copied into its SelectedDeclarationType. Then the lookup service is queried
 * for item declaration type lookups, and each result is appended to the view object's available
 * types as a code/description pair. Any exception is logged with context and rethrown unchanged,
 * so the caller still sees the failure.
 */
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators.Implementations
{
    public class HouseConsignmentItemDeclarationTypeViewObjectPopulator : IViewObjectPopulator
    {
        /// <summary>
        /// A single logger is shared by all instances and is named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Supplied through the constructor and used for the one lookup query made in
        /// PopulateViewObject.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        public HouseConsignmentItemDeclarationTypeViewObjectPopulator(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        public void PopulateViewObject(CtcDeclarationViewObject viewObject)
        {
            try
            {
                // Selections are copied before the lookup runs, so they are already in place even
                // if the lookup later throws.
                foreach (var houseConsignmentVo in viewObject.Houses)
                {
                    foreach (var item in houseConsignmentVo.Items)
                    {
                        if (!string.IsNullOrEmpty(item.DeclarationType))
                        {
                            // Items with a null or empty DeclarationType keep whatever
                            // SelectedDeclarationType they already had.
                            item.SelectedDeclarationType = item.DeclarationType;    
                        }                
                    }
                }

                Logger.Debug(x => x.Message("About to invoke LookupService to GetCtcDeclarationTypeItemLookups"));

                // The query text embeds the current local time, formatted with the thread's
                // current culture, as a ValidFrom bound, so the result depends on the moment of
                // the call. Each result is cast to ICtcDeclarationTypeItemLookup by the foreach.
                foreach (ICtcDeclarationTypeItemLookup declarationType in m_SequoiaEntityLookupService.Lookup(typeof(ICtcDeclarationTypeItemLookup), new SequoiaQuery($"ValidFrom < '{System.DateTime.Now}'")))
                {
                    // Results are appended to the existing collection without clearing it. The
                    // collection must therefore already exist, and a second call adds every entry
                    // again.
                    viewObject.AvailableHouseConsignmentItemDeclarationTypes.Add(new HouseConsignmentItemDeclarationTypeViewObject(declarationType.Code, declarationType.Description));
                }
            }
            catch (System.Exception e)
            {
                // The bare throw rethrows the original exception with its stack trace intact after
                // logging.
                Logger.Error(x => x.Message("Unexpected error occurred when Invoking SequoiaEntityLookupService to fetch GetCtcDeclarationTypeItemLookups values").Exception(e));
                throw;
            }
        }
    }
}
