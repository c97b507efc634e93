/*
 * Builds archive payloads for single declarations, single CDS declarations and an agent inventory
 * paired with a removal declaration, lists CDS declarations that are ready for archiving, and
 * deletes CDS and CDS OLI declaration hierarchies. Each read method opens its own database from
 * m_DatabaseProvider using ConnectionString and ProviderName, and disposes it before returning.
 * Results are wrapped in an ArchiveDataPoco holding one shipment, one job and one declaration.
 * Lookups that find nothing log and return null instead of an empty payload. Deletions are passed
 * to DeleteHierarchy with the declaration context and the method of a newly created delete
 * strategy object.
 */
namespace CYRETIX.Archiving.SequoiaDataProvider
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Archiving.DataProvider.Contracts;
    using CYRETIX.Archiving.SequoiaDataProvider.DeleteImplementation;
    using CYRETIX.Archiving.SequoiaDataProvider.Pocos;
    using CYRETIX.Archiving.ServiceModel.Types;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;

    using PetaPoco;

    /// <summary>
    /// Sequoia Data provider. Provide Sequoia data and delete them.
    /// </summary>
    /// <seealso cref="CYRETIX.Archiving.DataProvider.Contracts.ISequoiaDataProvider" />
    public partial class DataProvider : ISequoiaDataProvider
    {
        /// <summary>
        /// Builds a port label from a code and a name, and chooses the code by job type. For
        /// example, jobType "OceanX", fullPortCode "P1" and portName "Port" give "[P1] Port", while
        /// any other job type uses iataPortCode instead. jobType must be non-null whenever portName
        /// is non-empty, because StartsWith is called on it.
        /// </summary>
        private string FormatPortCode(string fullPortCode, string iataPortCode, string portName, string jobType)
        {
            // An empty name yields an empty label, even when a code is present.
            if (string.IsNullOrEmpty(portName))
            {
                return string.Empty;
            }

            // The match ignores case and culture, so "ocean" and "OCEAN" prefixes both select the
            // full port code.
            if (jobType.StartsWith("Ocean", StringComparison.InvariantCultureIgnoreCase))
            {
                // The brackets and the trailing space are added only when a code exists, so a
                // missing code gives just the name, such as "Port".
                var portCodeWrapped = !string.IsNullOrEmpty(fullPortCode) ? $"[{fullPortCode}] " : string.Empty;
                return $"{portCodeWrapped}{portName}";
            }
            else
            {
                var portCodeWrapped = !string.IsNullOrEmpty(iataPortCode) ? $"[{iataPortCode}] " : string.Empty;
                return $"{portCodeWrapped}{portName}";
            }
        }

        /// <summary>
        /// Gets the archivable declaration.
        /// </summary>
        /// <param name="declarationId">The declaration identifier.</param>
        public ArchiveDataPoco GetArchivableDeclaration(Guid declarationId)
        {
            Logger.Debug(x => x.Message("Request reveiced to GetArchivableDeclaration for DeclarationID:[{0}]", declarationId));
            using (var database = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
            {
                // The hierarchy loader takes a list, so the single ID is wrapped in one.
                // FirstOrDefault takes the first loaded declaration, or null when none match.
                var declaration = GetHierarchyForDeclarations(database, new List<Guid> { declarationId }).FirstOrDefault();

                if (declaration == null)
                {
                    Logger.Debug(x => x.Message("No declaration found for ID: [{0}]", declarationId));
                    return null;
                }

                // When no agent inventory is linked, an empty shipment with default fields is
                // used, so the declaration is still archived under a shipment.
                var shipment = GetAgentInventoryAssociatedToDeclaration(database, declarationId) ?? new ShipmentDataPoco();
                // Replaces any jobs on the shipment with one job that holds only this declaration.
                shipment.Jobs = new List<JobDataPoco> { new JobDataPoco { Declarations = new List<DeclarationDataPoco> { declaration } } };

                return new ArchiveDataPoco { Shipments = new List<ShipmentDataPoco> { shipment } };
            }
        }

        /// <summary>
        /// Gets the archivable CDS declaration.
        /// </summary>
        /// <param name="cdsDeclarationId">The cds declaration identifier.</param>
        public ArchiveDataPoco GetArchivableCdsDeclaration(Guid cdsDeclarationId)
        {
            Logger.Debug(x => x.Message("Request reveiced to GetArchivableCdsDeclaration for CdsDeclarationID:[{0}]", cdsDeclarationId));
            using (var database = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
            {
                // Same flow as GetArchivableDeclaration, but it loads the CDS hierarchy and the
                // agent inventory linked to the CDS declaration.
                var declaration = GetHierarchyForCdsDeclarations(database, new List<Guid> { cdsDeclarationId }).FirstOrDefault();

                if (declaration == null)
                {
                    Logger.Debug(x => x.Message("No CDS declaration found for ID: [{0}]", cdsDeclarationId));
                    return null;
                }

                // Falls back to an empty shipment when no agent inventory is found, so the CDS
                // declaration still gets a parent shipment.
                var shipment = GetAgentInventoryAssociatedToCdsDeclaration(database, cdsDeclarationId) ?? new ShipmentDataPoco();
                shipment.Jobs = new List<JobDataPoco> { new JobDataPoco { Declarations = new List<DeclarationDataPoco> { declaration } } };

                return new ArchiveDataPoco { Shipments = new List<ShipmentDataPoco> { shipment } };
            }
        }

        /// <summary>
        /// Deletes the CDS oli declaration hierarchy.
        /// </summary>
        /// <param name="cdsOliDeclarationId">The cds oli declaration identifier.</param>
        public void DeleteCdsOliDeclarationHierarchy(Guid cdsOliDeclarationId)
        {
            Logger.Debug(x => x.Message("Processing request to delete CDS OLI Declaration hierarchy for CDS OLI Declaration ID [{0}]", cdsOliDeclarationId));
            // A new DeleteCdsOliDeclaration instance is created for each call, and its
            // DeleteDeclarationHierarchy method is handed to DeleteHierarchy as the delete action.
            DeleteHierarchy(cdsOliDeclarationId, DeleteContext.Declaration, new DeleteCdsOliDeclaration().DeleteDeclarationHierarchy);
        }

        /// <summary>
        /// Deletes the CDS declaration hierarchy.
        /// </summary>
        /// <param name="cdsDeclarationId">The cds declaration identifier.</param>
        public void DeleteCdsDeclarationHierarchy(Guid cdsDeclarationId)
        {
            Logger.Debug(x => x.Message("Processing request to delete CDS Declaration hierarchy for CDS Declaration ID [{0}]", cdsDeclarationId));
            // Same as the OLI variant, but it uses the DeleteCdsDeclaration strategy for standard
            // CDS declarations.
            DeleteHierarchy(cdsDeclarationId, DeleteContext.Declaration, new DeleteCdsDeclaration().DeleteDeclarationHierarchy);
        }

        /// <summary>
        /// Gets the archivable CDS declaration ids.
        /// </summary>
        /// <param name="decisionDate">The decision date.</param>
        public IList<IArchiveIdentifier> GetArchivableCdsDeclarationIds(DateTime decisionDate)
        {
            using (var database = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
            {
                // Selects CDS declarations that have no job task status link, or whose linked
                // status is marked deleted. Each must not be a trader dress rehearsal, must be
                // created before decisionDate, must be unaccepted or accepted before decisionDate,
                // and must not have the cancelled status. Because of the left joins, a declaration
                // with several status links yields one row per link. Each row returns
                // DeclarationID as EntityID and CreatedOn as DecisionDate.
                var query =
                    Sql.Builder.Select("[CD].[DeclarationID] AS EntityID, [CD].[CreatedOn] AS DecisionDate")
                        .From("[Cds].[CdsDeclaration] [CD]")
                        .LeftJoin("[Job].[JobTaskStatusCdsDeclaration] [JTSCD]")
                        .On("[JTSCD].[CdsDeclarationID] = [CD].[DeclarationID]")
                        .LeftJoin("[Job].[JobTaskStatus] [JTS]")
                        .On("[JTS].[JobTaskStatusID] = [JTSCD].[JobTaskStatusID]")
                        .Where(
                            "([JTSCD].[JobTaskStatusCdsDeclarationID] IS NULL OR [JTS].[IsDeleted] = 1) AND [CD].[IsTraderDressRehearsal] = 0 AND [CD].[CreatedOn] < @0 AND ([CD].[AcceptanceDate] IS NULL OR [CD].[AcceptanceDate] < @0)" +
                            "AND [CD].[DeclarationStatusID] <> @1",
                            decisionDate, m_CancelledCdsDeclarationStatusId);

                // Maps each row to ArchiveIdentifierData and exposes it as IArchiveIdentifier.
                // ToList runs the query before the database is disposed. When nothing matches, the
                // result is an empty list, not null.
                return database.Fetch<ArchiveIdentifierPoco>(query)
                    .Select(
                        poco =>
                        new ArchiveIdentifierData
                            {
                                DecisionDate = poco.DecisionDate, 
                                EntityId = poco.EntityId
                            })
                    .Cast<IArchiveIdentifier>()
                    .ToList();
            }
        }

        /// <summary>
        /// Gets the archivable agent inventory and removal declaration.
        /// </summary>
        /// <param name="agentInventoryId">The agent inventory ID.</param>
        /// <param name="declarationId">The declaration ID.</param>
        /// <returns>
        /// The <see cref="ArchiveDataPoco"/>.
        /// </returns>
        public ArchiveDataPoco GetArchivableAgentInventoryAndRemovalDeclaration(Guid agentInventoryId, Guid declarationId)
        {
            Logger.Debug(x => x.Message("Request reveiced to GetArchivableAgentInventoryAndRemovalDeclaration for DeclarationID:[{0}] and AgentInventoryID:[{1}]", declarationId, agentInventoryId));
            using (var database = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
            {
                // The agent inventory is checked first. When it is missing, the method returns
                // null without querying the removal declaration.
                var agentInventory = database.FirstOrDefault<AgentInventorySummaryPoco>(Queries.GetAgentInventoryQuery(agentInventoryId));
                if (agentInventory == null)
                {
                    Logger.Warn(x => x.Message("Did not find agent inventory with ID: [{0}]", agentInventoryId));
                    return null;
                }

                // Both records must exist, because a missing removal declaration also returns null
                // and no partial payload is built.
                var removalDeclaration = database.FirstOrDefault<DeclarationSummaryPoco>(Queries.GetRemovalDeclarationQuery(declarationId));
                if (removalDeclaration == null)
                {
                    Logger.Warn(x => x.Message("Did not find removal declaration with ID: [{0}]", declarationId));
                    return null;
                }

                return new ArchiveDataPoco
                {
                    Shipments = new List<ShipmentDataPoco>
                                     {
                                         new ShipmentDataPoco
                                         {
                                             // The shipment ID is the agent inventory ID. Master
                                             // is the prefix and the master number joined by a
                                             // hyphen, so prefix "123" and master "4567" give
                                             // "123-4567". A null part becomes empty text, so a
                                             // missing prefix gives "-4567".
                                             ShipmentId = agentInventory.AgentInventoryId,
                                             Master = $"{agentInventory.AirWaybillPrefix}-{agentInventory.AirWaybillMaster}",
                                             House = agentInventory.AirWaybillHouse,
                                             Split = agentInventory.AirWaybillSplitReference,
                                             CreatedOn = agentInventory.CreatedOn,
                                             Jobs = new List<JobDataPoco>
                                                        {
                                                            new JobDataPoco
                                                                {
                                                                    Declarations =
                                                                        new List<DeclarationDataPoco>
                                                                            {
                                                                                new DeclarationDataPoco
                                                                                    {
                                                                                        // Only the ID, type, entry number, entry date and
                                                                                        // movement reference number of the removal
                                                                                        // declaration are copied into the archived
                                                                                        // declaration.
                                                                                        DeclarationId = removalDeclaration.DeclarationId,
                                                                                        Type =
                                                                                            removalDeclaration.DeclarationType,
                                                                                        EntryDetails =
                                                                                            removalDeclaration.EntryNumber,
                                                                                        EntryDate = removalDeclaration.EntryDate,
                                                                                        MovementReferenceNumber = removalDeclaration.MovementReferenceNumber
                                                                                    }
                                                                            }
                                                                }
                                                        }
                                         }
                                     }
                };
            }
        }
    }
}
