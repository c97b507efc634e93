/*
 * Holds the two SQL texts that GetArchivableJobIdsImpl completes with a date condition. The first
 * must end after GROUP BY and the second after WHERE for the appended clauses to fit.
 */
namespace CYRETIX.Archiving.SequoiaDataProvider.GetArchivableJobIdsImplementation
{
    public class QueryConstants
    {
        /// <summary>
        /// For each undeleted job header with no ShipmentID, left joins gather creation and
        /// acceptance dates from declarations, removal responses, CDS and offline-import
        /// declarations, NCTS agent inventories and warehouse stock headers. UNPIVOT turns those
        /// columns into rows, dropping NULLs, and MAX per job gives its decision date. The joins
        /// can yield many rows per job, which the grouping collapses into one.
        /// </summary>
        public const string GetAllJobsAvailableForArchivingQuery = @"
SELECT ID As EntityID, MAX(decisionDate) As DecisionDate
FROM (SELECT JH.JobHeaderID as ID,
JH.createdOn,
RR.DateOfEntry,
AccSumm.AcceptanceTime,
AccSumm.EntryTime,
CD.AcceptanceDate as CdsDeclarationAcceptanceDate,
CD.CreatedOn as CdsDeclarationCreatedOn,
COID.AcceptanceDate as CdsOfflineImportAcceptanceDate,
COID.CreatedOn as CdsOfflineImportCreatedOn,
CCUKAI.CreatedOn as AiCreatedOn,
CWSH.CreatedOn as StockHeaderCreatedOn      
FROM Job.JobHeader JH 
LEFT OUTER JOIN Job.JobTaskStatus JTS ON JTS.JobHeaderID = JH.JobHeaderID AND JTS.IsDeleted = 0
LEFT OUTER JOIN job.JobTaskStatusDeclaration JTSD on JTSD.JobTaskStatusID = JTS.JobTaskStatusID AND JTSD.IsDeleted = 0
LEFT OUTER JOIN job.JobTaskStatusCdsDeclaration JTSCD on JTSCD.JobTaskStatusID = JTS.JobTaskStatusID
LEFT OUTER JOIN Cds.CdsDeclaration CD on CD.DeclarationID = JTSCD.CdsDeclarationID
LEFT OUTER JOIN job.JobTaskStatusCdsOfflineImport JTSCOI on JTSCOI.JobTaskStatusID = JTS.JobTaskStatusID
LEFT OUTER JOIN Cds.CdsOfflineImportDeclaration COID on COID.CdsOfflineImportDeclarationID = JTSCOI.CdsOfflineImportDeclarationID
LEFT OUTER JOIN Declaration.SadHeader SH on SH.DeclarationID = JTSD.DeclarationID
LEFT OUTER JOIN Declaration.AcceptanceSummary AccSumm on AccSumm.SadheaderID = SH.SadHeaderID
LEFT OUTER JOIN Declaration.Removal REM on REM.DeclarationID = JTSD.DeclarationID 
LEFT OUTER JOIN Declaration.RemovalResponse RR on RR.RemovalID = REM.RemovalID
LEFT OUTER JOIN Job.JobTaskStatusAgentInventory JTSAI ON JTSAI.JobTaskStatusID = JTS.JobTaskStatusID
LEFT OUTER JOIN Ncts.NctsShipmentConsignment NSC on NSC.AgentInventoryID = JTSAI.AgentInventoryID
LEFT OUTER JOIN Ccsuk.AgentInventory CCUKAI ON NSC.AgentInventoryID = CCUKAI.AgentInventoryID
LEFT OUTER JOIN Job.JobTaskStatusStockHeader JTSSH ON JTSSH.JobTaskStatusID = JTS.JobTaskStatusID
LEFT OUTER JOIN CustomsWarehouse.StockHeader CWSH ON CWSH.StockHeaderID = JTSSH.StockHeaderID
WHERE JH.ShipmentID is null AND JH.IsDeleted = 0
) src
UNPIVOT (decisionDate
FOR dates IN (createdOn,
DateOfEntry,
AcceptanceTime, 
CdsDeclarationAcceptanceDate,
CdsDeclarationCreatedOn,
CdsOfflineImportAcceptanceDate,
CdsOfflineImportCreatedOn,
EntryTime,
AiCreatedOn,
StockHeaderCreatedOn)) unpvt
GROUP BY ID";
        /// <summary>
        /// Returns job ids with at least one agent inventory present in NctsShipmentConsignment.
        /// The NOT NULL test makes that join chain act like inner joins, and the IsDeleted check on
        /// JobTaskStatus sits in the agent-inventory join condition rather than the WHERE.
        /// </summary>
        public const string GetAllJobsLinkedToAnNctsInventoryRecordQuery = @"
SELECT JH.JobHeaderID
FROM Job.JobHeader JH
LEFT OUTER JOIN Job.JobTaskStatus jts ON JTS.JobHeaderID = JH.JobHeaderID
LEFT OUTER JOIN Job.JobTaskStatusAgentInventory JTSAI ON JTSAI.JobTaskStatusID = JTS.JobTaskStatusID AND JTS.IsDeleted = 0
LEFT OUTER JOIN NCTS.NctsShipmentConsignment NSC on NSC.AgentInventoryID = JTSAI.AgentInventoryID
LEFT OUTER JOIN Ccsuk.AgentInventory CCUKAI ON NSC.AgentInventoryID = CCUKAI.AgentInventoryID 
WHERE NSC.AgentInventoryID IS NOT NULL";
    }
}
