/*
 * Fills a CukG2G EDIFACT message from either a consolidation or a single shipment. PopulateMessage
 * first loads an organisation record into a field, then builds the message-level BGM, RFF, NAD and
 * GEI segments. It then walks the non-deleted job headers, and under each job the non-deleted
 * declarations, adding one job group per job and one declaration group per declaration. Segment
 * content comes from static per-segment populators, while the code here decides which segments
 * exist. A declaration's entry-detail segments depend on the organisation's fallback agent type,
 * the entry route code of the last SAD response, and whether fallback AI statements were declared.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G;
using FensaFen.Persistence.Rdb;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.CukG2G
{
    public class CukG2GMessagePopulator : IMessagePopulator
    {
        /// <summary>
        /// Set by SetOrganisation on every PopulateMessage call and read later for the message GEI
        /// segment and for AirExportFallbackAgentType during declaration handling, so it holds the
        /// organisation of the current call only after SetOrganisation has run.
        /// </summary>
        CYRETIX.Sequoia.BusinessObjectModel.Organisation m_Organisation;

        /// <summary>
        /// Validates both inputs before any work, then dispatches on the runtime type of
        /// businessObject. Consolidation is tested before Shipment, and any other type throws
        /// InvalidOperationException naming that type. The organisation is loaded before either
        /// branch because both branches read m_Organisation.
        /// </summary>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G.CukG2GMessage>(ediMessage);
            Guard.Check.ArgumentNotNull(businessObject, "businessObject");

            SetOrganisation(businessObject.PersistenceManager);

            if (businessObject is CYRETIX.Sequoia.BusinessObjectModel.Consolidation)
            {
                PopulateMessageFromConsolidation((ediMessage as CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G.CukG2GMessage), (businessObject as CYRETIX.Sequoia.BusinessObjectModel.Consolidation));
            }
            else if (businessObject is CYRETIX.Sequoia.BusinessObjectModel.Shipment)
            {
                PopulateMessageFromShipment((ediMessage as CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G.CukG2GMessage), (businessObject as CYRETIX.Sequoia.BusinessObjectModel.Shipment));
            }
            else
            {
                throw new InvalidOperationException(
                    String.Format("Property 'businessObject' type {0} was not expected", businessObject.GetType()));
            }
        }

        void SetOrganisation(FensaFen.Persistence.PersistenceManager manager)
        {
            // The query carries only the entity type and no criteria, so nothing in it ties the
            // Organisation to businessObject; the manager used is the business object's own
            // persistence manager.
            var query = new RdbQuery(typeof(CYRETIX.Sequoia.BusinessObjectModel.Organisation));
            m_Organisation = manager.GetEntity<CYRETIX.Sequoia.BusinessObjectModel.Organisation>(query);
        }

        private void PopulateMessageFromConsolidation(CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G.CukG2GMessage message,
            CYRETIX.Sequoia.BusinessObjectModel.Consolidation consolidation)
        {
            // Each header segment is created fresh with the message's character set, replacing
            // whatever the message held, before the populators below fill it.
            message.BgmBeginningOfMessage = new CukG2GBgmSegment(message.CharacterSet);
            message.RffMucrDetails = new CukG2GRffSegment(message.CharacterSet);
            message.RffAwbDetails = new CukG2GRffSegment(message.CharacterSet);
            message.NadPartyFunctionCodeQualifier = new CukG2GNadSegment(message.CharacterSet);
            message.GeiProcessingInformation = new CukG2GGeiSegment(message.CharacterSet);

            CukG2GBgmPopulator.PopulateSegmentFromConsolidation(message.BgmBeginningOfMessage, consolidation);
            CukG2GRffPopulator.PopulateMasterUcr(message.RffMucrDetails, consolidation);
            CukG2GRffPopulator.PopulateAirwaybillDetails(message.RffAwbDetails, consolidation);
            CukG2GNadPopulator.PopulateAgentBadgeCodeFromEntity(message.NadPartyFunctionCodeQualifier, consolidation);
            CukG2GGeiPopulator.PopulateSegmentFromOrganisation(message.GeiProcessingInformation, m_Organisation);

            // Get job headers from consolidation through shipments
            var jobs = consolidation.Shipments
                .SelectMany(shipment => shipment.JobHeaders, (shipment, job) => new { shipment, job })
                .Where(x => !x.shipment.IsDeleted && !x.job.IsDeleted)
                .Select(x => x.job).ToArray();

            // The job list above keeps a job only when neither it nor its owning shipment is
            // deleted. For example, a deleted shipment with two live jobs plus a live shipment
            // with one live and one deleted job yields a single job. ToArray fixes that set before
            // job groups are built.
            PopulateFromJobDetails(message, jobs);
        }

        private void PopulateMessageFromShipment(CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G.CukG2GMessage message,
            CYRETIX.Sequoia.BusinessObjectModel.Shipment shipment)
        {
            // Same header segments as the consolidation path, filled from the shipment's own data
            // instead.
            message.BgmBeginningOfMessage = new CukG2GBgmSegment(message.CharacterSet);
            message.RffMucrDetails = new CukG2GRffSegment(message.CharacterSet);
            message.RffAwbDetails = new CukG2GRffSegment(message.CharacterSet);
            message.NadPartyFunctionCodeQualifier = new CukG2GNadSegment(message.CharacterSet);
            message.GeiProcessingInformation = new CukG2GGeiSegment(message.CharacterSet);

            CukG2GBgmPopulator.PopulateSegmentFromShipment(message.BgmBeginningOfMessage, shipment);
            CukG2GRffPopulator.PopulateMasterUcr(message.RffMucrDetails, shipment);
            CukG2GRffPopulator.PopulateAirwaybillDetails(message.RffAwbDetails, shipment);
            CukG2GNadPopulator.PopulateAgentBadgeCodeFromEntity(message.NadPartyFunctionCodeQualifier, shipment);
            CukG2GGeiPopulator.PopulateSegmentFromOrganisation(message.GeiProcessingInformation, m_Organisation);

            // Only each job's IsDeleted flag is checked here; the shipment's own IsDeleted is not
            // consulted on this path.
            var jobs = shipment.JobHeaders.Where(job => !job.IsDeleted).ToArray();

            PopulateFromJobDetails(message, jobs);
        }

        /// <summary>
        /// The job list is created only when absent, so existing entries are kept and new groups
        /// are appended. An empty jobs sequence still leaves JobsDetails non-null but empty.
        /// </summary>
        private void PopulateFromJobDetails(CukG2GMessage message, IEnumerable<JobHeader> jobs)
        {
            if (message.JobsDetails == null)
            {
                message.JobsDetails = new List<CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G.CukG2GMessageJobDetails>();
            }

            // GID segments are numbered 1, 2, 3 and so on in job enumeration order; the counter is
            // local, so it starts at 1 on every call.
            int segmentCount = 0;
            foreach (var job in jobs)
            {
                var messageJobDetails = new CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G.CukG2GMessageJobDetails
                {
                    GidGoodsItemDetail = new CukG2GGidSegment(message.CharacterSet)
                };

                segmentCount++;
                messageJobDetails.GidGoodsItemDetail.SegmentCount = segmentCount;

                // job.Shipment is used rather than the caller's shipment, so on the consolidation
                // path each job is checked against the shipment that owns it.
                var shipment = job.Shipment;

                // The house RFF is added only when the category differs from the basic airway bill
                // row and a house number exists. If either condition fails, RffHouseDetails stays
                // unset.
                if (shipment.ShipmentCategory != ShipmentCategoryDataRow.BasicAirwayBill(job.PersistenceManager)
                    && !String.IsNullOrEmpty(shipment.House))
                {
                    // House AWB Number
                    messageJobDetails.RffHouseDetails = new CukG2GRffSegment(message.CharacterSet);

                    CukG2GRffPopulator.PopulateHouseAirwaybillDetails(messageJobDetails.RffHouseDetails, job);
                }

                if (!String.IsNullOrEmpty(job.CustomsAuthorisationReference))
                {
                    // Job level customs authorisation reference
                    messageJobDetails.RffJobLevelCustomsAuthorisationReference = new CukG2GRffSegment(message.CharacterSet);

                    CukG2GRffPopulator.PopulateCustomsAuthorisationNumber(messageJobDetails.RffJobLevelCustomsAuthorisationReference, job);
                }

                // Deleted declarations are filtered out lazily, and the declaration groups are
                // built into this job group before it is added to the message.
                PopulateFromDeclarationDetails(message.CharacterSet, messageJobDetails, job.Declarations.Where(x => !x.IsDeleted));

                message.JobsDetails.Add(messageJobDetails);
            }
        }

        /// <summary>
        /// Adds one declaration group per declaration, and each group always carries an identifier
        /// RFF. At most one of the four conditional blocks below runs, because they split on agent
        /// type 1 or 2 and on whether the route code contains H. Any other agent type gets only the
        /// identifier.
        /// </summary>
        private void PopulateFromDeclarationDetails(IEdiCharacterSet characterSet, CukG2GMessageJobDetails messageJobDetails,
            IEnumerable<Declaration> declarations)
        {
            if (messageJobDetails.DeclarationDetails == null)
            {
                messageJobDetails.DeclarationDetails = new List<CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G.CukG2GMessageDeclarationDetails>();
            }

            foreach (var declaration in declarations)
            {
                var declarationDetails = new CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G.CukG2GMessageDeclarationDetails
                {
                    RffDeclarationIdentifier = new CukG2GRffSegment(characterSet)
                };

                CukG2GRffPopulator.PopulateDeclarationUcr(declarationDetails.RffDeclarationIdentifier, declaration);

                // Declarations of the OLE type are added with only their identifier and skip the
                // rest, so their SadHeader and responses are never read.
                if (declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager))
                {
                    messageJobDetails.DeclarationDetails.Add(declarationDetails);
                    continue;
                }

                var lastAcceptanceResponse = declaration.SadHeader.GetLastResponse();
                // True when any AI statement on the SAD header has either of the two codes. The
                // comparison is ordinal Equals, so case must match exactly.
                bool fallbackAiStatementsDeclared = declaration.SadHeader.AIStatements.Any(x => x.AIStatementCode.Code.Equals("FBK01") || x.AIStatementCode.Code.Equals("FBK02"));

                // Agent type 1 with a route code lacking H adds the status-of-entry LOC from the
                // last response, then the entry detail segments. The H test uses CurrentCulture
                // comparison.
                if (m_Organisation.AirExportFallbackAgentType == 1 && !lastAcceptanceResponse.EntryRoute.Code.Contains("H", StringComparison.CurrentCulture))
                {
                    // Entry Details
                    declarationDetails.LocLocationWhereSoeAchieved = new CukG2GLocSegment(characterSet);

                    CukG2GLocPopulator.PopulateStatusOfEntry(declarationDetails.LocLocationWhereSoeAchieved, lastAcceptanceResponse);

                    PopulateEntryDetailSegments(characterSet, fallbackAiStatementsDeclared, lastAcceptanceResponse, declarationDetails, declaration);
                }

                // Agent type 1 with an H route code gets the same entry detail handling but no
                // status-of-entry LOC.
                if (m_Organisation.AirExportFallbackAgentType == 1 && lastAcceptanceResponse.EntryRoute.Code.Contains("H", StringComparison.CurrentCulture))
                {
                    // Entry Details
                    PopulateEntryDetailSegments(characterSet, fallbackAiStatementsDeclared, lastAcceptanceResponse, declarationDetails, declaration);
                }

                // Agent type 2 without H in the route code is handled exactly like agent type 1
                // without H.
                if (m_Organisation.AirExportFallbackAgentType == 2 && !lastAcceptanceResponse.EntryRoute.Code.Contains("H", StringComparison.CurrentCulture))
                {
                    // Entry Details
                    declarationDetails.LocLocationWhereSoeAchieved = new CukG2GLocSegment(characterSet);

                    CukG2GLocPopulator.PopulateStatusOfEntry(declarationDetails.LocLocationWhereSoeAchieved, lastAcceptanceResponse);


                    PopulateEntryDetailSegments(characterSet, fallbackAiStatementsDeclared, lastAcceptanceResponse, declarationDetails, declaration);
                }

                // Agent type 2 with an H route code gets only the declaration-level customs
                // authorisation RFF, and only when fallback statements were declared; otherwise
                // the group keeps just its identifier. Example: type 2, a route code containing H
                // and an FBK01 statement give the identifier plus this RFF.
                if (m_Organisation.AirExportFallbackAgentType == 2 && fallbackAiStatementsDeclared && lastAcceptanceResponse.EntryRoute.Code.Contains("H", StringComparison.CurrentCulture))
                {
                    // Customs Authorisation
                    declarationDetails.RffDeclarationLevelCustomsAuthorisationReference = new CukG2GRffSegment(characterSet);

                    CukG2GRffPopulator.PopulateCustomsAuthorisationNumber(declarationDetails.RffDeclarationLevelCustomsAuthorisationReference, declaration);
                }

                messageJobDetails.DeclarationDetails.Add(declarationDetails);
            }
        }

        /// <summary>
        /// With fallback declared, the four mandatory segments are added only when the last
        /// response has an EPU number, an entry number, an entry time and a status code. The
        /// customs authorisation RFF is then added regardless. Without fallback, the mandatory
        /// segments are always added and no customs RFF is set here.
        /// </summary>
        void PopulateEntryDetailSegments(IEdiCharacterSet characterSet, bool fallbackAiStatementsDeclared, SadAcceptanceResponse lastAcceptanceResponse, CukG2GMessageDeclarationDetails declarationDetails, Declaration declaration)
        {
            if (fallbackAiStatementsDeclared)
            {
                // If fallback has occurred and one of the entry details segments are populated, then assume that an entry was created for the declaration.
                if (!String.IsNullOrEmpty(lastAcceptanceResponse.EntryEpuNumber) && !String.IsNullOrEmpty(lastAcceptanceResponse.EntryNumber))
                {
                    if (lastAcceptanceResponse.EntryTime.HasValue && !String.IsNullOrEmpty(lastAcceptanceResponse.StatusOfExportEntryCode))
                    {
                        PopulateMandatoryEntryDetailSegments(characterSet, declarationDetails, declaration);
                    }
                }

                // Customs Authorisation
                declarationDetails.RffDeclarationLevelCustomsAuthorisationReference = new CukG2GRffSegment(characterSet);

                CukG2GRffPopulator.PopulateCustomsAuthorisationNumber(declarationDetails.RffDeclarationLevelCustomsAuthorisationReference, declaration);
            }
            else
            {
                // If fallback has not occurred then always send the entry detail segments.
                PopulateMandatoryEntryDetailSegments(characterSet, declarationDetails, declaration);
            }
        }

        /// <summary>
        /// Creates the LOC EPU, RFF entry number, DTM date of entry and GEI status of entry
        /// segments. Each is filled from the declaration itself rather than from the acceptance
        /// response the caller checked.
        /// </summary>
        void PopulateMandatoryEntryDetailSegments(IEdiCharacterSet characterSet, CukG2GMessageDeclarationDetails declarationDetails, Declaration declaration)
        {
            declarationDetails.LocEpuDetails = new CukG2GLocSegment(characterSet);

            CukG2GLocPopulator.PopulateEntryProcessingUnit(declarationDetails.LocEpuDetails, declaration);

            declarationDetails.RffEntryNumber = new CukG2GRffSegment(characterSet);

            CukG2GRffPopulator.PopulateEntryNumber(declarationDetails.RffEntryNumber, declaration);

            declarationDetails.DtmDateOfEntry = new CukG2GDtmSegment(characterSet);

            CukG2GDtmPopulator.PopulateSegmentFromDeclaration(declarationDetails.DtmDateOfEntry, declaration);

            declarationDetails.GeiStatusOfEntry = new CukG2GGeiSegment(characterSet);

            CukG2GGeiPopulator.PopulateSegmentFromDeclaration(declarationDetails.GeiStatusOfEntry, declaration);
        }

    }


}
