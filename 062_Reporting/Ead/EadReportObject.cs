/*
 * Builds the flat, string-only header record that the EAD report binds to, from a loaded
 * Declaration. The static factory creates an instance and fills it in a set order: references
 * first, then parties, declaration type, transport, issue date, seals, the SCI indicator and
 * finally the item rows. Every helper reads from the declaration's SadHeader and writes into the
 * same instance. Item rows need MovementReferenceNumber, so they must be built after the
 * references. Items whose TaricCommodityCode is "DEL" are left out of the item rows and out of the
 * item count.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Reporting.Reports.ReportDataConverters;

namespace CYRETIX.Sequoia.Reporting.Reports.Ead
{
    public class EadReportObject
    {
        public String MovementReferenceNumber { get; private set; }
        public String Consignee { get; private set; }
        public String ConsigneeTin { get; private set; }
        public String Consignor { get; private set; }
        public String ConsignorTin { get; private set; }
        public String Declarant { get; private set; }
        public String DeclarantTin { get; private set; }
        public String DeclarationTypeSubDivision1 { get; private set; }
        public String DeclarationTypeSubDivision2 { get; private set; }
        public String CustomsOffice { get { return "GB000383"; } }
        public String TransportId { get; private set; }
        public String ModeOfTransport { get; private set; }
        public String LocationOfGoods { get; private set; }
        public String TradersReference { get; private set; }
        public String DeclarationUcr { get; private set; }
        public String DeclarationTransportMethodOfPayment { get; private set; }
        public String CountryOfDispatch { get; private set; }
        public String CountryOfDestination { get; private set; }
        public String IssuingDate { get; private set; }
        public String RoutingCountries { get; private set; }
        public String Representation { get; private set; }
        public String Seals { get; private set; }
        public String NumberOfSeals { get; private set; }
        /// <summary>
        /// Filled only by GetEadItems; it stays null until the factory has run.
        /// </summary>
        private List<EadReportItemObject> m_Items;
        public ReadOnlyCollection<EadReportItemObject> Items 
        { 
            get
            {
                // Each read returns a new read-only wrapper over the same list, so callers cannot
                // add or remove rows.
                return new ReadOnlyCollection<EadReportItemObject>(m_Items);
            } 
        }
        public String NumberOfItems { get; private set; }
        public String TotalPackages { get; private set; }
        public String SciIndicator { get; private set; }
        public String OfficeOfExit { get; private set; }
        public String References { get; private set; }

        /// <summary>
        /// Returns null for a null business object; otherwise returns a fully populated instance.
        /// eadReportType decides whether one item row or all item rows are built.
        /// </summary>
        public static EadReportObject GetEadHeaderInformation(Declaration declaration, EadReportType eadReportType)
        {
            if(BusinessObjectFunctions.IsBusinessObjectNull(declaration))
            {
                return null;
            }

            EadReportObject eadObject = new EadReportObject();
            eadObject.PopulateReferences(declaration);
            PopulateParties(declaration, eadObject);
            // The subdivision code is split after its second character, so it must hold at least
            // two characters or Substring throws.
            eadObject.DeclarationTypeSubDivision1 = declaration.SadHeader.SubDivision.SubDivision.Substring(0, 2);
            eadObject.DeclarationTypeSubDivision2 = declaration.SadHeader.SubDivision.SubDivision.Substring(2);
            PopulateTransportInformation(declaration, eadObject);


            GetIssueDate(declaration, eadObject);
            GetSealsList(declaration, eadObject);
            GetSciIndicator(declaration, eadObject);
            
            // Must come after PopulateReferences, because each item row is given
            // MovementReferenceNumber.
            eadObject.GetEadItems(declaration, eadReportType);

            // Invariant formatting keeps the package count free of culture digit grouping; "---"
            // stands in for a missing total.
            eadObject.TotalPackages = declaration.SadHeader.TotalPackages.HasValue ? declaration.SadHeader.TotalPackages.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : "---";

            int itemCount = declaration.SadHeader.DeclarationItems.Where(item => item.TaricCommodityCode != "DEL").Count();
            // Counts only non-"DEL" items and pads to three digits: 7 becomes "007". PadLeft never
            // truncates, so 1234 stays "1234".
            eadObject.NumberOfItems = itemCount.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(3, '0');

            return eadObject;
        }
        
        private void PopulateReferences(Declaration declaration)
        {
            OfficeOfExit = declaration.SadHeader.OfficeOfExit.CustomsOfficeReference;
            MovementReferenceNumber = GetMrn(declaration);
            TradersReference = declaration.SadHeader.TraderReference;
            // When a part number exists it is appended after " /", so UCR "U1" with part "3" gives
            // "U1 /3"; otherwise the bare UCR is used.
            DeclarationUcr = !string.IsNullOrEmpty(declaration.SadHeader.DeclartionUcrPartNumber) ? string.Format("{0} /{1}", declaration.SadHeader.DeclarationUcr, declaration.SadHeader.DeclartionUcrPartNumber) : declaration.SadHeader.DeclarationUcr;
            // Puts the trader reference above the UCR on two lines, or gives only the UCR when
            // there is no trader reference.
            References = string.IsNullOrEmpty(TradersReference) ? DeclarationUcr : TradersReference + Environment.NewLine + DeclarationUcr;

        }

        static void PopulateTransportInformation(Declaration declaration, EadReportObject eadReportObject)
        {
            eadReportObject.TransportId = declaration.SadHeader.TransportIdentification;
            eadReportObject.ModeOfTransport = declaration.SadHeader.BorderTransportMode.Code;
            eadReportObject.LocationOfGoods = declaration.SadHeader.GoodsLocationDisplay;
            // An empty payment code is shown as "---" rather than left blank.
            eadReportObject.DeclarationTransportMethodOfPayment = string.IsNullOrEmpty(declaration.SadHeader.MethodOfPayment.Code) ? "---" : declaration.SadHeader.MethodOfPayment.Code;
            eadReportObject.CountryOfDispatch = declaration.SadHeader.DispatchCountry.IsoCode;
            eadReportObject.CountryOfDestination = declaration.SadHeader.DestinationCountry.IsoCode;
            GetRoutingCountries(declaration, eadReportObject);
        }

        private static void PopulateParties(Declaration declaration, EadReportObject eadReportObject)
        {
            eadReportObject.ConsigneeTin = declaration.SadHeader.ConsigneeParty.TradersIdentityNumber;
            // Each party's address text is built without its TIN, which is held separately in the
            // matching Tin property.
            eadReportObject.Consignee = ExportReportPartyAddress.BuildWithoutTin(declaration.SadHeader.ConsigneeParty);

            eadReportObject.ConsignorTin = declaration.SadHeader.ConsignorParty.TradersIdentityNumber;
            eadReportObject.Consignor = ExportReportPartyAddress.BuildWithoutTin(declaration.SadHeader.ConsignorParty);

            eadReportObject.DeclarantTin = declaration.SadHeader.DeclarantParty.TradersIdentityNumber;
            eadReportObject.Declarant = ExportReportPartyAddress.BuildWithoutTin(declaration.SadHeader.DeclarantParty);

            eadReportObject.Representation = declaration.SadHeader.Representation.ToString();
        }

        private static string GetMrn(Declaration declaration)
        {
            // Takes the MRN from the first response whose type equals the ACC response-type row,
            // reading only its first acceptance response. If there is no such response, the result
            // is an empty string rather than null.
            var responseType = ResponseTypeDataRow.ACC(declaration.PersistenceManager);
            return declaration.SadHeader.SadResponses.Where(sadResponse => sadResponse.TypeOfResponse == responseType)
                .Select(sadResponse => sadResponse.SadAcceptanceResponses[0].Mrn).FirstOrDefault() ?? string.Empty;
        }

        private static void GetSciIndicator(Declaration declaration, EadReportObject eadReportObject)
        {
            // Picks the fifth character of the first AI statement code that starts with "SPCI" and
            // continues with A, B or E, so "SPCIB" gives "B". If nothing matches, the result is
            // null. Any non-empty code shorter than five characters makes Substring throw.
            string actualCode = declaration.SadHeader.AIStatements.Where(aiStatement => (!aiStatement.AIStatementCode.IsNullEntity) && !string.IsNullOrEmpty(aiStatement.AIStatementCode.Code) && aiStatement.AIStatementCode.Code.Substring(0, 4) == "SPCI" && (aiStatement.AIStatementCode.Code.Substring(4, 1) == "A" || aiStatement.AIStatementCode.Code.Substring(4, 1) == "B" || aiStatement.AIStatementCode.Code.Substring(4, 1) == "E")).Select(aiStatement => aiStatement.AIStatementCode.Code.Substring(4, 1)).FirstOrDefault();
            eadReportObject.SciIndicator = actualCode;
        }

        private static void GetSealsList(Declaration declaration, EadReportObject eadReportObject)
        {
            StringBuilder sealsNumberList = new StringBuilder();

            foreach (Seal seal in declaration.SadHeader.Seals)
            {
                // Each seal number is bracketed and followed by a space, so two seals give "[S1]
                // [S2] " with the trailing space kept.
                sealsNumberList.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, "[{0}]", seal.SealNumber));
                sealsNumberList.Append(" ");
            }
            // The count comes from the collection itself, not from the built text.
            eadReportObject.NumberOfSeals = declaration.SadHeader.Seals.Count.ToString(System.Globalization.CultureInfo.InvariantCulture);
            eadReportObject.Seals = sealsNumberList.ToString();
        }

        private static void GetRoutingCountries(Declaration declaration, EadReportObject eadReportObject)
        {
            StringBuilder countryList = new StringBuilder();
            foreach(Itinerary itinerary in declaration.SadHeader.OrderedItineraries)
            {
                // Country codes are joined in itinerary order with ", " after each one.
                countryList.Append(itinerary.Country.ChiefCode);
                countryList.Append(", ");
            }
            //remove last comma and space
            if(countryList.Length > 2)
            {
                // Strips the trailing ", " so that "X, Y, " becomes "X, Y"; an empty itinerary
                // leaves an empty string.
                countryList.Remove(countryList.Length - 2, 2);
            }
            eadReportObject.RoutingCountries = countryList.ToString();
        }

        private static void GetIssueDate(Declaration declaration, EadReportObject eadReportObject)
        {
            // Uses the date of entry from the first ACC response's first acceptance response,
            // found by comparing ResponseTypeID.
            string issueDate =  declaration.SadHeader.SadResponses.Where(sadResponse => sadResponse.ResponseType == ResponseTypeDataRow.ACC(declaration.PersistenceManager).ResponseTypeID).Select(sadResponse => sadResponse.SadAcceptanceResponses[0].DateOfEntry).FirstOrDefault();
            // Reorders a DD?MM?YYYY string into YYYYMMDD by character position, so the input must
            // hold at least ten characters.
            eadReportObject.IssuingDate = string.IsNullOrEmpty(issueDate) ? string.Empty : issueDate.Substring(6, 4) + issueDate.Substring(3, 2) + issueDate.Substring(0, 2);
        }

        private void GetEadItems(Declaration declaration, EadReportType eadReportType)
        {
            //Fill eadItems depending on whether we specified to show more than 1 item or just 1.
            m_Items = new List<EadReportItemObject>();
            if(eadReportType == EadReportType.FIRSTITEM)
            {
                // Takes the non-"DEL" item with the lowest ItemNumber. If no such item exists,
                // null is passed on to PopulateItemObject.
                DeclarationItem item = declaration.SadHeader.DeclarationItems.Where(x => x.TaricCommodityCode != "DEL").OrderBy(x => x.ItemNumber).FirstOrDefault();
                m_Items.Add(EadReportItemObject.PopulateItemObject(eadReportType, MovementReferenceNumber, item));

            }
            else
            {
                // Builds one row per non-"DEL" item in ItemNumber order; the printer relies on
                // this order when it treats the first row as the main page's item.
                foreach(DeclarationItem item in declaration.SadHeader.DeclarationItems.Where(x => x.TaricCommodityCode != "DEL").OrderBy(x => x.ItemNumber).ToList())
                {
                    m_Items.Add(EadReportItemObject.PopulateItemObject(eadReportType, MovementReferenceNumber, item));
                }
            }
        }

    }
}
