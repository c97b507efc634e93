/*
 * Reads and writes supplementary-declaration summaries for an authorised trader through a
 * persistence manager, turning each fetched view row into a domain object created by
 * m_DomainEntitiesProvider for the row's declaration ID. One query gathers declarations still
 * awaiting a final supplementary declaration for a reporting period, and another fetches the
 * single final declaration for a period. The last group finds or creates an orphaned-summary
 * record keyed by declaration ID. The create path runs its duplicate check through the same
 * manager instance it later saves with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Properties;
using CYRETIX.Sequoia.DataProvider.Contracts;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    public partial class DeclarationDataProvider : IDeclarationDataProviderDevForce
    {
        /// <summary>
        /// Builds one filtered view query, runs it, and maps each matching row to an
        /// IUnreportedCfspDeclarationSummary; the returned list is empty, never null, when nothing
        /// matches.
        /// </summary>
        public IList<IUnreportedCfspDeclarationSummary> GetUnreportedSupplementaryDeclarationsForTrader(
            Guid authorisedTraderId, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, string branchReferenceCode)
        {
            IList<IUnreportedCfspDeclarationSummary> result = new List<IUnreportedCfspDeclarationSummary>();
            // An unset boundary on either side returns the empty list before any query is built.
            if (reportingPeriodStart == DateTime.MinValue || reportingPeriodEnd == DateTime.MinValue)
            {
                return result;
            }

            PersistenceManager manager = GetPersistenceManager();
            // The end of the tax-point window is one month minus one day after the start, at
            // 23:59:59. A start at midnight on the 1st of a 30-day month ends on the 30th at
            // 23:59:59, but a start on the 15th ends on the 14th of the following month.
            DateTime exciseDutyTaxPointStart = reportingPeriodStart.AddMonths(1).AddDays(-1)
                .AddHours(23).AddMinutes(59).AddSeconds(59); // 23:59:59 on the last day of the calendar month
            
            // Read in order, clauses are pushed and each AddOperator joins the two most recent
            // terms, so clause and operator order decides the grouping; swapping any two lines
            // changes the filter.
            RdbQuery query = new RdbQuery(typeof(CfspDeclarationSummaryView));
            //has not been finalised
            query.AddClause(CfspDeclarationSummaryViewDataRow.HasChildrenEntityColumn, EntityQueryOp.EQ, false);
            //accepted in the reporting period
            query.AddClause(CfspDeclarationSummaryViewDataRow.AcceptanceTimeEntityColumn, EntityQueryOp.Between,
                            reportingPeriodStart, reportingPeriodEnd);

            query.AddClause(CfspDeclarationSummaryViewDataRow.AcceptanceTimeEntityColumn, EntityQueryOp.IsNull);
            query.AddOperator(EntityBooleanOp.Or);
            // Result so far: not finalised AND (accepted in the period OR acceptance time null).
            query.AddOperator(EntityBooleanOp.And);

            query.AddClause(CfspDeclarationSummaryViewDataRow.HasChildrenEntityColumn, EntityQueryOp.EQ, true);
            query.AddClause(CfspDeclarationSummaryViewDataRow.AcceptanceTimeEntityColumn, EntityQueryOp.Between,
                            reportingPeriodStart, reportingPeriodEnd);
            query.AddOperator(EntityBooleanOp.And);
            // Combined with (has children AND accepted in the period) by OR, so finalised
            // declarations count only when accepted inside the period.
            query.AddOperator(EntityBooleanOp.Or);
            query.AddClause(CfspDeclarationSummaryViewDataRow.AuthorisedTraderIDEntityColumn, EntityQueryOp.EQ,
                            authorisedTraderId);
            // Declarations already linked to a final supplementary declaration are excluded here.
            query.AddClause(CfspDeclarationSummaryViewDataRow.FsdDeclarationIDEntityColumn, EntityQueryOp.IsNull);

            query.AddClause(CfspDeclarationSummaryViewDataRow.TaxPointEntityColumn, EntityQueryOp.Between,
                            reportingPeriodStart, exciseDutyTaxPointStart);

            query.AddClause(CfspDeclarationSummaryViewDataRow.AcceptanceTimeEntityColumn, EntityQueryOp.Between,
                            reportingPeriodStart, reportingPeriodEnd);
            query.AddClause(CfspDeclarationSummaryViewDataRow.AcceptanceTimeEntityColumn, EntityQueryOp.IsNull);
            query.AddOperator(EntityBooleanOp.Or);
            // Gives tax point inside the window AND (accepted in the period OR not yet accepted).
            query.AddOperator(EntityBooleanOp.And);
            
            //tax moved in the previous acct period 
            query.AddClause(CfspDeclarationSummaryViewDataRow.TaxPointEntityColumn, EntityQueryOp.LE, reportingPeriodStart);

            //but this date has changed and it's now in the current
            query.AddClause(CfspDeclarationSummaryViewDataRow.AcceptanceTimeEntityColumn, EntityQueryOp.Between,
                            reportingPeriodStart, reportingPeriodEnd);

            query.AddOperator(EntityBooleanOp.And);
            // Either the tax-point window group or the moved-tax-point group qualifies a
            // declaration.
            query.AddOperator(EntityBooleanOp.Or);

            //that has not been deleted
            query.AddClause(CfspDeclarationSummaryViewDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
            // The deletion check is joined to the tax-point alternatives built just above it.
            query.AddOperator(EntityBooleanOp.And);
            
            // A null or empty branch code means no branch filter, so all of the trader's branches
            // are included.
            if (!string.IsNullOrEmpty(branchReferenceCode))
            {
                query.AddClause(CfspDeclarationSummaryViewDataRow.BranchReferenceCodeEntityColumn, EntityQueryOp.EQ, branchReferenceCode);
            }

            query.CommandTimeout = Settings.Default.CommandTimeout;
            m_Logger.Info(x => x.Message("Query CommandTimeout has been set to {0}", query.CommandTimeout));
            
            //ensure a trace of the query being executed is available
            m_Logger.Debug(x => x.Message("Getting unreported supp decs using query [{0}]", query.ToString()));
            
            var matchedRecords = manager.GetEntities<CfspDeclarationSummaryView>(query);

            m_Logger.Debug(x => x.Message("Found [{0}] unreported supp decs", matchedRecords.Count));

            foreach (CfspDeclarationSummaryView record in matchedRecords)
            {
                IUnreportedCfspDeclarationSummary summary =
                    m_DomainEntitiesProvider.CreateSequoiaEntity<IUnreportedCfspDeclarationSummary>(record.DeclarationID);
                // InjectFrom copies properties whose names and types match. The lines below set
                // the fields it skips because the names differ or the source is nullable.
                summary.InjectFrom(record);
                summary.CustomsStatus = record.DeclarationStatusDescription;
                // A null trader ID or tax point leaves the summary's value as the factory created
                // it.
                if (record.AuthorisedTraderID != null)
                {
                    summary.AuthorisedTraderId = record.AuthorisedTraderID.Value;
                }
                if (record.TaxPoint != null)
                {
                    summary.TaxPoint = record.TaxPoint.Value;
                }
                summary.JobHeaderId = record.JobHeaderID;

                result.Add(summary);
            }

            return result;
        }

        /// <summary>
        /// Looks up the final supplementary declaration for a trader whose reporting period falls
        /// between the two dates. It returns null when none exists and throws when more than one
        /// does.
        /// </summary>
        public IFsdDeclarationSummary GetFinalSupplementaryDeclarationSummary(Guid authorisedTraderId,
                                                                              DateTime reportingPeriodStart,
                                                                              DateTime reportingPeriodEnd, string branchReference = null)
        {
            PersistenceManager manager = GetPersistenceManager();
            RdbQuery query = new RdbQuery(typeof(FsdDeclarationView));

            query.AddClause(FsdDeclarationViewDataRow.AuthorisedTraderIDEntityColumn, EntityQueryOp.EQ, authorisedTraderId);
            query.AddClause(FsdDeclarationViewDataRow.ReportingPeriodEntityColumn, EntityQueryOp.Between, reportingPeriodStart, reportingPeriodEnd);
            // With the default null branch the lookup covers every branch of the trader.
            if (!string.IsNullOrEmpty(branchReference))
            {
                query.AddClause(FsdDeclarationViewDataRow.BranchReferenceEntityColumn, EntityQueryOp.EQ, branchReference);
            }

            m_Logger.Trace(x => x.Message("Getting FSD declaration details using query [{0}]", query.ToString()));
            var fsdDeclarationRecordMatches = manager.GetEntities<FsdDeclarationView>(query);

            if (!fsdDeclarationRecordMatches.Any())
            {
                m_Logger.Debug(x => x.Message("No FSD declarations found matching criteria"));
                return null;
            }

            // At most one final declaration may match one trader, period and branch. Extra matches
            // stop the call instead of returning an arbitrary one.
            if (fsdDeclarationRecordMatches.Count > 1)
            {
                //something has gone very wrong :(
                m_Logger.Error(x => x.Message("More than 1 FSD declaration matching search criteria found - this should never happen"));
                throw new InvalidOperationException("Multiple FSD Declarations found");
            }

            m_Logger.Debug(x => x.Message("Returning domain object representing FSD Declaration with ID [{0}]", fsdDeclarationRecordMatches[0].DeclarationID));
            IFsdDeclarationSummary fsd =
                m_DomainEntitiesProvider.CreateSequoiaEntity<IFsdDeclarationSummary>(fsdDeclarationRecordMatches[0].DeclarationID);
            // Without a trader ID on the row, the domain object keeps the value the factory gave
            // it.
            if (fsdDeclarationRecordMatches[0].AuthorisedTraderID != null)
                fsd.AuthorisedTraderId = fsdDeclarationRecordMatches[0].AuthorisedTraderID.Value;
            fsd.ReportingPeriod = fsdDeclarationRecordMatches[0].ReportingPeriod;

            return fsd;
        }

        /// <summary>
        /// Public entry point; it opens its own persistence manager and delegates to the overload
        /// below.
        /// </summary>
        public ICfspOrphanedSupplementarySummary GetOrphanedSupplementarySummaryFromDeclaration(Guid declarationId)
        {
            m_Logger.Debug(x=>x.Message("Attempting to get an orphaned supplementary summary for id {0}", declarationId));
            PersistenceManager manager = GetPersistenceManager();
            return GetOrphanedSupplementarySummaryFromDeclaration(declarationId, manager);
        }

        /// <summary>
        /// Takes the manager as a parameter so CreateCfspOrphanedSupplementarySummary can check for
        /// an existing record through the same manager it saves with.
        /// </summary>
        private ICfspOrphanedSupplementarySummary GetOrphanedSupplementarySummaryFromDeclaration(Guid declarationId, PersistenceManager manager)
        {
            m_Logger.Debug(x => x.Message("Attempting to get an orphaned supplementary summary for id {0}", declarationId));
            RdbQuery query = new RdbQuery(typeof(CfspOrphanedSupplementarySummary), CfspOrphanedSupplementarySummaryDataRow.DeclarationIDEntityColumn, EntityQueryOp.EQ, declarationId);
            CfspOrphanedSupplementarySummary summary = manager.GetEntity<CfspOrphanedSupplementarySummary>(query);
            // GetEntity signals no match with a null entity rather than null, and callers receive
            // that case as null.
            if (summary.IsNullEntity) return null;
            
            return MapCfspOrphanedSupplementarySummary(summary);
        }

        /// <summary>
        /// Copies the persisted columns onto a new domain object. The due-date column maps to
        /// ReportingDueTime, so the mapping is written by hand.
        /// </summary>
        private ICfspOrphanedSupplementarySummary MapCfspOrphanedSupplementarySummary(CfspOrphanedSupplementarySummary summary)
        {
            ICfspOrphanedSupplementarySummary result =
                m_DomainEntitiesProvider.CreateSequoiaEntity<ICfspOrphanedSupplementarySummary>(summary.DeclarationID);
            result.ReportingDueTime = summary.ReportingDueDate;
            result.ReportingAcceptanceDate = summary.ReportingAcceptanceDate;
            result.AuthorisedTraderId = summary.AuthorisedTraderID;
            result.FsdDeclarationId = summary.FsdDeclarationID;
            result.BranchReferenceCode = summary.BranchReferenceCode;
            return result;
        }

        public ICfspOrphanedSupplementarySummary CreateCfspOrphanedSupplementarySummary(ICfspOrphanedSupplementarySummary domainObject)
        {
            // The declaration ID doubles as the record key and the lookup value, so an empty ID is
            // rejected before any database work.
            if (domainObject.Id == Guid.Empty)
            {
                throw new InvalidOperationException("Declaration ID not specified");
            }
            if (domainObject.AuthorisedTraderId == Guid.Empty)
            {
                throw new InvalidOperationException("Authorised trader ID not specified");
            }

            PersistenceManager manager = GetPersistenceManager();

            // One orphaned summary is allowed per declaration ID, so an existing record makes the
            // call throw instead of inserting a second.
            if (GetOrphanedSupplementarySummaryFromDeclaration(domainObject.Id, manager) != null)
            {
                throw new InvalidOperationException(string.Format("Record already exists with declaration ID {0}", domainObject.Id));    
            }

            // The new entity is created in this manager, so the SaveChanges call below writes it.
            CfspOrphanedSupplementarySummary persisting = CfspOrphanedSupplementarySummary.Create(manager);
            persisting.DeclarationID = domainObject.Id;
            persisting.ReportingDueDate = domainObject.ReportingDueTime;
            persisting.ReportingAcceptanceDate = domainObject.ReportingAcceptanceDate;
            persisting.AuthorisedTraderID = domainObject.AuthorisedTraderId;
            persisting.FsdDeclarationID = domainObject.FsdDeclarationId;
            persisting.BranchReferenceCode = domainObject.BranchReferenceCode;
            // A save failure is logged with the declaration ID and rethrown with its original
            // stack. Other exceptions pass through without this log entry.
            try
            {
                manager.SaveChanges();
            }
            catch (PersistenceManagerSaveException saveException)
            {
                m_Logger.Error(x=>x.Message("Save Failed creating CFSPOrphanedSupplementarySummry id {0}", domainObject.Id).Exception(saveException));
                throw;
            }
            // The result is mapped from the saved entity, so the caller gets a new domain object
            // rather than the one passed in.
            return MapCfspOrphanedSupplementarySummary(persisting);
        }
    }
}
