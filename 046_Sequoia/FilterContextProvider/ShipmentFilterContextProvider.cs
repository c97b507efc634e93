/*
 * Builds a filter that limits shipment list queries to the shipment types the logged-in user's
 * roles allow, choosing the set by the folder id in the context. GetQuery picks one of three id
 * lists by folder, joins the ids into a bracketed OR clause and wraps it in a SequoiaQuery. Each
 * list is filled once, on its first request, through a new persistence controller. It is then kept
 * for the provider's lifetime, so later role changes are not picked up. AppliesToContext accepts
 * the same argument type that GetQuery casts to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Core.FilterContextProvider
{
    public class ShipmentFilterContextProvider : IQueryFilterContext
    {
        /// <summary>
        /// One logger is shared by all instances and named after the declaring class.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly List<string> m_ExportShipmentTypeIds;
        private readonly List<string> m_RoadImportShipmentTypeIds;
        private readonly List<string> m_OceanImportShipmentTypeIds;
        /// <summary>
        /// Flags are kept apart from the lists because a user with no matching role leaves a list
        /// empty. Without the flag that list would be queried again on every call.
        /// </summary>
        private bool m_ExportsQueried;
        private bool m_RoadImportsQueried;
        private bool m_OceanImportsQueried;
        private readonly IPersistenceControllerService m_PersistenceControllerService;

        public ShipmentFilterContextProvider(IPersistenceControllerService persistenceControllerService)
        {
            m_PersistenceControllerService = persistenceControllerService;
            m_ExportShipmentTypeIds = new List<string>();
            m_RoadImportShipmentTypeIds = new List<string>();
            m_OceanImportShipmentTypeIds = new List<string>();
        }

        /// <summary>
        /// Returns null, so no filter query is produced, when the context is not
        /// ShipmentListProviderArgs or its folder id is empty.
        /// </summary>
        public Common.Domain.Entities.Query.ISequoiaQuery GetQuery(object context)
        {
            var args = context as ShipmentListProviderArgs;
            if (args == null || args.FolderId == Guid.Empty)
            {
                return null;
            }

            // The builder starts with "(" so a length of 1 later means no id has been appended
            // yet.
            var shipmentTypeWhereClause = new StringBuilder("(");

            IEnumerable<string> shipmentTypeIds;
            if (args.FolderId == new Guid("b8316780-7c25-449a-a7b5-9e9a00ccf861")) // Export Folder
            {
                shipmentTypeIds = GetExportShipmentTypes();
            }
            else if (args.FolderId == new Guid("e1354d73-98d4-42f7-b386-d0457c9cbd96")) // Import Road Folder
            {
                shipmentTypeIds = GetRoadImportShipmentType();
            }
            else // Ocean Import
            {
                // Any non-empty folder id other than the two fixed ones lands here.
                shipmentTypeIds = GetOceanImportShipmentType();
            }

            foreach (string typeId in shipmentTypeIds)
            {
                // A separator goes before every id except the first, which sees only the opening
                // bracket.
                if (shipmentTypeWhereClause.Length > 1)
                {
                    shipmentTypeWhereClause.Append(" or ");
                }

                shipmentTypeWhereClause.AppendFormat("[ShipmentTypeID] = '{0}'", typeId);
            }

            // With no allowed types the clause becomes "(1 = 0)", which matches no rows instead of
            // leaving the filter empty.
            if (shipmentTypeWhereClause.Length == 1)
            {
                shipmentTypeWhereClause.Append("1 = 0");
            }

            shipmentTypeWhereClause.Append(")");

            // For example, ids A and B give "([ShipmentTypeID] = 'A' or [ShipmentTypeID] = 'B')".
            return new SequoiaQuery(shipmentTypeWhereClause.ToString());
        }

        /// <summary>
        /// Returns the cached road import list, filling it on the first call.
        /// </summary>
        private IEnumerable<string> GetRoadImportShipmentType()
        {
            if (!m_RoadImportsQueried)
            {
                using (var persistence = m_PersistenceControllerService.CreatePersistenceController())
                {
                    Logger.Debug("Getting shipment types for user's Road Import Shipment filter");

                    var user = persistence.LoggedInUser;

                    // The road import type id is added when the user holds at least one role of
                    // the type checked here.
                    if (user.RolesOfType<ImportOceanRole>().ToList().Count > 0)
                    {
                        m_RoadImportShipmentTypeIds.Add(ShipmentTypeDataRow.RoadImport(user.PersistenceManager).ShipmentTypeID.ToString());
                    }

                    // Set even when nothing was added, so an empty result is cached too.
                    m_RoadImportsQueried = true;

                    Logger.Debug("Got shipment types for user's Road Import Shipment filter");
                }
            }

            return m_RoadImportShipmentTypeIds;
        }

        /// <summary>
        /// An air role adds one id and an ocean role adds two, ocean and road export. A user with
        /// both roles gets three ids, and a user with neither gets an empty list.
        /// </summary>
        private IEnumerable<string> GetExportShipmentTypes()
        {
            if (!m_ExportsQueried)
            {
                using (var persistence = m_PersistenceControllerService.CreatePersistenceController())
                {
                    Logger.Debug("Getting shipment types for user's Export Shipment filter");

                    var user = persistence.LoggedInUser;

                    if (user.RolesOfType<ExportAirRole>().ToList().Count > 0)
                    {
                        m_ExportShipmentTypeIds.Add(ShipmentTypeDataRow.AirExport(user.PersistenceManager).ShipmentTypeID.ToString());
                    }

                    if (user.RolesOfType<ExportOceanRole>().ToList().Count > 0)
                    {
                        m_ExportShipmentTypeIds.Add(ShipmentTypeDataRow.OceanExport(user.PersistenceManager).ShipmentTypeID.ToString());
                        m_ExportShipmentTypeIds.Add(ShipmentTypeDataRow.RoadExport(user.PersistenceManager).ShipmentTypeID.ToString());
                    }

                    m_ExportsQueried = true;

                    Logger.Debug("Got shipment types for user's Export Shipment filter");
                }
            }

            return m_ExportShipmentTypeIds;
        }

        /// <summary>
        /// Adds the ocean import type id only for users holding an ImportOceanRole.
        /// </summary>
        private IEnumerable<string> GetOceanImportShipmentType()
        {
            if (!m_OceanImportsQueried)
            {
                using (var persistence = m_PersistenceControllerService.CreatePersistenceController())
                {
                    Logger.Debug("Getting shipment types for user's Ocean Import Shipment filter");

                    var user = persistence.LoggedInUser;

                    if (user.RolesOfType<ImportOceanRole>().ToList().Count > 0)
                    {
                        m_OceanImportShipmentTypeIds.Add(ShipmentTypeDataRow.OceanImport(user.PersistenceManager).ShipmentTypeID.ToString());
                    }

                    m_OceanImportsQueried = true;

                    Logger.Debug("Got shipment types for user's Ocean Import Shipment filter");
                }
            }

            return m_OceanImportShipmentTypeIds;
        }

        #region Implementation of IQueryFilterContext

        /// <summary>
        /// Chooses this provider for shipment list contexts.
        /// </summary>
        public bool AppliesToContext(object testObject)
        {
            return testObject is ShipmentListProviderArgs;
        }

        #endregion
    }
}
