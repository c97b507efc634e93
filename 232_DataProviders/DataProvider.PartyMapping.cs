/*
 * Fills parts of a declaration header from the declaration database and looks up allowed
 * subdivisions. The private Map methods run on an IDatabase the caller has already opened. They
 * read rows by SadHeaderID or DeclarationID and write their results straight into the
 * IDeclarationHeader they are given, so several of them can fill one header in turn. Each builds
 * domain objects from m_DomainEntitiesProvider, copies matching properties with InjectFrom, then
 * sets by hand the ones whose names or types differ. GetUsableSubDivision is different: it opens
 * and disposes its own database for a single lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    public partial class DataProvider : IDeclarationDataProviderPetaPoco
    {
        /// <summary>
        /// Sets declarationHeader.AcceptanceResponse from the latest ACC-coded response for this
        /// SadHeader, overlaid with the header's acceptance summary row; when no such response
        /// exists the header is left untouched.
        /// </summary>
        private void MapSadAcceptanceResponse(IDatabase database, SadHeaderPoco sadHeader, IDeclarationHeader declarationHeader)
        {
            // Only responses whose type code is ACC are joined in, and the ascending ResponseTime
            // ordering is what lets LastOrDefault below pick the latest one.
            Sql filter = Sql.Builder.Select("[SAR].*")
                                            .From("[Declaration].[SadAcceptanceResponse] [SAR]")
                                            .InnerJoin("[Declaration].[SadResponse] [SR]")
                                            .On("[SR].SadResponseID = [SAR].SadResponseID")
                                            .InnerJoin("[Declaration].[ResponseType] [RT]")
                                            .On("[RT].ResponseTypeID = [SR].ResponseType")
                                            .Where("[SR].SadHeaderID = @0 AND [RT].Code = @1", sadHeader.SadHeaderId, "ACC")
                                                .OrderBy("[SR].ResponseTime");
            List<SadAcceptanceResponsePoco> declarationSadAcceptanceResponses = database.Fetch<SadAcceptanceResponsePoco>(filter);
            if (declarationSadAcceptanceResponses == null)
            {
                m_Logger.Debug(x => x.Message("No SadAcceptanceResponses retrieved for Declaration ID [{0}]", sadHeader.DeclarationId));
                return;
            }

            // With responses at 09:00 and 11:00 the 11:00 row is taken; an empty list yields null
            // and the method returns without touching the header.
            var acceptanceResponse = declarationSadAcceptanceResponses.LastOrDefault();
            if (acceptanceResponse == null)
            {
                m_Logger.Debug(x => x.Message("No SadAcceptanceResponse retrieved for Declaration ID [{0}]", sadHeader.DeclarationId));
                return;
            }

            // InjectFrom copies only properties that match by both name and type, so the exchange
            // rates are cast to decimal? and assigned by hand. The other listed fields are set
            // explicitly too, and RevenuePaid, whose source is named TotalRevenuePaid, is paired
            // by name here.
            ISadAcceptanceResponse sadAcceptanceResponse = m_DomainEntitiesProvider.CreateSequoiaEntity<ISadAcceptanceResponse>();
            sadAcceptanceResponse.InjectFrom(acceptanceResponse);
            sadAcceptanceResponse.InvoiceDiscountExchangeRate = (decimal?)acceptanceResponse.InvoiceDiscountExchangeRate;
            sadAcceptanceResponse.FreightChargeExchangeRate = (decimal?)acceptanceResponse.FreightChargeExchangeRate;
            sadAcceptanceResponse.InsuranceExchangeRate = (decimal?)acceptanceResponse.InsuranceExchangeRate;
            sadAcceptanceResponse.InvoiceExchangeRate = (decimal?)acceptanceResponse.InvoiceExchangeRate;
            sadAcceptanceResponse.OtherChargesExchangeRate = (decimal?)acceptanceResponse.OtherChargesExchangeRate;
            sadAcceptanceResponse.EntryRouteId = acceptanceResponse.EntryRouteId;
            sadAcceptanceResponse.StatusOfExportEntryId = acceptanceResponse.StatusOfExportEntryId;
            sadAcceptanceResponse.VatAdjustmentCurrencyId = acceptanceResponse.VatAdjustmentCurrencyId;
            sadAcceptanceResponse.VatAdjustmentExchangeRate = (decimal?)acceptanceResponse.VatAdjustmentExchangeRate;
            sadAcceptanceResponse.DutyPaid = acceptanceResponse.DutyPaid;
            sadAcceptanceResponse.VatPaid = acceptanceResponse.VatPaid;
            sadAcceptanceResponse.OtherRevenuePaid = acceptanceResponse.OtherRevenuePaid;
            sadAcceptanceResponse.RevenuePaid = acceptanceResponse.TotalRevenuePaid;

            // The summary row is injected after the response, so any same-named value it carries
            // overwrites the response's, and EntryRouteId and StatusOfExportEntryId end up taken
            // from the summary whenever a summary exists.
            AcceptanceSummaryPoco acceptanceSummaryPoco = database.SingleOrDefault<AcceptanceSummaryPoco>("WHERE SadheaderID = @0", sadHeader.SadHeaderId);
            if(acceptanceSummaryPoco != null)
            {
                sadAcceptanceResponse.InjectFrom(acceptanceSummaryPoco);
                sadAcceptanceResponse.EntryRouteId = acceptanceSummaryPoco.EntryRouteId;
                sadAcceptanceResponse.StatusOfExportEntryId = acceptanceSummaryPoco.StatusOfExportEntryId;
            }

            // The response's EntryTime wins only when it is set; if it is null, whatever the
            // summary injection left in place is kept.
            if (acceptanceResponse.EntryTime != null)
            {
                sadAcceptanceResponse.EntryTime = acceptanceResponse.EntryTime;
            }

            // Id is assigned last so it is always the response row's key, whatever the two
            // injections copied before it.
            sadAcceptanceResponse.Id = acceptanceResponse.SadAcceptanceResponseId;
            declarationHeader.AcceptanceResponse = sadAcceptanceResponse;
        }

        /// <summary>
        /// Replaces ExternalReferences with a fresh list holding each Reference stored for the
        /// declaration; with no rows the header ends with an empty list, not null and not its
        /// earlier contents.
        /// </summary>
        private void MapExternalReferences(IDatabase database, DeclarationPoco declaration, IDeclarationHeader declarationHeader)
        {
            Sql filter = Sql.Builder.Select("[EDR].*")
                .From("[Declaration].[ExternalDeclarationReference] [EDR]")
                .Where("[EDR].DeclarationID = @0", new object[] { declaration.DeclarationId });
            declarationHeader.ExternalReferences = new List<string>();
            List<ExternalDeclarationReferencePoco> externalDeclarationReferencePocos = database.Fetch<ExternalDeclarationReferencePoco>(filter);
            foreach (ExternalDeclarationReferencePoco externalDeclarationReferencePoco in externalDeclarationReferencePocos)
            {
                declarationHeader.ExternalReferences.Add(externalDeclarationReferencePoco.Reference);
            }
        }

        /// <summary>
        /// Fetches every party linked to this SadHeader and assigns one per role by PartyTypeId.
        /// With no linked parties at all the header's party properties are left as they were.
        /// Otherwise a role with no party gets a blank entity from MapParty or MapPremises rather
        /// than null. SingleOrDefault throws InvalidOperationException if two linked parties share
        /// one type.
        /// </summary>
        private void MapParties(IDatabase database, SadHeaderPoco sadHeader, IDeclarationHeader declarationHeader)
        {
            Sql filter = Sql.Builder.Select("[PTY].*")
                .From("[Declaration].[SadHeader] [SH]")
                .InnerJoin("[Declaration].[SadHeaderParty] [SHP]")
                    .On("[SHP].SadHeaderID = [SH].SadHeaderID")
                .InnerJoin("[Declaration].[Party] [PTY]")
                    .On("[PTY].PartyID = [SHP].PartyID")
                .Where("[SH].SadHeaderID = @0", sadHeader.SadHeaderId);

            List<PartyPoco> parties = database.Fetch<PartyPoco>(filter);
            if (parties == null || !parties.Any())
            {
                return;
            }

            declarationHeader.Consignee = MapParty(parties.SingleOrDefault(x => x.PartyTypeId.Equals(Constants.ConsigneePartyType)));
            declarationHeader.Consignor = MapParty(parties.SingleOrDefault(x => x.PartyTypeId.Equals(Constants.ConsignorPartyType)));
            declarationHeader.Declarant = MapParty(parties.SingleOrDefault(x => x.PartyTypeId.Equals(Constants.DeclarantPartyType)));
            declarationHeader.Premises = MapPremises(parties.SingleOrDefault(x => x.PartyTypeId.Equals(Constants.PremisesPartyType)));
        }

        /// <summary>
        /// Premises are stored as a party row whose TradersIdentityNumber becomes the PremisesCode;
        /// a null party still yields a new, unfilled premises entity.
        /// </summary>
        private IWarehousePremises MapPremises(PartyPoco party)
        {
            IWarehousePremises premises = m_DomainEntitiesProvider.CreateSequoiaEntity<IWarehousePremises>();
            if (party == null)
            {
                return premises;
            }

            premises.Id = party.PartyId;
            premises.PremisesCode = party.TradersIdentityNumber;

            return premises;
        }

        /// <summary>
        /// Always returns an entity, the factory's blank one for a null party; Eori is read from
        /// TradersIdentityNumber, the same column MapPremises uses for PremisesCode.
        /// </summary>
        private IDeclarationParty MapParty(PartyPoco party)
        {
            IDeclarationParty declarationParty = m_DomainEntitiesProvider.CreateSequoiaEntity<IDeclarationParty>();
            if (party == null)
            {
                return declarationParty;
            }
            declarationParty.Id = party.PartyId;
            declarationParty.AccountId = party.AccountId;
            declarationParty.Eori = party.TradersIdentityNumber;
            declarationParty.Name = party.Name;
            return declarationParty;
        }

        /// <summary>
        /// Copies the SadHeader's single ValueBuildup row onto the header itself; with no row the
        /// header is unchanged and only a debug line is written.
        /// </summary>
        private void MapValueBuildUp(IDatabase database, SadHeaderPoco sadHeader, IDeclarationHeader declarationHeader)
        {
            var valuebuildup = database.SingleOrDefault<ValueBuildupPoco>("WHERE SadHeaderID = @0", sadHeader.SadHeaderId);
            if(valuebuildup == null)
            {
                m_Logger.Debug(x => x.Message("No ValueBuildup for Declaration ID [{0}]...", sadHeader.DeclarationId));
                return;
            }

            // Injection handles same-named, same-typed properties; the currency and airport ids
            // and the cast DiscountPercent are assigned explicitly after it.
            declarationHeader.InjectFrom(valuebuildup);
            declarationHeader.DiscountCurrencyId = valuebuildup.DiscountCurrencyId;
            declarationHeader.DiscountPercent = (decimal?) valuebuildup.DiscountPercent;
            declarationHeader.FreightChargeCurrencyId = valuebuildup.FreightChargeCurrencyId;
            declarationHeader.InsuranceCurrencyId = valuebuildup.InsuranceCurrencyId;
            declarationHeader.ForeignAirportId = valuebuildup.ForeignAirportId;
            declarationHeader.OtherChargesDeductionsCurrencyId = valuebuildup.OtherChargesDeductionsCurrencyId;
            declarationHeader.VatValueAdjustmentCurrencyId = valuebuildup.VatValueAdjustmentCurrencyId;
        }

        /// <summary>
        /// Returns the subdivision allowed for the given declaration type code and subdivision
        /// code, or null when that pair is not allowed.
        /// </summary>
        public ISubDivisionData GetUsableSubDivision(string declarationType, string subDivisionCode)
        {
            var usableSubDivisionQuery = Sql.Builder.Select("[SD].[SubDivision] as [SubDivisionCode],[SD].[SubDivisionID],[SD].[Description]")
                .From("[Declaration].[AllowedSubDivision] [ASD]")
                .InnerJoin("[Declaration].[SubDivision] [SD]").On("[SD].[SubDivisionID] = [ASD].[SubDivisionID]")
                .InnerJoin("[Declaration].[DeclarationType] [DT]").On("[DT].[DeclarationTypeID] = [ASD].[DeclarationTypeID]")
                .Where("[DT].[Code] = @0 AND [SD].[SubDivision] = @1", declarationType, subDivisionCode);
            m_Logger.Debug(x => x.Message(string.Format("About to query database with the following query: {0}{1}", Environment.NewLine, usableSubDivisionQuery.SQL) + string.Format("{0}", Environment.NewLine) + string.Format("For DeclarationType: [{0}] AND SubDivisionCode: [{1}]", declarationType, subDivisionCode)));
            List<UsableSubDivisionPoco> usableSubDivisions;
            // Fetch loads every row into a list, so the database can be disposed before the
            // results are inspected.
            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                usableSubDivisions = database.Fetch<UsableSubDivisionPoco>(usableSubDivisionQuery);
            }
            if (!usableSubDivisions.Any())
            {
                m_Logger.Debug(x => x.Message("No usable Subdivions found"));
                return null;
            }
            m_Logger.Debug(x => x.Message(string.Format("Found {0} usable sub divisions. Returning first", usableSubDivisions.Count)));
            // The query has no ORDER BY, so when several rows match, which one comes first is up
            // to the database; only that one is mapped.
            var usableSubDivision = usableSubDivisions.First();
            return new SubDivisionData { Description = usableSubDivision.Description, 
                                        SubDivisionCode = usableSubDivision.SubDivisionCode, 
                                        SubDivisonId = usableSubDivision.SubDivisionId};
        }
    }
}
