/*
 * Builds RdbQuery objects that select business entities, mostly lookup and reference data, and
 * returns them without running them. Simple lookups pass one column, operator and value to the
 * RdbQuery constructor. Compound ones add more clauses, boolean operators that join the clauses
 * placed before them, subqueries that filter through entity relations, and spans that bring
 * related entities along. Private builders hold the clause logic shared by public entry points
 * that first check their arguments. GetRdbQuery and GetParamaterizedRdbQuery find public methods
 * of this class by name through reflection, so renaming or overloading a public method changes
 * what those callers can reach.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Defines the rdb queries used to look up business entities.
    /// </summary>
    public static class RdbQueryLibrary
    {
        /// <summary>
        /// Held only by GetDeclarationFromDucr while it builds its query, so concurrent calls to
        /// that method build their queries one at a time.
        /// </summary>
        private static readonly object LockQuery = new object();

        public static RdbQuery GetBadgeCodes(User user)
        {
            return new RdbQuery(typeof (Badge));
        }

        public static RdbQuery GetAgentBadgeCodes(User user)
        {
            // Narrows badges to one badge type by comparing the type id column with a fixed GUID.
            return new RdbQuery(typeof(Badge), BadgeDataRow.BadgeTypeIDEntityColumn, EntityQueryOp.EQ, new Guid("d21323b2-c3c7-4d00-b193-9a9d00feedf6"));
        }

        public static RdbQuery ErtsBadgeCodeListQuery(User user)
        {
            var query = new RdbQuery(typeof (Badge));
            // Flattens every ErtsRole of the user into its settings and then into the badges
            // linked through ErtsRoleBadges; Distinct drops a badge reached through more than one
            // role or setting, so it gets only one clause.
            var badges = user.RolesOfType<ErtsRole>()
                             .SelectMany(role => role.Settings,
                                         (role, settings) => new {role = role, settings = settings})
                             .SelectMany(c => c.settings.ErtsRoleBadges, (c, linkTable) => linkTable.Badge)
                             .Distinct().ToArray();

            // Adds one BadgeID equality clause per badge; for three badges the sequence is clause,
            // clause, Or, clause, Or, so each new clause is joined by Or to those before it.
            for (var i = 0; i < badges.Count(); i++)
            {
                query.AddClause(EntityPropertyDescriptors.Badge.BadgeID.Name, EntityQueryOp.EQ, badges[i].BadgeID);

                // No operator follows the first clause, because Or needs two clauses before it to
                // join.
                if (i > 0)
                {
                    query.AddOperator(EntityBooleanOp.Or);
                }
            }

            // Without any badge no badge may match.
            if (badges.Length == 0)
            {
                query.AddClause(EntityPropertyDescriptors.Badge.BadgeID.Name, EntityQueryOp.EQ, Guid.Empty);
            }

            return query;
        }

        public static RdbQuery GetAllErtsBadgeCodesQuery()
        {
            return new RdbQuery(typeof(Badge), BadgeDataRow.BadgeTypeIDEntityColumn, EntityQueryOp.EQ, new Guid("91fc61d4-aea6-46e9-aef3-9a9d00ffc62e"));

        }

        public static RdbQuery TransportModeListQuery()
        {
            return new RdbQuery(typeof(TransportMode));
        }

        public static RdbQuery SdcCodeListQuery()
        {
            return new RdbQuery(typeof(SdcCode));
        }

        public static RdbQuery GetShipmentDescriptionCodeForCode(string shipmentDescriptionCode)
        {
            return new RdbQuery(typeof(SdcCode), EntityPropertyDescriptors.SdcCode.Code.Name, EntityQueryOp.EQ, shipmentDescriptionCode);
        }

        public static RdbQuery GetAirTransportMode()
        {  
            return new RdbQuery(typeof(TransportMode), EntityPropertyDescriptors.TransportMode.Code.Name, EntityQueryOp.EQ, "4");
        }

        public static RdbQuery GetHandlingShedFromBadge(Badge badge)
        {
            // The badge's Role value is used as a shed code; BuildErtsInventoryQuery matches the
            // shed argument against the same Role column.
            return new RdbQuery(typeof(Shed), EntityPropertyDescriptors.Shed.Code.Name, EntityQueryOp.EQ, badge.Role);
        }

        public static RdbQuery GetCarrierForAirWaybillPrefix(string airWaybillPrefix)
        {
            var query = new RdbQuery(typeof(AirCarrier), EntityPropertyDescriptors.AirCarrier.AirWaybillPrefix.Name, EntityQueryOp.EQ, airWaybillPrefix);
            // Adds a second condition that keeps only active carriers with the given prefix; no
            // explicit operator is added between the two clauses.
            query.AddClause(EntityPropertyDescriptors.AirCarrier.IsActive.Name, EntityQueryOp.EQ, true);

            return query;
        }

        public static RdbQuery GetAirCarrierFromCode(string airCarrierCode)
        {
            return new RdbQuery(typeof(AirCarrier), EntityPropertyDescriptors.AirCarrier.Code.Name, EntityQueryOp.EQ, airCarrierCode);
        }

        public static RdbQuery GetPrivilegeAction(string privilegeKey)
        {
            return new RdbQuery(typeof(PrivilegeAction), EntityPropertyDescriptors.PrivilegeAction.PrivilegeActionKey.Name, EntityQueryOp.EQ, privilegeKey);
        }

        public static RdbQuery GetUserById(String currentUserId)
        {
            // The string id goes through Utilities.ConvertStringToGuid, and the query compares
            // UserID with the Guid it returns.
            var guid = Utilities.ConvertStringToGuid(currentUserId);
            return new RdbQuery(typeof(User), EntityPropertyDescriptors.User.UserID.Name, EntityQueryOp.EQ, guid);
        }

        public static RdbQuery GetDeclarationTypeFromCodeQuery(string code)
        {
            return new RdbQuery(typeof(DeclarationType), EntityPropertyDescriptors.DeclarationType.Code.Name, EntityQueryOp.EQ, code);
        }

        public static RdbQuery GetSubDivisionByCode(string subDivisionCode)
        {
            return new RdbQuery(typeof(SubDivision), EntityPropertyDescriptors.SubDivision.SubDivision.Name, EntityQueryOp.EQ, subDivisionCode);
        }

        public static RdbQuery GetAllowedSubDivisionsForDeclaration(string declarationTypeCode)
        {
            var query = new RdbQuery(typeof(SubDivision));

            // Walks two relations in turn, from SubDivision through the allowed-subdivision link
            // to DeclarationType, and keeps subdivisions whose linked declaration type has the
            // given code.
            query.AddSubquery(EntityRelations.SubDivision_AllowedSubDivision)
                .AddSubquery(EntityRelations.DeclarationType_AllowedSubDivision)
                .AddClause(DeclarationTypeDataRow.CodeEntityColumn, EntityQueryOp.EQ, declarationTypeCode);

            return query;
        }

        public static RdbQuery GetDeclarationTransportModes()
        {
            return new RdbQuery(typeof (TransportMode));
        }

        public static RdbQuery GetDeclarationRepresentations()
        {
            return new RdbQuery(typeof(Representation));
        }

        public static RdbQuery GetDeclarationDanPrefix()
        {
            return new RdbQuery(typeof (DanPrefix));
        }

        public static RdbQuery GetValuationAdjustments()
        {
            return new RdbQuery(typeof(ValuationAdjustment));
        }

        public static RdbQuery GetValuationMethods()
        {
            return new RdbQuery(typeof(ValuationMethod));
        }

        public static RdbQuery GetTransportChargesMethodsOfPayment()
        {
            return new RdbQuery(typeof(MethodOfPayment));
        }

        public static RdbQuery GetDeclarationsByGenericType(bool isImport, bool isExport)
        {
            var query = new RdbQuery(typeof(Declaration));
            // Each subquery tests one flag of the declaration's type, and the trailing Or joins
            // them. With isImport true and isExport false, a declaration matches if its type has
            // IsExport false or IsImport true.
            query.AddSubquery(EntityRelations.DeclarationType_Declaration)
                .AddClause(EntityPropertyDescriptors.DeclarationType.IsExport.Name, EntityQueryOp.EQ, isExport);
            query.AddSubquery(EntityRelations.DeclarationType_Declaration)
                .AddClause(EntityPropertyDescriptors.DeclarationType.IsImport.Name, EntityQueryOp.EQ, isImport);
            query.AddOperator(EntityBooleanOp.Or);

            return query;
        }

        public static RdbQuery GetBadgeFromCode(string code)
        {
            return new RdbQuery(typeof(Badge), EntityPropertyDescriptors.Badge.Role.Name, EntityQueryOp.EQ, code);
        }

        /// <summary>
        /// This query returns all the Agent Inventory Records for the specified, Agent, ShedCode, AirportOfArrival
        /// AirlinePrefix, AirWayBill, house AirWayBill and split number.
        /// </summary>
        public static RdbQuery GetAgentInventory(string agent, string shedCode, string airportOfArrival,
                                                  string airlinePrefix, string airWaybillNumber,
                                                  string houseAirWaybillNumber, string splitNumber)
        {
            // Only shedCode is checked here. The other arguments go to the builder as they are,
            // unlike the overload below, which rejects empty agent, airport, prefix and waybill
            // values.
            Guard.Check.ArgumentNotNullString(shedCode, "shedCode");

            var query = BuildAgentInventoryQuery(agent, airportOfArrival, airlinePrefix, airWaybillNumber, houseAirWaybillNumber, splitNumber);

            // The shed filter is added after the shared agent clauses, so this overload returns
            // the agent query narrowed to inventory linked to the shed with this code.
            query.AddSubquery(EntityRelations.Shed_AgentInventory)
                .AddClause(ShedDataRow.CodeEntityColumn, EntityQueryOp.EQ, shedCode);

            return query;
        }

        /// <summary>
        /// This query returns all the Agent Inventory Records for the specified, Agent, AirportOfArrival
        /// AirlinePrefix, AirWayBill, house AirWayBill and split number.
        /// </summary>
        public static RdbQuery GetAgentInventory(string agent, string airportOfArrival,
                                                  string airlinePrefix, string airWaybillNumber,
                                                  string houseAirWaybillNumber, string splitNumber)
        {
            // Null or empty values for the four required keys throw ArgumentException with the
            // parameter name as the message. House number and split number stay optional.
            if (string.IsNullOrEmpty(agent))
            {
                throw new ArgumentException("agent");
            }
            if (string.IsNullOrEmpty(airportOfArrival))
            {
                throw new ArgumentException("airportOfArrival");
            }
            if (string.IsNullOrEmpty(airlinePrefix))
            {
                throw new ArgumentException("airlinePrefix");
            }
            if (string.IsNullOrEmpty(airWaybillNumber))
            {
                throw new ArgumentException("airWaybillNumber");
            }

            return BuildAgentInventoryQuery(agent, airportOfArrival, airlinePrefix, airWaybillNumber, houseAirWaybillNumber, splitNumber);
        }

        /// <summary>
        /// Shared by both GetAgentInventory overloads. It filters AgentInventory on prefix and
        /// master waybill, on house and split (compared with null when empty), and through two
        /// relations on agent code and arrival airport IATA code.
        /// </summary>
        private static RdbQuery BuildAgentInventoryQuery(string agent, string airportOfArrival,
                                                          string airlinePrefix, string airWaybillNumber,
                                                          string houseAirWaybillNumber, string splitNumber)
        {
            var query = new RdbQuery(typeof(AgentInventory));
            
            query.AddClause(AgentInventoryDataRow.AirWaybillPrefixEntityColumn, EntityQueryOp.EQ, airlinePrefix);
            query.AddClause(AgentInventoryDataRow.AirWaybillMasterEntityColumn, EntityQueryOp.EQ, airWaybillNumber);
            // Empty strings are turned into null, so an empty house or split number and a null one
            // both give a clause that compares with null rather than with an empty string.
            query.AddClause(AgentInventoryDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, string.IsNullOrEmpty(houseAirWaybillNumber) ? null : houseAirWaybillNumber);
            query.AddClause(AgentInventoryDataRow.AirWaybillSplitReferenceEntityColumn, EntityQueryOp.EQ, string.IsNullOrEmpty(splitNumber) ? null : splitNumber);

            // Relates inventory to its Agent and keeps rows whose agent has this code.
            query.AddSubquery(EntityRelations.Agent_AgentInventory)
                .AddClause(AgentDataRow.CodeEntityColumn, EntityQueryOp.EQ, agent);

            // Relates inventory to its UnLocation and matches the arrival airport on the
            // location's IATA port code.
            query.AddSubquery(EntityRelations.UnLocation_AgentInventory)
                .AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, airportOfArrival);
            
            return query;
        }

        /// <summary>
        /// This query returns all the Agent Inventory Records for the specified, ShedCode, AirportOfArrival
        /// AirlinePrefix, AirWayBill, house AirWayBill and split number.
        /// </summary>
        public static RdbQuery GetAgentInventoryForAllAgents(string shedCode, string airportOfArrival, 
            string airlinePrefix, string airWaybillNumber, string houseAirWaybillNumber,string splitNumber)
        {
            // Checks four required values with Guard. Unlike GetAgentInventory, no agent is taken,
            // so rows of every agent match.
            Guard.Check.ArgumentNotNullString(shedCode, "shedCode");
            Guard.Check.ArgumentNotNullString(airportOfArrival, "airportOfArrival");
            Guard.Check.ArgumentNotNullString(airlinePrefix, "airlinePrefix");
            Guard.Check.ArgumentNotNullString(airWaybillNumber, "airWaybillNumber");
            
            return BuildAgentlessAgentInventoryQuery(shedCode, airportOfArrival, airlinePrefix,
                airWaybillNumber, houseAirWaybillNumber,splitNumber);
        }

        /// <summary>
        /// Mirrors BuildAgentInventoryQuery without the agent subquery, and always adds the shed
        /// subquery on Shed code.
        /// </summary>
        private static RdbQuery BuildAgentlessAgentInventoryQuery(string shedCode, string airportOfArrival,
            string airlinePrefix, string airWaybillNumber, string houseAirWaybillNumber,string splitNumber)
        {
            var query = new RdbQuery(typeof(AgentInventory));

            query.AddClause(AgentInventoryDataRow.AirWaybillPrefixEntityColumn, EntityQueryOp.EQ, airlinePrefix);
            query.AddClause(AgentInventoryDataRow.AirWaybillMasterEntityColumn, EntityQueryOp.EQ, airWaybillNumber);
            query.AddClause(AgentInventoryDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, string.IsNullOrEmpty(houseAirWaybillNumber) ? null : houseAirWaybillNumber);
            query.AddClause(AgentInventoryDataRow.AirWaybillSplitReferenceEntityColumn, EntityQueryOp.EQ, string.IsNullOrEmpty(splitNumber) ? null : splitNumber);
            query.AddSubquery(EntityRelations.UnLocation_AgentInventory)
                .AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, airportOfArrival);
            query.AddSubquery(EntityRelations.Shed_AgentInventory)
                .AddClause(ShedDataRow.CodeEntityColumn, EntityQueryOp.EQ, shedCode);

            return query;
        }

        public static RdbQuery GetErtsInventory(string shed, string airportOfArrival, string airlinePrefix, string airWaybillNumber, string houseAirWaybillNumber, string splitNumber)               
        {
            // Rejects a null or empty shed, airport, prefix or master waybill before the query is
            // built; house and split stay optional.
            if (string.IsNullOrEmpty(shed))
            {
                throw new ArgumentException("shed");
            }
            if (string.IsNullOrEmpty(airportOfArrival))
            {
                throw new ArgumentException("airportOfArrival");
            }
            if (string.IsNullOrEmpty(airlinePrefix))
            {
                throw new ArgumentException("airlinePrefix");
            }
            if (string.IsNullOrEmpty(airWaybillNumber))
            {
                throw new ArgumentException("airWaybillNumber");
            }

            return BuildErtsInventoryQuery(shed, airportOfArrival, airlinePrefix, airWaybillNumber, houseAirWaybillNumber, splitNumber);
        }

        /// <summary>
        /// Builds the ErtsInventory query. Shed and airport are reached through the inventory's
        /// Badge instead of through Shed or direct location relations.
        /// </summary>
        private static RdbQuery BuildErtsInventoryQuery(string shed, string airportOfArrival,
                                                          string airlinePrefix, string airWaybillNumber,
                                                          string houseAirWaybillNumber, string splitNumber)
        {
            var query = new RdbQuery(typeof(ErtsInventory));

            query.AddClause(ErtsInventoryDataRow.AirWaybillPrefixEntityColumn, EntityQueryOp.EQ, airlinePrefix);
            query.AddClause(ErtsInventoryDataRow.AirWaybillMasterEntityColumn, EntityQueryOp.EQ, airWaybillNumber);

            // Add Optional extended query clauses
            query.AddClause(ErtsInventoryDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, string.IsNullOrEmpty(houseAirWaybillNumber) ? null : houseAirWaybillNumber);
            query.AddClause(ErtsInventoryDataRow.AirWaybillSplitReferenceEntityColumn, EntityQueryOp.EQ, string.IsNullOrEmpty(splitNumber) ? null : splitNumber);

            // The badge subquery is kept in a variable because it takes a clause and also a nested
            // subquery of its own.
            var badgeSubQuery = query.AddSubquery(EntityRelations.Badge_ErtsInventory);

            // The shed argument is compared with the badge's Role, matching how
            // GetHandlingShedFromBadge treats Role as a shed code.
            badgeSubQuery.AddClause(BadgeDataRow.RoleEntityColumn, EntityQueryOp.EQ, shed);

            // Nested under the badge subquery, so the airport filter applies to the badge's
            // location, not to a location of the inventory row.
            badgeSubQuery.AddSubquery(EntityRelations.UnLocation_Badge)
                .AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, airportOfArrival);
      
            return query;
        }

        public static RdbQuery GetCustomsStatusByCode(string code)
        {
            return new RdbQuery(typeof (CustomsStatus), EntityPropertyDescriptors.CustomsStatus.Code.Name,
                                EntityQueryOp.EQ, code);
        }

        public static RdbQuery GetValuationAdjustmentType(string valueToQuery)
        {
            return new RdbQuery(typeof (ValuationAdjustment), EntityPropertyDescriptors.ValuationAdjustment.Code.Name,
                                EntityQueryOp.EQ, valueToQuery);
        }

        public static RdbQuery GetCountryFromCustomsOfficeReference(string customsOfficeReference)
        {
            // Takes the first two characters of the reference as the ISO country code, so
            // "AB123456" looks up "AB". A reference shorter than two characters makes Substring
            // throw ArgumentOutOfRangeException, and a null one throws NullReferenceException.
            return new RdbQuery(typeof (Country), EntityPropertyDescriptors.Country.IsoCode.Name, EntityQueryOp.EQ,
                                customsOfficeReference.Substring(0, 2));
        }

        public static RdbQuery CustomsOfficeOfExitLookupQuery()
        {
            return new RdbQuery(typeof (EuCustomsOffice));
        }

        public static RdbQuery GetCountryGroupByName(string countryGroupName)
        {
            return new RdbQuery(typeof (CountryGroup), EntityPropertyDescriptors.CountryGroup.CountryGroupName.Name,
                                EntityQueryOp.EQ, countryGroupName);
        }

        public static RdbQuery GetAllCountries()
        {
            return new RdbQuery(typeof (Country));
        }

        public static RdbQuery GetCountryFromIsoCode(string isoCode)
        {
            return new RdbQuery(typeof (Country), EntityPropertyDescriptors.Country.IsoCode.Name, EntityQueryOp.EQ,
                                isoCode);
        }

        public static RdbQuery RetrieveRulesForContext(string validationContext)
        {
            return new RdbQuery(typeof (ValidationRule), EntityPropertyDescriptors.ValidationRule.ContextName.Name,
                                EntityQueryOp.EQ, validationContext);
        }

        public static RdbQuery PreferenceCodeLookupQuery()
        {
            return new RdbQuery(typeof (PreferenceCode));
        }

        public static RdbQuery TaxRateLookupQuery()
        {
            return new RdbQuery(typeof (TaxRate));
        }

        public static RdbQuery PackageKindLookupQuery()
        {
            return new RdbQuery(typeof (PackageKind));
        }

        public static RdbQuery CurrencyLookupQuery()
        {
            return new RdbQuery(typeof (Currency));
        }

        public static RdbQuery CountryLookupQuery()
        {
            return new RdbQuery(typeof (Country));
        }

        public static RdbQuery TaxOverrideCodeLookupQuery()
        {
            return new RdbQuery(typeof (TaxOverrideCode));
        }

        public static RdbQuery DocumentStatusLookupQuery(DocumentCode documentCode)
        {
            var query = new RdbQuery(typeof (DocumentStatus));

            // A missing document code or a null entity gives the unfiltered query, so every
            // document status is returned.
            if (documentCode == null || documentCode.IsNullEntity)
            {
                return query;
            }

            // Otherwise only statuses linked to this document code through the allowed-status
            // relation are kept, matched on DocumentCodeID.
            query.AddSubquery(EntityRelations.DocumentStatus_AllowedDocumentStatus)
                .AddSubquery(EntityRelations.DocumentCode_AllowedDocumentStatus)
                .AddClause(EntityPropertyDescriptors.DocumentCode.DocumentCodeID.Name, EntityQueryOp.EQ,
                           documentCode.DocumentCodeID);

            return query;
        }

        public static RdbQuery PreviousDocumentTypeLookupQuery()
        {
            return new RdbQuery(typeof (PreviousDocumentType));
        }

        public static RdbQuery ImportTaxTypeLookupQuery()
        {
            return new RdbQuery(typeof (TaxType), EntityPropertyDescriptors.TaxType.IsImport.Name, EntityQueryOp.EQ,
                                true);
        }

        public static RdbQuery ExportTaxTypeLookupQuery()
        {
            return new RdbQuery(typeof (TaxType), EntityPropertyDescriptors.TaxType.IsExport.Name, EntityQueryOp.EQ,
                                true);
        }

        public static RdbQuery PremisesLookupQuery()
        {
            return new RdbQuery(typeof (WarehousePremises));
        }

        /// <summary>
        /// Airports whose IATA code differs from the given one. ImportOriginPort and
        /// ExportDestinationPort both return this same filter.
        /// </summary>
        private static RdbQuery NotEnterprisePort(string enterprisePortCode)
        {
            var query = new RdbQuery(typeof (UnLocation), EntityPropertyDescriptors.UnLocation.IsAirPort.Name,
                                     EntityQueryOp.EQ, true);
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.NE,
                            enterprisePortCode);

            return query;
        }

        public static RdbQuery ImportOriginPort(string enterprisePortCode)
        {
            return NotEnterprisePort(enterprisePortCode);
        }

        public static RdbQuery ExportDestinationPort(string enterprisePortCode)
        {
            return NotEnterprisePort(enterprisePortCode);
        }

        /// <summary>
        /// Every country except the one with this ISO code; the import-origin and
        /// export-destination country queries share it.
        /// </summary>
        private static RdbQuery NotEnterpriseCountry(string enterpriseCountry)
        {
            var query = new RdbQuery(typeof (Country));
            query.AddClause(EntityPropertyDescriptors.Country.IsoCode.Name, EntityQueryOp.NE, enterpriseCountry);

            return query;
        }

        public static RdbQuery ImportOriginCountry(string enterpriseCountry)
        {
            return NotEnterpriseCountry(enterpriseCountry);
        }

        public static RdbQuery ExportDestinationCountry(string enterpriseCountry)
        {
            return NotEnterpriseCountry(enterpriseCountry);
        }

        /// <summary>
        /// Locations whose country has a different ISO code. Unlike NotEnterprisePort, there is no
        /// IsAirPort clause.
        /// </summary>
        public static RdbQuery ImportAirportOfLoading(string enterpriseCountry)
        {
            var query = new RdbQuery(typeof (UnLocation));
            query.AddSubquery(EntityRelations.Country_UnLocation).AddClause(CountryDataRow.IsoCodeEntityColumn,
                                                                            EntityQueryOp.NE, enterpriseCountry);

            return query;
        }


        public static RdbQuery ImportTaxPaymentMethodLookupQuery()
        {
            return new RdbQuery(typeof (TaxPaymentMethod), EntityPropertyDescriptors.TaxPaymentMethod.IsImport.Name,
                                EntityQueryOp.EQ, true);
        }

        public static RdbQuery ExportTaxPaymentMethodLookupQuery()
        {
            return new RdbQuery(typeof (TaxPaymentMethod), EntityPropertyDescriptors.TaxPaymentMethod.IsExport.Name,
                                EntityQueryOp.EQ, true);
        }

        /// <summary>
        /// Same shape as ImportAirportOfLoading with EQ, so only locations inside the given country
        /// match. AirportOfDestination builds the same query.
        /// </summary>
        public static RdbQuery GoodsLocationPort(string enterpriseCountry)
        {
            var query = new RdbQuery(typeof (UnLocation));
            query.AddSubquery(EntityRelations.Country_UnLocation).AddClause(CountryDataRow.IsoCodeEntityColumn,
                                                                            EntityQueryOp.EQ, enterpriseCountry);

            return query;
        }

        /// <summary>
        /// Identical to ImportAirportOfLoading: locations whose country ISO code is not the given
        /// one.
        /// </summary>
        public static RdbQuery AirportOfOrigin(string enterpriseCountry)
        {
            var query = new RdbQuery(typeof (UnLocation));
            query.AddSubquery(EntityRelations.Country_UnLocation).AddClause(CountryDataRow.IsoCodeEntityColumn,
                                                                            EntityQueryOp.NE, enterpriseCountry);

            return query;
        }

        public static RdbQuery AirportOfDestination(string enterpriseCountry)
        {
            var query = new RdbQuery(typeof (UnLocation));
            query.AddSubquery(EntityRelations.Country_UnLocation).AddClause(CountryDataRow.IsoCodeEntityColumn,
                                                                            EntityQueryOp.EQ, enterpriseCountry);

            return query;
        }


        public static RdbQuery GetUnLocationFromIataPortCode(string iataPortCode)
        {
            return new RdbQuery(typeof(UnLocation), EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.EQ, iataPortCode);
        }

        public static RdbQuery GetShedFromShedCode(string shedCode)
        {
            return new RdbQuery(typeof(Shed), EntityPropertyDescriptors.Shed.Code.Name, EntityQueryOp.EQ, shedCode);
        }

        public static RdbQuery ShedLookupQuery()
        {
            return new RdbQuery(typeof (Shed));
        }

        public static RdbQuery GetCurrencyFromCode(string currencyCode)
        {
            return new RdbQuery(typeof(Currency), EntityPropertyDescriptors.Currency.Code.Name, EntityQueryOp.EQ, currencyCode);
        }

        public static RdbQuery GetIcsCodeFromCode(string icsCode)
        {
            return new RdbQuery(typeof(IcsCode), EntityPropertyDescriptors.IcsCode.Code.Name, EntityQueryOp.EQ, icsCode);
        }

        public static RdbQuery GetEntryRouteFromCode(string entryRoute)
        {
            return new RdbQuery(typeof(EntryRoute), EntityPropertyDescriptors.EntryRoute.Code.Name, EntityQueryOp.EQ, entryRoute);
        }

        public static RdbQuery AiStatementCodeLookupQuery(string code)
        {
            return new RdbQuery(typeof(AIStatementCode), EntityPropertyDescriptors.AIStatementCode.Code.Name, EntityQueryOp.EQ, code);
        }

        /// <summary>
        /// Private code-level filter behind the four public wrappers below. It adds two true-flag
        /// clauses, one chosen by level and one by direction.
        /// </summary>
        private static RdbQuery AiStatementCodeLookupQuery(bool headerLevel, bool import)
        {
            var query = new RdbQuery(typeof(AIStatementCode));

            // Header / Item level
            string name = headerLevel ? EntityPropertyDescriptors.AIStatementCode.IsHeaderLevel.Name : EntityPropertyDescriptors.AIStatementCode.IsItemLevel.Name;
            // The first flag picks the level: headerLevel true tests IsHeaderLevel, false tests
            // IsItemLevel.
            query.AddClause(name, EntityQueryOp.EQ, true);

            // Import / Export
            name = import ? EntityPropertyDescriptors.AIStatementCode.IsImport.Name : EntityPropertyDescriptors.AIStatementCode.IsExport.Name;
            // The second flag picks the direction. For example, (false, true) gives IsItemLevel =
            // true and IsImport = true, the import item-level list.
            query.AddClause(name, EntityQueryOp.EQ, true);

            return query;
        }

        /// <summary>
        /// Each of these four wrappers fixes one pair of flags, giving import and export at header
        /// and item level.
        /// </summary>
        public static RdbQuery ImportHeaderLevelAiStatementCodeLookupQuery()
        {
            return AiStatementCodeLookupQuery(true, true);
        }

        public static RdbQuery ImportItemLevelAiStatementCodeLookupQuery()
        {
            return AiStatementCodeLookupQuery(false, true);
        }

        public static RdbQuery ExportHeaderLevelAiStatementCodeLookupQuery()
        {
            return AiStatementCodeLookupQuery(true, false);
        }

        public static RdbQuery ExportItemLevelAiStatementCodeLookupQuery()
        {
            return AiStatementCodeLookupQuery(false, false);
        }

        /// <summary>
        /// Same level and direction logic as AiStatementCodeLookupQuery(bool, bool), applied to
        /// DocumentCode.
        /// </summary>
        private static RdbQuery DocumentCodeLookupQuery(bool headerLevel, bool import)
        {
            var query = new RdbQuery(typeof(DocumentCode));

            // Header / Item level
            string name = headerLevel ? EntityPropertyDescriptors.DocumentCode.IsHeaderLevel.Name : EntityPropertyDescriptors.DocumentCode.IsItemLevel.Name;
            query.AddClause(name, EntityQueryOp.EQ, true);

            // Import / Export
            name = import ? EntityPropertyDescriptors.DocumentCode.IsImport.Name : EntityPropertyDescriptors.DocumentCode.IsExport.Name;
            query.AddClause(name, EntityQueryOp.EQ, true);

            return query;
        }

        /// <summary>
        /// This public parameterless overload is the one GetRdbQuery reaches by name, because the
        /// two-flag overload is private.
        /// </summary>
        public static RdbQuery DocumentCodeLookupQuery()
        {
            return new RdbQuery(typeof(DocumentCode));
        }

        public static RdbQuery DocumentCodeLookupQueryByCode(string code)
        {
            return new RdbQuery(typeof (DocumentCode), EntityPropertyDescriptors.DocumentCode.Code.Name,
                                EntityQueryOp.EQ, code);
        }

        public static RdbQuery ImportHeaderLevelDocumentCodeLookupQuery()
        {
            return DocumentCodeLookupQuery(true, true);
        }

        public static RdbQuery ImportItemLevelDocumentCodeLookupQuery()
        {
            return DocumentCodeLookupQuery(false, true);
        }

        public static RdbQuery ExportHeaderLevelDocumentCodeLookupQuery()
        {
            return DocumentCodeLookupQuery(true, false);
        }

        public static RdbQuery ExportItemLevelDocumentCodeLookupQuery()
        {
            return DocumentCodeLookupQuery(false, false);
        }
    
        public static RdbQuery GetDeclarationFromDucr(string declarationUcr)
        {
            // The whole construction runs under LockQuery, so only one thread builds this query at
            // a time.
            lock (LockQuery)
            {
                // The subquery runs over the Declaration to SadHeader relation in the parent-query
                // direction and keeps declarations whose SadHeader has this DeclarationUcr.
                var nestedSubQuery = new RdbSubquery(EntityRelationLink.From(EntityRelations.Declaration_SadHeader, QueryDirection.ParentQuery))
                {
                    EnableUdfQueries = true
                };
                nestedSubQuery.AddClause( EntityPropertyDescriptors.SadHeader.DeclarationUcr.Name, EntityQueryOp.EQ, declarationUcr );
                
                // UDF queries are enabled on both the outer query and the nested subquery before
                // the subquery is attached.
                var query = new RdbQuery(typeof(Declaration)) {EnableUdfQueries = true};
                query.AddSubquery(nestedSubQuery);
                return query;
            }
        }

        public static RdbQuery GetSadResponseFromSadHeader(SadHeader sadHeader)
        {
            // Filters responses on the SadHeaderID column using the header's id.
            var declRes = new RdbQuery(typeof (SadResponse), SadHeaderDataRow.SadHeaderIDEntityColumn, EntityQueryOp.EQ, sadHeader.SadHeaderID);

            // Both spans make the acceptance and error responses of each SadResponse come back
            // with the query result.
            declRes.AddSpan(EntityRelations.SadResponse_SadAcceptanceResponse);
            declRes.AddSpan(EntityRelations.SadResponse_SadErrorResponse);
       
            return declRes;
        }

        /// <summary>
        /// Used to return enough data so that the user may edit or view a SAD declaration
        /// </summary>
        public static RdbQuery GetFullDeclarationQuery(Declaration declaration)
        {
            var query = new RdbQuery(typeof (Declaration), EntityPropertyDescriptors.Declaration.DeclarationID.Name, EntityQueryOp.EQ, declaration.DeclarationID);

            // DataSourceThenCache makes the query read from the data source before the cache, and
            // each span returned by GetFullDeclarationSpan is added so the related declaration
            // data comes with it.
            query.QueryStrategy = QueryStrategy.DataSourceThenCache;
            
            // Get the relevant declaration spans
            foreach (EntitySpan span in declaration.GetFullDeclarationSpan())
            {
                query.AddSpan(span);
            }

            return query;
        }


        /// <summary>
        /// Resolves queryType with Type.GetType and builds GenerateDynamicMatchQueryGeneric for
        /// that type by reflection. A name Type.GetType cannot resolve gives null, so
        /// MakeGenericMethod fails. A type that does not derive from Entity breaks the generic
        /// constraint, and errors thrown inside the call come back wrapped by Invoke.
        /// </summary>
        public static RdbQuery GenerateDynamicQuery(string queryType, string matchColumn, object matchValue, EntityQueryOp queryOperator)
        {
            //Get the type of this query library by name
            var objType = Type.GetType("CYRETIX.Sequoia.BusinessObjectModel.RdbQueryLibrary");

            //Using the type, get the static method called GenerateDynamicMatchQueryGeneric
            var method = objType.GetMethod("GenerateDynamicMatchQueryGeneric", BindingFlags.Static |
                                                                               BindingFlags.Public);

            //Make the method generic
            var methodResult = method.MakeGenericMethod(Type.GetType(queryType));

            //call it with the parameters from the dynamic control.
            return methodResult.Invoke(null, new[] { matchColumn, matchValue, queryOperator }) as RdbQuery;
        }

        /// <summary>
        /// Reflection target of GenerateDynamicQuery. The parameter order differs from the RdbQuery
        /// constructor, which takes column, operator, then value.
        /// </summary>
        public static RdbQuery GenerateDynamicMatchQueryGeneric<TBusinessObject>(string matchColumn, object matchValue, EntityQueryOp queryOperator)
                                        where TBusinessObject : Entity
        {
            return new RdbQuery(typeof(TBusinessObject), matchColumn, queryOperator, matchValue);
        }

        /// <summary>
        /// Same import/export flag logic as GetDeclarationsByGenericType, applied through
        /// TemplateType to templates.
        /// </summary>
        public static RdbQuery GetTemplateByGenericType(bool isImport, bool isExport)
        {
            var query = new RdbQuery(typeof(Template));
            query.AddSubquery(EntityRelations.TemplateType_Template)
                .AddClause(EntityPropertyDescriptors.TemplateType.IsExport.Name, EntityQueryOp.EQ, isExport);
            query.AddSubquery(EntityRelations.TemplateType_Template)
                .AddClause(EntityPropertyDescriptors.TemplateType.IsImport.Name, EntityQueryOp.EQ, isImport);
            query.AddOperator(EntityBooleanOp.Or);

            return query;
        }

        public static RdbQuery GetTemplateByName(string nameToCheck)
        {
            return new RdbQuery(typeof(Template), EntityPropertyDescriptors.Template.Name_.Name, EntityQueryOp.EQ, nameToCheck);
        }

        public static RdbQuery GetTemplateByTemplateType(TemplateType searchType)
        {
            return new RdbQuery(typeof(Template), EntityPropertyDescriptors.Template.TemplateTypeID.Name, EntityQueryOp.EQ, searchType.TemplateTypeID);
        }

        /// <summary>
        /// When a filter is given, a template matches if the filter occurs in its name, its
        /// template type description or its account name. Only templates whose NumberOfItems equals
        /// null are kept, and a non-empty declarationTypes array adds a template type filter.
        /// </summary>
        public static RdbQuery GetTemplateByNameTemplateTypeOrAccountAndFilterOutItemTemplates(string filterString, string[] declarationTypes)
        {
            var query = new RdbQuery(typeof(Template));
            // A null or empty filter skips the text clauses entirely, leaving only the
            // NumberOfItems filter.
            if(!string.IsNullOrEmpty(filterString))
            {
                query.AddClause(EntityPropertyDescriptors.Template.Name_.Name, EntityQueryOp.Contains, filterString);
                query.AddSubquery(EntityRelations.TemplateType_Template).AddClause(EntityPropertyDescriptors.TemplateType.Description_.Name, EntityQueryOp.Contains, filterString);
                // Each Or joins the newest clause with the result before it, giving name or type
                // description, then that result or account name.
                query.AddOperator(EntityBooleanOp.Or);
                query.AddSubquery(EntityRelations.Account_Template).AddClause(EntityPropertyDescriptors.Account.Name_.Name, EntityQueryOp.Contains, filterString);
                query.AddOperator(EntityBooleanOp.Or);
            }
            // The value is passed as a null object array.
            query.AddClause(EntityPropertyDescriptors.Template.NumberOfItems.Name, EntityQueryOp.EQ, (object[])null);
            query.AddOperator(EntityBooleanOp.And);

            // declarationTypes must not be null, since Length is read directly. An empty array
            // adds no type filter.
            if (declarationTypes.Length > 0)
            {
                query = AddDeclarationTypeSubQueryToFilterTemplateList(query, declarationTypes);
            }

            return query;
        }

        /// <summary>
        /// Modifies the query it is given and returns the same instance. One TemplateType subquery
        /// receives a description equality clause plus an Or for every declaration type, so ["A",
        /// "B"] adds clause A, Or, clause B, Or.
        /// </summary>
        private static RdbQuery AddDeclarationTypeSubQueryToFilterTemplateList(RdbQuery query,string[] declarationTypes)
        {
            var subQuery = query.AddSubquery(EntityRelations.TemplateType_Template);
            foreach (string declarationType in declarationTypes)
            {
                subQuery.AddClause(EntityPropertyDescriptors.TemplateType.Description_.Name, EntityQueryOp.EQ, declarationType);
                subQuery.AddOperator(EntityBooleanOp.Or);
            }
            // Joins the type subquery to the conditions already on the outer query with And.
            query.AddOperator(EntityBooleanOp.And);
            return query;

        }

        /// <summary>
        /// Kept only as a pass-through to SadHeaderQueries.GetSadHeaderByMasterUcr.
        /// </summary>
        [Obsolete("See SadHeaderQueries.GetSadHeaderByMasterUcr(string masterUcr)")]
        public static RdbQuery GetSadHeaderByMasterUcr(string masterUcr)
        {
            return SadHeaderQueries.GetSadHeaderByMasterUcr(masterUcr);
        }

        /// <summary>
        /// The search string matches either the start of ShortCode or the whole Eori, with Or
        /// joining those two clauses. The IsActive clause is added afterwards without an explicit
        /// operator.
        /// </summary>
        public static RdbQuery GetLiveAccountsByMatchingShortCodeOrEori(string searchString)
        {
            var query = new RdbQuery(typeof (Account), EntityPropertyDescriptors.Account.ShortCode.Name,
                                     EntityQueryOp.StartsWith, searchString);
            query.AddClause(EntityPropertyDescriptors.Account.Eori.Name, EntityQueryOp.EQ, searchString);
            query.AddOperator(EntityBooleanOp.Or);
            query.AddClause(EntityPropertyDescriptors.Account.IsActive.Name, EntityQueryOp.EQ, true);
            return query;
        }

        public static RdbQuery GetLiveAccountsByMatchingShortCodeOrEori(string searchString, bool foreignAccountsOnly)
        {
            RdbQuery query = GetLiveAccountsByMatchingShortCodeOrEori(searchString);
            // foreignAccountsOnly true keeps accounts whose CountryID differs from the fixed GUID;
            // false keeps only those equal to it.
            EntityQueryOp compareType = foreignAccountsOnly ? EntityQueryOp.NE : EntityQueryOp.EQ;
            query.AddClause(EntityPropertyDescriptors.Account.CountryID.Name, compareType, new Guid("FC2FC923-F511-4ff6-A0A9-934539322749"));
            return query;
        }

        /// <summary>
        /// A null name returns null instead of throwing. GetMethod(name) searches public members
        /// only, so private helpers cannot be reached. A name with two public overloads, such as
        /// GetAgentInventory, makes GetMethod throw AmbiguousMatchException.
        /// </summary>
        public static RdbQuery GetRdbQuery(string name)
        {
            if(name == null)
            {
                return null;
            }
            MethodInfo method = typeof (RdbQueryLibrary).GetMethod(name);
            // A missing method or one that needs arguments throws ArgumentException. For example,
            // "GetCountryFromIsoCode" exists but takes a string, so it is rejected here.
            if (method == null || method.GetParameters().Length != 0)
            {
                throw new ArgumentException("Query method doesn't exist or requires parameters");
            }
            return method.Invoke(null, null) as RdbQuery;
        }

        /// <summary>
        /// A null parameters array falls back to GetRdbQuery, which allows only parameterless
        /// methods.
        /// </summary>
        public static RdbQuery GetParamaterizedRdbQuery(string name, object[] parameters)
        {
            if (name == null)
            {
                return null;
            }
            if (parameters == null)
            {
                return GetRdbQuery(name);
            }
            var types = new List<Type>();
            // Builds the signature from each argument's runtime type, so a null element throws
            // NullReferenceException. For "GetCountryFromIsoCode" with ["AB"], the types are
            // [string] and that overload is found.
            foreach (var parameter in parameters)
            {
                types.Add(parameter.GetType());
            }
            // GetMethod with a type array picks the public overload whose parameters fit those
            // types, which is how same-named methods such as the two GetAgentInventory overloads
            // are told apart.
            MethodInfo method = typeof(RdbQueryLibrary).GetMethod(name, types.ToArray());
            if (method == null || method.GetParameters().Length != parameters.Length)
            {
                throw new ArgumentException("Query method doesn't exist or supplied parameters incorrect");
            }
            return method.Invoke(null, parameters) as RdbQuery;
        }

        /// <summary>
        /// Only an active agent with the given code matches.
        /// </summary>
        public static RdbQuery GetAgentCode(string codeName)
        {
            var query = new RdbQuery(typeof(Agent), AgentDataRow.CodeEntityColumn, EntityQueryOp.EQ, codeName);
            query.AddClause(AgentDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            return query;
        }

        public static RdbQuery GetOriginalMessageLog(string originalMessageId)
        {
            // The id must be the fixed seven-character prefix followed by exactly nine digits;
            // anything else, including null, does not reach the parse and ends in
            // ArgumentException.
            if (RegexLibrary.TestValid("^CYRETIX[0-9]{9}$", originalMessageId))
            {
                // Substring(7) drops the prefix and parses the nine digits, so "...000000123"
                // gives message id 123. Nine digits reach at most 999,999,999, which always fits
                // in Int32.
                return GetMessageLogFromMessageId(Int32.Parse(originalMessageId.Substring(7)));
            }
            throw new ArgumentException("originalMessageId not in correcty format");

        }

        private static RdbQuery GetMessageLogFromMessageId(Int32 messageId)
        {
            return new RdbQuery(typeof(MessageLog), MessageLogDataRow.MessageIdEntityColumn, EntityQueryOp.EQ, messageId);
        }

        public static RdbQuery GetFecInstructions(DeclarationType type, bool isHeader)
        {
            // isHeader picks which flag column of the link table must be true: Header for
            // header-level instructions, Item for item-level ones.
            EntityColumn column = isHeader ? FecInstructionDeclarationTypeDataRow.HeaderEntityColumn : FecInstructionDeclarationTypeDataRow.ItemEntityColumn;

            var query = new RdbQuery(typeof (FecInstruction));
            // Both clauses sit on the same link-table subquery, so one link row must carry the
            // true flag and also point to this declaration type.
            RdbSubquery subgquery = query.AddSubquery(EntityRelations.FecInstruction_FecInstructionDeclarationType);
            subgquery.AddClause(column, EntityQueryOp.EQ, true);
            subgquery.AddClause(FecInstructionDeclarationTypeDataRow.DeclarationTypeIDEntityColumn, EntityQueryOp.EQ, type.DeclarationTypeID);
            return query;
        }


        public static RdbQuery GetErtsAirportOfOrigin()
        {
            return new RdbQuery(typeof (UnLocation));
        }

        public static RdbQuery GetErtsNominatedAgents()
        {
            return new RdbQuery(typeof(Agent));
        }

        public static RdbQuery GetErtsCarriers()
        {
            return new RdbQuery(typeof(AirCarrier));
        }

        /// <summary>
        /// Active carriers whose code or name contains the filter. The Or joins the code and name
        /// clauses, and the And then joins that pair with the IsActive clause.
        /// </summary>
        public static RdbQuery GetErtsCarriersByCodeOrByName(string filterString)
        {
            var query = new RdbQuery(typeof(AirCarrier), EntityPropertyDescriptors.AirCarrier.IsActive.Name,
                                     EntityQueryOp.EQ, true);
            query.AddClause(EntityPropertyDescriptors.AirCarrier.Code.Name, EntityQueryOp.Contains, filterString);
            query.AddClause(EntityPropertyDescriptors.AirCarrier.Name_.Name, EntityQueryOp.Contains, filterString);
            query.AddOperator(EntityBooleanOp.Or);
            query.AddOperator(EntityBooleanOp.And);
            return query;
        }

        /// <summary>
        /// Locations whose IATA port code or name contains the filter, joined by a single Or.
        /// </summary>
        public static RdbQuery GetUnLocationsByIataPortOrByName(string filterString)
        {
            var query = new RdbQuery(typeof(UnLocation));
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.Contains, filterString);
            query.AddClause(EntityPropertyDescriptors.UnLocation.Name_.Name, EntityQueryOp.Contains, filterString);
            query.AddOperator(EntityBooleanOp.Or);
            return query;
        }

        /// <summary>
        /// The Or joins the code and name clauses. The IsActive clause added first has no explicit
        /// operator after the Or.
        /// </summary>
        public static RdbQuery GetAgentByCodeOrByName(string filterString)
        {
            var query = new RdbQuery(typeof (Agent));
            query.AddClause(AgentDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            query.AddClause(EntityPropertyDescriptors.Agent.Code.Name, EntityQueryOp.Contains, filterString);
            query.AddClause(EntityPropertyDescriptors.Agent.AgentName.Name, EntityQueryOp.Contains, filterString);
            query.AddOperator(EntityBooleanOp.Or);
            return query;
        }

        public static RdbQuery GetErtsAirportOfDestination()
        {
            return new RdbQuery(typeof (UnLocation));
        }

        /// <summary>
        /// Keeps accounts that are not single-use and have exactly this short code, joined by And.
        /// </summary>
        public static RdbQuery GetAccountByShortCode(string shortCode)
        {
            var query = new RdbQuery(typeof(Account));
            query.AddClause(EntityPropertyDescriptors.Account.IsSingleUse.Name, EntityQueryOp.EQ, false);
            query.AddClause(EntityPropertyDescriptors.Account.ShortCode.Name, EntityQueryOp.EQ, shortCode);
            query.AddOperator(EntityBooleanOp.And);
            return query;
        }

        public static RdbQuery GetAllUnLocations()
        {
            return new RdbQuery(typeof(UnLocation));
        }

        /// <summary>
        /// Other sheds sharing this shed's code: the same Code but a different ShedID, so an empty
        /// result means the code is unique.
        /// </summary>
        public static RdbQuery GetShedsWithSameName(Shed shed)
        {
            var query = new RdbQuery(typeof(Shed), ShedDataRow.CodeEntityColumn, EntityQueryOp.EQ, shed.Code);
            query.AddClause(new EntityQueryClause(ShedDataRow.ShedIDEntityColumn, EntityQueryOp.NE, shed.ShedID));
            query.AddOperator(EntityBooleanOp.And);
            return query;
        }

        /// <summary>
        /// Agents count as duplicates only when code and UnLocationID both match and the AgentID
        /// differs, so the same code at another location is allowed.
        /// </summary>
        public static RdbQuery GetAgentsWithSameName(Agent agent)
        {
            var query = new RdbQuery(typeof(Agent), AgentDataRow.CodeEntityColumn, EntityQueryOp.EQ, agent.Code);
            query.AddClause(new EntityQueryClause(AgentDataRow.AgentIDEntityColumn, EntityQueryOp.NE, agent.AgentID));
            query.AddClause(new EntityQueryClause(AgentDataRow.UnLocationIDEntityColumn, EntityQueryOp.EQ, agent.UnLocationID));
            query.AddOperator(EntityBooleanOp.And);
            return query;
        }

        public static RdbQuery AgentLookupQuery()
        {
            return new RdbQuery(typeof (Agent));
        }

        public static RdbQuery GetAllCommunityServiceProvider()
        {
            return new RdbQuery(typeof(CommunityServiceProvider));
        }

        public static RdbQuery GetAllQuasalixSupervisingOffices()
        {
            return new RdbQuery(typeof (QuasalixSupervisingOffice));
        }

        public static RdbQuery GetReportTypeByName(string name)
        {
            return new RdbQuery(typeof(ReportType), EntityPropertyDescriptors.ReportType.Code.Name, EntityQueryOp.EQ, name);
        }

		/// <summary>
		/// Looks up one client setting by its UniqueKey column.
		/// </summary>
		public static RdbQuery GetDistributedClientSettingByKey(string key)
		{
            return new RdbQuery(typeof(DistributedClientSetting), EntityPropertyDescriptors.DistributedClientSetting.UniqueKey.Name, EntityQueryOp.EQ, key);
		}
    }
}
