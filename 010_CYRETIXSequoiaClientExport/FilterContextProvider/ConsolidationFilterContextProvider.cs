/*
 * Supplies a query filter for consolidation lists that limits rows to the consolidation types the
 * logged-in user's roles allow. The first GetQuery call reads the user's roles through a
 * short-lived persistence controller and caches the matching type IDs for the provider's lifetime.
 * Each later call builds an OR filter from that cached list, or returns null when the list is
 * empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Export.FilterContextProvider
{
    public class ConsolidationFilterContextProvider : IQueryFilterContext
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IPersistenceControllerService m_PersistenceControllerService;
        private readonly List<string> m_ConsolidationTypes;
        /// <summary>
        /// Set once the type list has been filled, so roles are read only on the first call.
        /// </summary>
        private bool m_Queried;

        public ConsolidationFilterContextProvider(IPersistenceControllerService persistenceControllerService)
        {
            m_ConsolidationTypes = new List<string>();
            m_PersistenceControllerService = persistenceControllerService;
        }

        /// <summary>
        /// Example: cached IDs a and b yield ([ConsolidationTypeID] = 'a' or [ConsolidationTypeID]
        /// = 'b'); one ID yields a single bracketed term.
        /// </summary>
        public ISequoiaQuery GetQuery(object context)
        {
            IEnumerable<string> consolidationTypes = GetConsolidationTypes();

            if (!consolidationTypes.Any())
            {
                return null;
            }

            var sb = new StringBuilder("(");
            foreach (string consType in consolidationTypes)
            {
                // A length above one means a term already follows the opening bracket, so " or "
                // is written only between terms.
                if (sb.Length > 1)
                {
                    sb.Append(" or ");
                }

                sb.AppendFormat("[ConsolidationTypeID] = '{0}'", consType);
            }
            sb.Append(")");

            return new SequoiaQuery(sb.ToString());
        }

        /// <summary>
        /// The provider is matched to a context by type alone; no fields of the context are read.
        /// </summary>
        public bool AppliesToContext(object testObject)
        {
            return testObject is ConsolidationListProviderArgs;
        }

        private IEnumerable<string> GetConsolidationTypes()
        {
            if (!m_Queried)
            {
                // The controller lives only for this lookup and is disposed on leaving the using
                // block.
                using (IPersistenceController pm = m_PersistenceControllerService.CreatePersistenceController())
                {
                    Logger.Debug("Getting consolidation types for user's consolidation filter");
                    User user = pm.LoggedInUser;

                    // Each role check that matches appends that consolidation type's ID as a
                    // string; the list is built once and reused as is.
                    if (user.RolesOfType<ExportAirRole>().ToList().Count > 0)
                    {
                        m_ConsolidationTypes.Add(ConsolidationTypeDataRow.AirExport(user.PersistenceManager).ConsolidationTypeID.ToString());
                    }

                    if (user.RolesOfType<ExportOceanRole>().ToList().Count > 0)
                    {
                        m_ConsolidationTypes.Add(ConsolidationTypeDataRow.OceanExport(user.PersistenceManager).ConsolidationTypeID.ToString());
                    }

                    if (user.RolesOfType<ExportOceanRole>().ToList().Count > 0)
                    {
                        m_ConsolidationTypes.Add(ConsolidationTypeDataRow.RoadExport(user.PersistenceManager).ConsolidationTypeID.ToString());
                    }

                    m_Queried = true;

                    Logger.Debug("Got consolidation types for the current user filter");
                }
            }

            return m_ConsolidationTypes;
        }

    }
}
