/*
 * Copies party and address details from a message's name-and-address segments, either onto a
 * SadAcceptanceResponse or into XML elements. Every party is optional: a null segment means its
 * fields are skipped, not cleared. Warehouse premises and supervising office details share one
 * WarehousingResponse, which is created on demand by whichever of the two runs first. The XML side
 * builds name-to-value dictionaries and hands them to XmlPopulator, one element per party.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory04A.Cusres
{
    using System.Collections.Generic;
    using System.Xml.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres;

    internal static class NadSegmentTranslator
    {
        /// <summary>
        /// Copies the declarant's trader identity and the submitting trader's turn. Warehouse and
        /// supervising office details are added when present. Consignor and consignee are used only
        /// by the XML overload.
        /// </summary>
        internal static void HandleNadSegments(SadAcceptanceResponse sadAcceptanceResponse, CusresReportMessage message)
        {
            if (message.Declarant != null)
            {
                sadAcceptanceResponse.DeclarantTradersIndentity = message.Declarant.TraderIdentifier;
            }

            if (message.SubmittingTrader != null)
            {
                sadAcceptanceResponse.SubmittingTurn = message.SubmittingTrader.Turn;
            }

            if (message.Warehouse != null)
            {
                AddWarehousePremisesResponse(sadAcceptanceResponse, message.Warehouse);
            }

            if (message.SupervisingOffice != null)
            {
                AddSupervisingOfficeResponse(sadAcceptanceResponse, message.SupervisingOffice);
            }
        }

        /// <summary>
        /// Calls the populator in a fixed order: submitting trader, declarant, consignor,
        /// consignee, warehouse premises, supervising office. Changing the order changes the order
        /// of the populate calls.
        /// </summary>
        internal static void HandleNadSegments(XElement parentElement, CusresReportMessage message)
        {
            if (message.SubmittingTrader != null)
            {
                XmlPopulator.PopulateElement(parentElement, "submittingTrader", "value", message.SubmittingTrader.Turn);
            }

            if (message.Declarant != null)
            {
                XmlPopulator.PopulateElement(parentElement, "declarantTraderIdentity", "value", message.Declarant.TraderIdentifier);
            }

            if (message.Consignor != null)
            {
                AddTraderDetails(parentElement, "consignorDetails", message.Consignor);
            }

            if (message.Consignee != null)
            {
                AddTraderDetails(parentElement, "consigneeDetails", message.Consignee);
            }

            if (message.Warehouse != null)
            {
                AddWarehousePremisesDetails(parentElement, message.Warehouse);
            }

            if (message.SupervisingOffice != null)
            {
                AddSupervisingOfficeDetails(parentElement, message.SupervisingOffice);
            }
        }

        /// <summary>
        /// The dictionary keys become the field names under the element named by traderElementName.
        /// Consignor and consignee share this two-field layout of identity and name.
        /// </summary>
        private static void AddTraderDetails(XContainer parentElement, string traderElementName, NadCustomerSegment segment)
        {
            var details = new Dictionary<string, string>
                              {
                                  {"traderIdentity", segment.TraderIdentifier},
                                  {"name", segment.Name}
                              };

            XmlPopulator.PopulateElement(parentElement, traderElementName, details);
        }

        /// <summary>
        /// Nine fields are mapped, with IdentityCode written under "code". The key set matches the
        /// supervising office layout, so both address blocks have the same shape.
        /// </summary>
        private static void AddWarehousePremisesDetails(XContainer parentElement, CusresReportWarehouseNadSegment segment)
        {
            var details = new Dictionary<string, string>
                              {
                                  {"code", segment.IdentityCode},
                                  {"name", segment.Name},
                                  {"street", segment.Address1},
                                  {"street2", segment.Address2},
                                  {"street3", segment.Address3},
                                  {"street4", segment.Address4},
                                  {"city", segment.City},
                                  {"postCode", segment.Postcode},
                                  {"countryCode", segment.CountryCode}
                              };

            XmlPopulator.PopulateElement(parentElement, "warehousePremises", details);
        }

        /// <summary>
        /// Uses the same keys as the warehouse block, taking "code" from the segment's Code.
        /// </summary>
        private static void AddSupervisingOfficeDetails(XContainer parentElement, CusresReportSpoffNadSegment segment)
        {
            var details = new Dictionary<string, string>
                              {
                                  {"code", segment.Code},
                                  {"name", segment.Name},
                                  {"street", segment.Address1},
                                  {"street2", segment.Address2},
                                  {"street3", segment.Address3},
                                  {"street4", segment.Address4},
                                  {"city", segment.City},
                                  {"postCode", segment.Postcode},
                                  {"countryCode", segment.CountryCode}
                              };

            XmlPopulator.PopulateElement(parentElement, "supervisingOffice", details);
        }

        /// <summary>
        /// The IsBusinessObjectNull guard creates the warehousing response only once. When both the
        /// warehouse and supervising office are present, the second call reuses the object instead
        /// of replacing it. The object is then reached through the response's WarehousingResponse
        /// property after Create.
        /// </summary>
        private static void AddWarehousePremisesResponse(SadAcceptanceResponse sadAcceptanceResponse, CusresReportWarehouseNadSegment warehouseNadSegment)
        {
            if (sadAcceptanceResponse.WarehousingResponse.IsBusinessObjectNull())
            {
                WarehousingResponse.Create(sadAcceptanceResponse);
            }
            
            // Fills only the premises fields, leaving any supervising office fields already set
            // untouched.
            sadAcceptanceResponse.WarehousingResponse.PremisesCode = warehouseNadSegment.IdentityCode;
            sadAcceptanceResponse.WarehousingResponse.PremisesName = warehouseNadSegment.Name;
            sadAcceptanceResponse.WarehousingResponse.PremisesStreet = warehouseNadSegment.Address1;
            sadAcceptanceResponse.WarehousingResponse.PremisesStreet2 = warehouseNadSegment.Address2;
            sadAcceptanceResponse.WarehousingResponse.PremisesStreet3 = warehouseNadSegment.Address3;
            sadAcceptanceResponse.WarehousingResponse.PremisesStreet4 = warehouseNadSegment.Address4;
            sadAcceptanceResponse.WarehousingResponse.PremisesCity = warehouseNadSegment.City;
            sadAcceptanceResponse.WarehousingResponse.PremisesPostCode = warehouseNadSegment.Postcode;
            sadAcceptanceResponse.WarehousingResponse.PremisesCountryCode = warehouseNadSegment.CountryCode;
        }

        /// <summary>
        /// Same on-demand creation as for premises. This method runs after the premises method
        /// within one message, so it normally finds the object already created and only fills the
        /// Spoff fields.
        /// </summary>
        private static void AddSupervisingOfficeResponse(SadAcceptanceResponse sadAcceptanceResponse, CusresReportSpoffNadSegment spoffNadSegment)
        {
            if (sadAcceptanceResponse.WarehousingResponse.IsBusinessObjectNull())
            {
                WarehousingResponse.Create(sadAcceptanceResponse);
            }

            sadAcceptanceResponse.WarehousingResponse.SpoffCode = spoffNadSegment.Code;
            sadAcceptanceResponse.WarehousingResponse.SpoffName = spoffNadSegment.Name;
            sadAcceptanceResponse.WarehousingResponse.SpoffStreet = spoffNadSegment.Address1;
            sadAcceptanceResponse.WarehousingResponse.SpoffStreet2 = spoffNadSegment.Address2;
            sadAcceptanceResponse.WarehousingResponse.SpoffStreet3 = spoffNadSegment.Address3;
            sadAcceptanceResponse.WarehousingResponse.SpoffStreet4 = spoffNadSegment.Address4;
            sadAcceptanceResponse.WarehousingResponse.SpoffCity = spoffNadSegment.City;
            sadAcceptanceResponse.WarehousingResponse.SpoffPostCode = spoffNadSegment.Postcode;
            sadAcceptanceResponse.WarehousingResponse.SpoffCountryCode = spoffNadSegment.CountryCode;
        }

        /// <summary>
        /// For UKCRES only the submitting trader's turn is copied; other parties in the message are
        /// not read here.
        /// </summary>
        internal static void HandleNadSegments(SadAcceptanceResponse sadAcceptanceResponse, UkcresMessage message)
        {
            if (message.SubmittingTrader != null)
            {
                sadAcceptanceResponse.SubmittingTurn = message.SubmittingTrader.Turn;
            }
        }
    }
}
