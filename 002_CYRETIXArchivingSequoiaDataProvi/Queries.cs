/*
 * Builds PetaPoco Sql objects for archiving reads. These cover a declaration hierarchy, a job
 * hierarchy, agent inventory found by declaration, CDS declaration, job or key, and a removal
 * declaration. Each method only composes the statement and binds arguments; running it and mapping
 * rows into the Poco classes is left to callers. Fixed Guid sets in nested private classes feed IN
 * and NOT IN filters. PetaPoco expands a list argument into one parameter per element.
 */
using System;
using System.Collections.Generic;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider
{
    public static class Queries
    {
        /// <summary>
        /// Returns rows for the given declaration IDs, leaving out deleted declarations and the
        /// three types from GetDeclarationTypesToIgnore. Grouping includes [Item].[ItemNumber], so
        /// a declaration with items 1 and 2 gives two rows with the same header values and each
        /// item's own parties. Party columns use MAX because each party join can multiply rows
        /// within a group. A declaration with no matching [DT] row is dropped, since the NOT IN
        /// filter on its null key is not true.
        /// </summary>
        public static Sql GetHierarchyForDeclarationsQuery(IEnumerable<Guid> declarationIds)
        {
            // Each fallback prefers the SAD header, then the offline import [OLI], then the
            // offline entry [OLE]. For example, with no SAD header but an OfflineImport row,
            // DeclarationUcr comes from [OLI]; with neither, it comes from
            // [OLE].[ConsignmentReference]. The type code prefers the offline import subtype
            // [OLIDT] over [DT]. MovementReferenceNumber has no fallback and comes only from
            // [ACCSUMM]. Consignor and consignee joins differ only by the fixed PartyTypeID they
            // match.
            var sql = Sql.Builder.Select(@"[DECLN].[DeclarationID],
                     CASE WHEN [OLIDT].[Code] IS NOT NULL THEN [OLIDT].[Code]
                     ELSE [DT].[Code] END as [DeclarationType],
                     CASE WHEN [SAD].[DeclarationUcr] IS NOT NULL THEN [SAD].[DeclarationUcr]
                     ELSE CASE WHEN [OLI].DeclarationUcr IS NOT NULL THEN [OLI].[DeclarationUcr] ELSE [OLE].[ConsignmentReference] END END AS [DeclarationUcr],
                     CASE WHEN [SAD].[DeclartionUcrPartNumber] IS NOT NULL THEN [SAD].[DeclartionUcrPartNumber]
                     ELSE CASE WHEN [OLI].[DeclarationUcrPartNumber] IS NOT NULL THEN [OLI].[DeclarationUcrPartNumber] ELSE [OLE].[PartNumber] END END AS [DeclarationUcrPartNumber],
                     [SAD].[MasterUcr],
					 [SAD].[TraderReference],
                     CASE WHEN [ACCSUMM].[AcceptanceTime] IS NOT NULL THEN [ACCSUMM].[AcceptanceTime]
                     ELSE [OLI].[AcceptanceTime] END as [AcceptanceDate],                     
                     CASE WHEN [ACCSUMM].[EntryEpuNumber] IS NOT NULL THEN [ACCSUMM].EntryEpuNumber
                     ELSE [OLI].[EntryEpuNumber] END as [EPU],                     
                     CASE WHEN [ACCSUMM].[EntryNumber] IS NOT NULL THEN [ACCSUMM].[EntryNumber]
                     ELSE [OLI].[EntryNumber] END as [EntryNumber],                     
                     CASE WHEN [ACCSUMM].[EntryTime] IS NOT NULL THEN [ACCSUMM].[EntryTime]
                     ELSE [OLI].[EntryTime] END as [EntryDate],                     
                     [ACCSUMM].[Mrn] as [MovementReferenceNumber],
                     MAX([ConsignorParty].[Name]) as [ConsignorName],
                     MAX([ConsignorParty].[ShortCode]) as [ConsignorShortCode],
                     MAX([ConsigneeParty].[Name]) as [ConsigneeName],
                     MAX([ConsigneeParty].[ShortCode]) as [ConsigneeShortCode],
                     [DECLN].[CreatedOn],
                     MAX([ItemConsignorParty].[Name]) as [ItemConsignorName],
                     MAX([ItemConsignorParty].[ShortCode]) as [ItemConsignorShortCode],
                     MAX([ItemConsigneeParty].[Name]) as [ItemConsigneeName],
                     MAX([ItemConsigneeParty].[ShortCode]) as [ItemConsigneeShortCode]")
                            .From("[Declaration].[Declaration] [DECLN]")
                            .LeftJoin("[Declaration].[SadHeader] [SAD]").On("[SAD].[DeclarationID] = [DECLN].[DeclarationID]")
                            .LeftJoin("[Declaration].[DeclarationType] [DT]").On("[DT].[DeclarationTypeID] = [DECLN].[DeclarationTypeID]")
                            .LeftJoin("[Declaration].[SadHeaderParty] [HeaderParty]").On("[HeaderParty].[SadHeaderID] = [SAD].[SadHeaderID]")
                            .LeftJoin("[Declaration].[Party] [ConsignorParty]").On("[ConsignorParty].[PartyID] = [HeaderParty].[PartyID] AND [ConsignorParty].[PartyTypeID] = '27383700-C920-45D5-B72E-9B9100E0525A'")
                            .LeftJoin("[Declaration].[Party] [ConsigneeParty]").On("[ConsigneeParty].[PartyID] = [HeaderParty].[PartyID] AND [ConsigneeParty].[PartyTypeID] = '0A932B03-BD0E-49EB-BD1E-9B9100DF4F3C'")
                            .LeftJoin("[Declaration].[Item]").On("[Item].[SadHeaderID] = [Sad].[SadHeaderID]")
                            .LeftJoin("[Declaration].[ItemParty]").On("[ItemParty].[ItemID] = [Item].[ItemID]")
                            .LeftJoin("[Declaration].[Party] [ItemConsignorParty]").On("[ItemConsignorParty].[PartyID] = [ItemParty].[PartyID] AND [ItemConsignorParty].[PartyTypeID] = '27383700-C920-45D5-B72E-9B9100E0525A'")
                            .LeftJoin("[Declaration].[Party] [ItemConsigneeParty]").On("[ItemConsigneeParty].[PartyID] = [ItemParty].[PartyID] AND [ItemConsigneeParty].[PartyTypeID] = '0A932B03-BD0E-49EB-BD1E-9B9100DF4F3C'")
                            .LeftJoin("[Declaration].[AcceptanceSummary] [ACCSUMM]").On("[ACCSUMM].[SadheaderID] = [SAD].[SadHeaderId]")
                            .LeftJoin("[Declaration].[OfflineImport] [OLI]").On("[OLI].DeclarationID = [DECLN].[DeclarationID]")
                            .LeftJoin("[Declaration].[DeclarationType] [OLIDT]").On("[OLIDT].[DeclarationTypeID] = OLI.DeclarationSubTypeID")
                            .LeftJoin("[Declaration].[OfflineEntry] [OLE]").On("[OLE].[DeclarationID] = [DECLN].[DeclarationID]")
                            .Where(@"[DECLN].[IsDeleted] = 0 AND [DT].[DeclarationTypeID] NOT IN (@0) AND [DECLN].[DeclarationID] in (@1)", GetDeclarationTypesToIgnore(), declarationIds)
                            .GroupBy(@"[DECLN].[DeclarationID],
                           [DT].[Code],
                           [OLIDT].[Code],
                           [SAD].[DeclarationUcr],
                           [OLI].[DeclarationUcr],
                           [OLE].[PartNumber],
                           [OLI].[DeclarationUcrPartNumber],
                           [SAD].[DeclartionUcrPartNumber],
                           [OLI].[AcceptanceTime],
                           [OLI].[EntryEpuNumber],
                           [OLI].[EntryNumber],
                           [OLI].[EntryTime],
                           [OLE].[ConsignmentReference],
                           [SAD].[MasterUcr],
						   [SAD].[TraderReference],
                           [DECLN].[CreatedOn],
                           [Item].[ItemNumber],
                           [ACCSUMM].AcceptanceTime,
                           [ACCSUMM].EntryEpuNumber,
                           [ACCSUMM].[EntryNumber],
                           [ACCSUMM].[EntryTime],
                           [ACCSUMM].[Mrn]");

            return sql;
        }

        /// <summary>
        /// Keys of the three declaration types that GetHierarchyForDeclarationsQuery leaves out.
        /// </summary>
        private static class DeclarationTypes
        {
            public static readonly Guid Iar = new Guid("F4AB1692-2493-4305-9349-9B9600D32131");
            public static readonly Guid Isr = new Guid("5B48690B-1223-42BE-B294-9B9600D346DF");
            public static readonly Guid Tsr = new Guid("B4A371FA-A7C7-4A58-8B84-9B9600D3671A");
        }

        private static IList<Guid> GetDeclarationTypesToIgnore()
        {
            return new List<Guid>
                   {
                       DeclarationTypes.Iar,
                       DeclarationTypes.Isr,
                       DeclarationTypes.Tsr
                   };
        }

        /// <summary>
        /// Finds agent inventory linked to one declaration through the
        /// [System].[AgentInventoryDeclaration] link table. Because the inventory side is a left
        /// join, a link row whose inventory row is absent still returns, with every AI column null.
        /// </summary>
        public static Sql GetAgentInventoryAssociatedToDeclarationQuery(Guid declarationId)
        {
            // The six selected columns match AgentInventorySummaryPoco's Column names one for one,
            // as in the other agent inventory queries.
            var sql = Sql.Builder.Select(@"[AI].[AgentInventoryID],[AI].[AirWaybillPrefix],[AI].[AirWaybillMaster],[AI].[AirWaybillHouse],[AI].[AirWaybillSplitReference],[AI].[CreatedOn]")
                            .From("[System].[AgentInventoryDeclaration] [AID]")
                             .LeftJoin("[Ccsuk].[AgentInventory] [AI]")
                                    .On("[AI].[AgentInventoryID] = [AID].[AgentInventoryID]")
                            .Where(@"[AID].[DeclarationID] = @0", declarationId);

            return sql;
        }

        /// <summary>
        /// Same shape and null behaviour as GetAgentInventoryAssociatedToDeclarationQuery, but it
        /// reads the [System].[AgentInventoryCdsDeclaration] link table, whose DeclarationID column
        /// holds the CDS declaration key.
        /// </summary>
        public static Sql GetAgentInventoryAssociatedToCdsDeclarationQuery(Guid cdsDeclarationId)
        {
            var sql = Sql.Builder.Select(@"[AI].[AgentInventoryID],[AI].[AirWaybillPrefix],[AI].[AirWaybillMaster],[AI].[AirWaybillHouse],[AI].[AirWaybillSplitReference],[AI].[CreatedOn]")
                            .From("[System].[AgentInventoryCdsDeclaration] [AICD]")
                             .LeftJoin("[Ccsuk].[AgentInventory] [AI]")
                                    .On("[AI].[AgentInventoryID] = [AICD].[AgentInventoryID]")
                            .Where(@"[AICD].[DeclarationID] = @0", cdsDeclarationId);

            return sql;
        }

        /// <summary>
        /// Reads one agent inventory row by its key with no joins; an unknown key yields no rows.
        /// </summary>
        public static Sql GetAgentInventoryQuery(Guid agentInventoryId)
        {
            var sql = Sql.Builder.Select(@"[AI].[AgentInventoryID],[AI].[AirWaybillPrefix],[AI].[AirWaybillMaster],[AI].[AirWaybillHouse],[AI].[AirWaybillSplitReference],[AI].[CreatedOn]")
                            .From("[Ccsuk].[AgentInventory] [AI]")
                            .Where(@"[AI].[AgentInventoryID] = @0", agentInventoryId);

            return sql;
        }

        /// <summary>
        /// Job task keys for the job queries: the four customs-action keys feed the declaration
        /// lookup in GetHierarchyForJobsQuery, and InventoryTask selects the task linking a job to
        /// agent inventory.
        /// </summary>
        private static class JobTaskTypes
        {
            public static readonly Guid AirExportCustomsAction = new Guid("3BD897C6-4AB3-497F-9F09-9E3F00F2E167");
            public static readonly Guid AirImportCustomsAction = new Guid("AB67B9B8-CB79-4413-8583-9E2300ABD03F");
            public static readonly Guid OceanExportCustomsAction = new Guid("C84FCF4A-D222-4578-9569-9E7500D492CD");
            public static readonly Guid OceanImportCustomsAction = new Guid("E3A05487-5D80-451A-9D60-9E7200D45187");
            public static readonly Guid InventoryTask = new Guid("89E317B4-3202-4A9F-825E-9E2300AB8DCD");
        }


        /// <summary>
        /// Lists the four customs-action keys, not InventoryTask, for the IN filter on the task
        /// status join in GetHierarchyForJobsQuery.
        /// </summary>
        private static IList<Guid> GetDeclarationJobTaskTypes()
        {
            return new List<Guid>
                   {
                       JobTaskTypes.AirExportCustomsAction,
                       JobTaskTypes.AirImportCustomsAction,
                       JobTaskTypes.OceanExportCustomsAction,
                       JobTaskTypes.OceanImportCustomsAction
                   };
        }

        /// <summary>
        /// Returns non-deleted job headers for the given IDs with job type, customer, optional
        /// consignor, consignee, origin and destination, external references and a declaration key.
        /// Job type and customer are inner joins, so a job lacking either yields no row. The
        /// reference and task joins can each add rows, so a job with two external references and
        /// one declaration appears twice.
        /// </summary>
        public static Sql GetHierarchyForJobsQuery(IList<Guid> jobIds)
        {
            // DeclarationID takes a customs-action task's declaration when present, otherwise the
            // [System].[JobDeclaration] row's. Both the task-type list and jobIds are bound as @0
            // in separate fragments, and PetaPoco renumbers parameters per appended fragment, so
            // they do not clash.
            var sql = Sql.Builder.Select(@"[JH].[JobHeaderID],
            [JT].[Description] as [JobType],
            [JH].[JobReference],
            [CUSTACC].[ShortCode] as [CustomerShortCode],
            [CUSTACC].[Name] as [CustomerName],
            [CONSIGNORACC].[ShortCode] as [ConsignorShortCode],
            [CONSIGNORACC].[Name] as [ConsignorName],
            [CONSIGNEEACC].[ShortCode] as [ConsigneeShortCode],
            [CONSIGNEEACC].[Name] as [ConsigneeName],
            [ORIGIN].[Code] as [OriginCode],
            [ORIGIN].[Name] as [OriginName],
            [ORIGIN].[IataPortCode] as [OriginIataPortCode],
            [DESTINATION].[Code] as [DestinationCode],
            [DESTINATION].[Name] as [DestinationName],
            [DESTINATION].[IataPortCode] as [DestinationIataPortCode],
            [JH].[CreatedOn],
            [JRV].[Code] as [ExternalJobReferenceCode],
            [JRV].[ReferenceNumber] as [ExternalJobReference],
            CASE WHEN [JTSD].[DeclarationID] IS NOT NULL THEN [JTSD].[DeclarationID]
			ELSE [JD].[DeclarationID] END AS [DeclarationID]")
                            .From("[Job].[JobHeader] [JH]")
                            .InnerJoin("[Job].[JobType] [JT]").On("[JT].[JobTypeID] = [JH].[JobTypeID]")
                            .InnerJoin("[CRM].[Account] [CUSTACC]").On("[CUSTACC].[AccountID] = [JH].[CustomerAccountID]")
                            .LeftJoin("[CRM].[Account] [CONSIGNORACC]").On("[CONSIGNORACC].[AccountID] = [JH].[ConsignorAccountID]")
                            .LeftJoin("[CRM].[Account] [CONSIGNEEACC]").On("[CONSIGNEEACC].[AccountID] = [JH].[ConsigneeAccountID]")
                            .LeftJoin("[System].[UnLocation] [ORIGIN]").On("[ORIGIN].[UnLocationID] = [JH].[OriginUnLocationID]")
                            .LeftJoin("[System].[UnLocation] [DESTINATION]").On("[DESTINATION].[UnLocationID] = [JH].[DestinationUnLocationID]")
                            .LeftJoin("[Job].[JobReferenceView] [JRV]").On("[JRV].[JobHeaderID] = [JH].[JobHeaderID]")
                            .LeftJoin("[Job].[JobTaskStatus] [JTS]").On("[JTS].[JobHeaderID] = [JH].[JobHeaderID] AND [JTS].[IsDeleted] = 0 AND [JTS].[JobTaskID] in (@0)", GetDeclarationJobTaskTypes())
                                .LeftJoin("[Job].[JobTaskStatusDeclaration] [JTSD]").On("[JTSD].[JobTaskStatusID] = [JTS].[JobTaskStatusID] AND [JTSD].[IsDeleted] = 0")
                                    .LeftJoin("[System].[JobDeclaration] [JD]").On("[JD].[JobHeaderID] = [JH].[JobHeaderID] AND [JD].[IsDeleted] = 0")
                                .Where(@"[JH].[IsDeleted] = 0 AND [JH].[JobHeaderID] in (@0)", jobIds);

            return sql;
        }

        /// <summary>
        /// Finds agent inventory linked to a job through its non-deleted InventoryTask status row.
        /// Every join is inner, so a job without such a task, link or inventory row yields nothing.
        /// Unlike GetHierarchyForJobsQuery, it applies no IsDeleted filter to the job header.
        /// </summary>
        public static Sql GetAgentInventoryAssociatedToJobQuery(Guid jobId)
        {
            var sql = Sql.Builder.Select(@"[AI].[AgentInventoryID],[AI].[AirWaybillPrefix],[AI].[AirWaybillMaster],[AI].[AirWaybillHouse],[AI].[AirWaybillSplitReference],[AI].[CreatedOn]")
                            .From("[Job].[JobHeader] [JH]")
                             .InnerJoin("[Job].[JobTaskStatus] [JTS]").On("[JTS].[JobHeaderID] = [JH].[JobHeaderID] AND [JTS].[IsDeleted] = 0 AND [JTS].[JobTaskID] = @0", JobTaskTypes.InventoryTask)
                                 .InnerJoin("[Job].[JobTaskStatusAgentInventory] [JTSAI]").On("[JTSAI].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                                     .InnerJoin("[Ccsuk].[AgentInventory] [AI]").On("[AI].[AgentInventoryID] = [JTSAI].[AgentInventoryID]")
                            .Where(@"[JH].[JobHeaderID] = @0", jobId);

            return sql;
        }

        /// <summary>
        /// Reads a removal declaration's key, type code and entry details. Removal is an inner
        /// join, so a declaration without a Removal row returns nothing. A missing RemovalResponse
        /// leaves the response columns null, and several responses for one removal give several
        /// rows.
        /// </summary>
        public static Sql GetRemovalDeclarationQuery(Guid removalDeclarationId)
        {
            // EntryNumber falls back to the removal's AgentsReference. For example, with no
            // response row the result holds AgentsReference, a null EntryDate and a null
            // MovementReferenceNumber. The response's CustomsStatusText is returned under the
            // MovementReferenceNumber alias.
            var sql = Sql.Builder.Select(@"[Decln].[DeclarationID],[DecType].[Code] AS [DeclarationType],CASE WHEN [RR].[EntryNumber] IS NULL THEN [REM].[AgentsReference] ELSE [RR].[EntryNumber] END AS EntryNumber,[RR].[DateOfEntry] AS [EntryDate],[RR].[CustomsStatusText] AS [MovementReferenceNumber]")
                            .From("[Declaration].[Declaration] [DECLN]")
                            .InnerJoin("[Declaration].[DeclarationType] [DecType]").On("[DecType].[DeclarationTypeID] = [DECLN].[DeclarationTypeID]")
                                .InnerJoin("[Declaration].[Removal] [REM]").On("[REM].[DeclarationID] = [DECLN].[DeclarationID]")
                                    .LeftJoin("[Declaration].[RemovalResponse] [RR]").On("[RR].[RemovalID] = [REM].[RemovalID]")
                            .Where("[Decln].[DeclarationID] = @0", removalDeclarationId);

            return sql;
        }
    }
}
