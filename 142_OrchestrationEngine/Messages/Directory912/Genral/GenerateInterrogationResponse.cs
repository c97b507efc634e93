/*
 * Builds a fixed-width, plain-text reply to a DEP interrogation query from a DepHeader object
 * graph. MakeResponse joins the sections in a fixed order: a header that echoes the query, job and
 * shipment lines, declaration and entry lines, shipper and consignee addresses, then arrival and
 * departure lines. Most field getters walk down from depHeader.Declaration.JobHeader and
 * null-check each link. Each then returns either the value cut or padded to a set width, or a run
 * of spaces of that same width, so the columns line up whether or not the data exists. All width
 * handling goes through MakeStringOfExactLength and MakeSpacerOfLength, and no state is kept
 * between calls.
 */
using System;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
    internal class GenerateInterrogationResponse
    {
        /// <summary>
        /// Chooses both the account BuildCustomerDetail reads and the label it prints: Shipper
        /// reads JobHeader.Consignor under "shpr  :", and Consignee reads JobHeader.Consignee under
        /// "cnsee :".
        /// </summary>
        private enum CustomerType
        {
            Shipper,
            Consignee
        }

        /// <summary>
        /// Left means PadLeft, which right-aligns the value (used for counts and weight). Right
        /// means PadRight, which left-aligns text.
        /// </summary>
        private enum PadDirection
        {
            Left,
            Right
        }

        /// <summary>
        /// depHeader.Declaration is dereferenced by every section without a check, so it must be
        /// non-null, as must Badge and Badge.UnLocation for the header. The sections return no
        /// trailing line break, so the AppendLine calls here end each one. The goods-location block
        /// is appended last without a break, so the response has no final newline.
        /// </summary>
        internal string MakeResponse(DepHeader depHeader, string originalQuery)
        {
            var sb = new StringBuilder();
            sb.Append(GetMessageHeader(depHeader, originalQuery));
            sb.AppendLine(GetDepHeaderDetails(depHeader));
            sb.AppendLine(GetDeclarationDetails(depHeader));
            sb.AppendLine(GetAddressDetails(depHeader));
            sb.Append(GetGoodsLocation(depHeader));
            return sb.ToString();
        }

        /// <summary>
        /// Two lines: "arrvd :" plus a 63-wide arrival field, then "dep   :" plus a 27-wide date
        /// and " dest:" plus a 30-wide destination.
        /// </summary>
        private static string GetGoodsLocation(DepHeader depHeader)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("arrvd :{0}", GetDepArrival(depHeader));
            sb.AppendLine();
            sb.AppendFormat("dep   :{0} dest:{1}", GetDepartureDate(depHeader), GetDepartureDestination(depHeader));
            return sb.ToString();
        }

        /// <summary>
        /// The destination is shown only when DeliveryDestinationDate is also set, so a shed with
        /// no date prints 30 spaces. The shed is tested with
        /// BusinessObjectFunctions.IsBusinessObjectNull rather than a plain null check. Its
        /// UnLocation's IataPortCode and its Code are concatenated with no separator.
        /// </summary>
        private static string GetDepartureDestination(DepHeader depHeader)
        {
            return
                ((depHeader.Declaration.JobHeader != null) &&
                 (depHeader.Declaration.JobHeader.Shipment != null) &&
                 (depHeader.Declaration.JobHeader.Shipment.DeliveryDestinationDate != null) &&
                 (!BusinessObjectFunctions.IsBusinessObjectNull(depHeader.Declaration.JobHeader.Shipment.DeliveryDestinationShed))
                    ? MakeStringOfExactLength(
                        depHeader.Declaration.JobHeader.Shipment.DeliveryDestinationShed.UnLocation.IataPortCode +
                        depHeader.Declaration.JobHeader.Shipment.DeliveryDestinationShed.Code, 30,
                        PadDirection.Right)
                    : MakeSpacerOfLength(30));
        }

        /// <summary>
        /// "g" is the current culture's short date plus short time, so the text length varies with
        /// culture. Longer results are cut to 27 characters.
        /// </summary>
        private static string GetDepartureDate(DepHeader depHeader)
        {
            return
                ((depHeader.Declaration.JobHeader != null && depHeader.Declaration.JobHeader.Shipment != null &&
                  depHeader.Declaration.JobHeader.Shipment.DeliveryDestinationDate != null)
                    ? MakeStringOfExactLength(depHeader.Declaration.JobHeader.Shipment.DeliveryDestinationDate.Value.ToString("g"),
                        27, PadDirection.Right)
                    : MakeSpacerOfLength(27));
        }

        private static string GetDepArrival(DepHeader depHeader)
        {
            return
                (depHeader.ArrivalDateTime != null
                    ? MakeStringOfExactLength(depHeader.ArrivalDateTime.Value.ToString("g"), 63,
                        PadDirection.Right)
                    : MakeSpacerOfLength(63));
        }

        /// <summary>
        /// Starts with a blank line and puts another between shipper and consignee. With the break
        /// MakeResponse adds, a blank line also follows the consignee block.
        /// </summary>
        private static string GetAddressDetails(DepHeader depHeader)
        {
            var sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine(BuildCustomerDetail(depHeader, CustomerType.Shipper));
            sb.AppendLine();
            sb.AppendLine(BuildCustomerDetail(depHeader, CustomerType.Consignee));
            return sb.ToString();
        }

        /// <summary>
        /// Builds three lines: the entry line, "status:" with a 27-wide status and a 30-wide date,
        /// and "mucr  :".
        /// </summary>
        private static string GetDeclarationDetails(DepHeader depHeader)
        {
            var sb = new StringBuilder();
            sb.AppendLine(GetEntryDetails(depHeader));
            sb.AppendFormat("status:{0} date:{1}", GetCustomsStatus(depHeader), GetCustomsStatusDate(depHeader));
            sb.AppendLine();
            sb.AppendFormat("mucr  :{0}", GetMucr(depHeader));
            return sb.ToString();
        }

        /// <summary>
        /// When JobHeader is null, an Account from PersistenceManager.GetNullEntity stands in, so
        /// the Account overload still gets an object to read Name and PrimaryAddress from.
        /// </summary>
        private static string BuildCustomerDetail(DepHeader depHeader, CustomerType customerType)
        {
            return (depHeader.Declaration.JobHeader == null
                ? BuildCustomerDetail(depHeader.PersistenceManager.GetNullEntity<Account>(), customerType)
                : customerType == CustomerType.Shipper
                    ? BuildCustomerDetail(depHeader.Declaration.JobHeader.Consignor, customerType)
                    : BuildCustomerDetail(depHeader.Declaration.JobHeader.Consignee, customerType));
        }

        /// <summary>
        /// The 7-character label counts toward the 70-character width, which leaves 63 characters
        /// for the name or address. Longer addresses are cut there.
        /// </summary>
        private static string BuildCustomerDetail(Account account, CustomerType customerType)
        {
            var sb = new StringBuilder();
            if (customerType == CustomerType.Shipper)
                sb.AppendLine(MakeStringOfExactLength("shpr  :" + account.Name, 70, PadDirection.Right));
            else
                sb.AppendLine(MakeStringOfExactLength("cnsee :" + account.Name, 70, PadDirection.Right));
            sb.Append(MakeStringOfExactLength("addr  :" + MakeAccountAddressString(account.PrimaryAddress), 70,
                PadDirection.Right));
            return sb.ToString();
        }

        /// <summary>
        /// Every non-empty part is appended with a trailing ", ", and the last two characters are
        /// then removed. For example, Street1 "1 High St" and City "Leeds" with all other parts
        /// empty give "1 High St, Leeds, " and then "1 High St, Leeds". address.Country is
        /// dereferenced, so it must not be null.
        /// </summary>
        public static string MakeAccountAddressString(AccountAddress address)
        {
            var sb = new StringBuilder();

            sb.Append(string.IsNullOrEmpty(address.Street1) ? string.Empty : address.Street1 + ", ");
            sb.Append(string.IsNullOrEmpty(address.Street2) ? string.Empty : address.Street2 + ", ");
            sb.Append(string.IsNullOrEmpty(address.Street3) ? string.Empty : address.Street3 + ", ");
            sb.Append(string.IsNullOrEmpty(address.City) ? string.Empty : address.City + ", ");
            sb.Append(string.IsNullOrEmpty(address.State) ? string.Empty : address.State + ", ");
            sb.Append(string.IsNullOrEmpty(address.PostCode) ? string.Empty : address.PostCode + ", ");
            sb.Append(string.IsNullOrEmpty(address.Country.CountryName) ? string.Empty : address.Country.CountryName + ", ");

            string Result = sb.ToString();

            // A non-empty result always ends in ", ", because every part is added with that
            // suffix, so removing two characters is always valid. When all parts are empty,
            // nothing is cut.
            if (Result.Length > 0)
                Result = Result.Substring(0, Result.Length - 2);
            else
                Result = string.Empty;

            return Result;
        }

        /// <summary>
        /// Shipment.MasterUcr comes first, then SadHeader.MasterUcr as the fallback, else 63
        /// spaces. When JobHeader is null, the result is an empty string rather than spaces, so the
        /// line is just "mucr  :".
        /// </summary>
        private static string GetMucr(DepHeader depHeader)
        {
            return
                (depHeader.Declaration.JobHeader == null
                    ? string.Empty
                    : depHeader.Declaration.JobHeader.Shipment == null ||
                      string.IsNullOrEmpty(depHeader.Declaration.JobHeader.Shipment.MasterUcr)
                        ? (depHeader.Declaration == null || depHeader.Declaration.SadHeader == null ||
                           string.IsNullOrEmpty(depHeader.Declaration.SadHeader.MasterUcr)
                                ? MakeSpacerOfLength(63)
                                : MakeStringOfExactLength(depHeader.Declaration.SadHeader.MasterUcr, 63,
                                    PadDirection.Right))
                        : MakeStringOfExactLength(depHeader.Declaration.JobHeader.Shipment.MasterUcr, 63,
                            PadDirection.Right));
        }

        /// <summary>
        /// Same short date and time format as the other timestamps, padded or cut to 30.
        /// </summary>
        private static string GetCustomsStatusDate(DepHeader depHeader)
        {
            return (depHeader.CustomsStatusDateTime != null
                ? MakeStringOfExactLength(depHeader.CustomsStatusDateTime.Value.ToString("g"), 30,
                    PadDirection.Right)
                : MakeSpacerOfLength(30));
        }

        /// <summary>
        /// Formats as Code-DESCRIPTION, with the description upper-cased using the invariant
        /// culture. For example, code "6" with "cleared" gives "6-CLEARED" padded to 27.
        /// Description must be non-null whenever CustomsStatus is set.
        /// </summary>
        private static string GetCustomsStatus(DepHeader depHeader)
        {
            return (depHeader.CustomsStatus == null
                ? MakeSpacerOfLength(27)
                : MakeStringOfExactLength(
                    string.Format("{0}-{1}", depHeader.CustomsStatus.Code,
                        depHeader.CustomsStatus.Description.ToUpper(System.Globalization.CultureInfo.InvariantCulture)),
                    27, PadDirection.Right));
        }

        /// <summary>
        /// The blank template is used when JobHeader, SadHeader, DeclarationType, the last response
        /// or the last accepted response is missing. The entry field comes from the last accepted
        /// response, while roe, soe and ics come from the last response, which may be a different
        /// one. For example, type "EX", EPU " 120 " (trimmed to "120"), number "A1" and a null time
        /// give "EX 120-A1-" followed by 10 spaces, then padded to 28. ics is right-aligned in 4.
        /// </summary>
        private static string GetEntryDetails(DepHeader depHeader)
        {
            string entryDetails = depHeader.Declaration.JobHeader == null
                ? "entry :                             roe:       soe:           ics:    "
                : (depHeader.Declaration.SadHeader == null || depHeader.Declaration.DeclarationType == null)
                    ? "entry :                             roe:       soe:           ics:    "
                    : depHeader.Declaration.SadHeader.GetLastResponse() == null ||
                      depHeader.Declaration.SadHeader.GetLastAcceptedResponse() == null
                        ? "entry :                             roe:       soe:           ics:    "
                        : string.Format("entry :{0} roe: {1} soe: {2} ics:{3}",
                            MakeStringOfExactLength(
                                string.Format("{0} {1}-{2}-{3}", depHeader.Declaration.DeclarationType.Code,
                                    depHeader.Declaration.SadHeader.GetLastAcceptedResponse().EntryEpuNumber.Trim(),
                                    depHeader.Declaration.SadHeader.GetLastAcceptedResponse().EntryNumber,
                                    (depHeader.Declaration.SadHeader.GetLastAcceptedResponse().EntryTime == null
                                        ? MakeSpacerOfLength(10)
                                        : depHeader.Declaration.SadHeader.GetLastAcceptedResponse().EntryTime.Value.ToString("d"))), 28,
                                PadDirection.Right),
                            MakeStringOfExactLength(depHeader.Declaration.SadHeader.GetLastResponse().RouteOfEntry, 5,
                                PadDirection.Right),
                            MakeStringOfExactLength(
                                depHeader.Declaration.SadHeader.GetLastResponse().StatusOfExportEntryCode, 9,
                                PadDirection.Right),
                            MakeStringOfExactLength(depHeader.Declaration.SadHeader.GetLastResponse().Ics, 4, PadDirection.Left));
            return entryDetails;
        }

        /// <summary>
        /// Five lines, each with a 7-character label. The label text between fields is literal, so
        /// changing a field width shifts every column after it.
        /// </summary>
        private static string GetDepHeaderDetails(DepHeader depHeader)
        {
            var sb = new StringBuilder();

            sb.AppendFormat("ref   :{0} orig:{1}  npx:{2}   npr:{3}", GetJobRef(depHeader), GetOrigin(depHeader),
                GetNpx(depHeader), GetNpr(depHeader));
            sb.AppendLine();
            sb.AppendFormat("master:{0} dest:{1}  gwt:{2}   npd:{3}", GetMaster(depHeader), GetDestination(depHeader),
                GetGwt(depHeader), GetNpd(depHeader));
            sb.AppendLine();
            sb.AppendFormat("house :{0} ct:{1}", GetHouse(depHeader), GetCtStatus(depHeader));
            sb.AppendLine();
            sb.AppendFormat("shpmt :{0} date:{1}", GetFlightNumber(depHeader), GetFlightDate(depHeader));
            sb.AppendLine();
            sb.AppendFormat("descr :{0}", GetDescription(depHeader));

            return sb.ToString();
        }

        /// <summary>
        /// An empty description prints 63 spaces, and longer descriptions are cut to 63.
        /// </summary>
        private static string GetDescription(DepHeader depHeader)
        {
            return (depHeader.Declaration.JobHeader == null ||
                    string.IsNullOrEmpty(depHeader.Declaration.JobHeader.GoodsDescription)
                ? MakeSpacerOfLength(63)
                : MakeStringOfExactLength(depHeader.Declaration.JobHeader.GoodsDescription, 63, PadDirection.Right));
        }

        /// <summary>
        /// "d" is the current culture's short date only, padded or cut to 30.
        /// </summary>
        private static string GetFlightDate(DepHeader depHeader)
        {
            return
                ((depHeader.Declaration.JobHeader != null && depHeader.Declaration.JobHeader.Shipment != null &&
                  depHeader.Declaration.JobHeader.Shipment.ShipmentDate != null)
                    ? MakeStringOfExactLength(depHeader.Declaration.JobHeader.Shipment.ShipmentDate.Value.ToString("d"),
                        30, PadDirection.Right)
                    : MakeSpacerOfLength(30));
        }

        /// <summary>
        /// Prints the carrier code and flight number joined, for example "BA" and "123" give
        /// "BA123" padded to 27. A missing carrier or an empty flight number blanks the whole
        /// field.
        /// </summary>
        private static string GetFlightNumber(DepHeader depHeader)
        {
            return
                (depHeader.Declaration.JobHeader == null || depHeader.Declaration.JobHeader.Shipment == null ||
                 depHeader.Declaration.JobHeader.Shipment.AirCarrier == null ||
                 string.IsNullOrEmpty(depHeader.Declaration.JobHeader.Shipment.FlightNumber)
                    ? MakeSpacerOfLength(27)
                    : MakeStringOfExactLength(depHeader.Declaration.JobHeader.Shipment.AirCarrier.Code +
                                              depHeader.Declaration.JobHeader.Shipment.FlightNumber, 27,
                        PadDirection.Right));
        }

        /// <summary>
        /// The code is right-aligned in 4. Shipment must be non-null even though the status is read
        /// from JobHeader.
        /// </summary>
        private static string GetCtStatus(DepHeader depHeader)
        {
            return
                (depHeader.Declaration.JobHeader == null || depHeader.Declaration.JobHeader.Shipment == null ||
                 depHeader.Declaration.JobHeader.CommunityTransitStatus == null
                    ? MakeSpacerOfLength(4)
                    : MakeStringOfExactLength(depHeader.Declaration.JobHeader.CommunityTransitStatus.Code, 4,
                        PadDirection.Left));
        }

        /// <summary>
        /// The house value is padded or cut to 55.
        /// </summary>
        private static string GetHouse(DepHeader depHeader)
        {
            return
                (depHeader.Declaration.JobHeader == null || depHeader.Declaration.JobHeader.Shipment == null ||
                 string.IsNullOrEmpty(depHeader.Declaration.JobHeader.Shipment.House)
                    ? MakeSpacerOfLength(55)
                    : MakeStringOfExactLength(depHeader.Declaration.JobHeader.Shipment.House, 55, PadDirection.Right));
        }

        /// <summary>
        /// Prints the same Packages count as npr, but only when DeliveryDestinationDate is also
        /// set. The count is right-aligned in 4: 12 becomes "  12", and 12345 is cut to its first
        /// four characters, "1234".
        /// </summary>
        private static string GetNpd(DepHeader depHeader)
        {
            return
                ((depHeader.Declaration.JobHeader != null && depHeader.Declaration.JobHeader.Shipment != null &&
                  depHeader.Declaration.JobHeader.Shipment.DeliveryDestinationDate != null &&
                  depHeader.Declaration.JobHeader.Packages != null)
                    ? MakeStringOfExactLength(depHeader.Declaration.JobHeader.Packages.Value.ToString(), 4,
                        PadDirection.Left)
                    : MakeSpacerOfLength(4));
        }

        /// <summary>
        /// "F1" gives one decimal place using the current culture's separator. For example, 1234.56
        /// becomes "1234.6", then "  1234.6" at width 8.
        /// </summary>
        private static string GetGwt(DepHeader depHeader)
        {
            return
                (depHeader.Declaration.JobHeader != null && depHeader.Declaration.JobHeader.GrossWeight != null
                    ? MakeStringOfExactLength(depHeader.Declaration.JobHeader.GrossWeight.Value.ToString("F1"), 8,
                        PadDirection.Left)
                    : MakeSpacerOfLength(8));
        }

        /// <summary>
        /// The country ISO code and port code are joined without padding, so the width depends on
        /// the data, while a missing destination prints 5 spaces. Destination.Country must be
        /// non-null.
        /// </summary>
        private static string GetDestination(DepHeader depHeader)
        {
            return
                (depHeader.Declaration.JobHeader == null ||
                 depHeader.Declaration.JobHeader.Destination == null
                    ? MakeSpacerOfLength(5)
                    : string.Format("{0}{1}", depHeader.Declaration.JobHeader.Destination.Country.IsoCode,
                        depHeader.Declaration.JobHeader.Destination.IataPortCode));
        }

        /// <summary>
        /// The master value is padded or cut to 27.
        /// </summary>
        private static string GetMaster(DepHeader depHeader)
        {
            return
                (depHeader.Declaration.JobHeader == null || depHeader.Declaration.JobHeader.Shipment == null ||
                 string.IsNullOrEmpty(depHeader.Declaration.JobHeader.Shipment.Master)
                    ? MakeSpacerOfLength(27)
                    : MakeStringOfExactLength(depHeader.Declaration.JobHeader.Shipment.Master, 27,
                        PadDirection.Right));
        }

        /// <summary>
        /// Packages count right-aligned in a 4-wide column.
        /// </summary>
        private static string GetNpr(DepHeader depHeader)
        {
            return
                ((depHeader.Declaration.JobHeader != null && depHeader.Declaration.JobHeader.Packages != null)
                    ? MakeStringOfExactLength(depHeader.Declaration.JobHeader.Packages.Value.ToString(), 4,
                        PadDirection.Left)
                    : MakeSpacerOfLength(4));
        }

        /// <summary>
        /// The same Packages value as npr, in an 8-wide column.
        /// </summary>
        private static string GetNpx(DepHeader depHeader)
        {
            return
                ((depHeader.Declaration.JobHeader != null && depHeader.Declaration.JobHeader.Packages != null)
                    ? MakeStringOfExactLength(depHeader.Declaration.JobHeader.Packages.Value.ToString(), 8,
                        PadDirection.Left)
                    : MakeSpacerOfLength(8));
        }

        /// <summary>
        /// Built the same way as GetDestination: unpadded when present, 5 spaces when absent, and
        /// Origin.Country must be non-null.
        /// </summary>
        private static string GetOrigin(DepHeader depHeader)
        {
            return
                (depHeader.Declaration.JobHeader == null ||
                 depHeader.Declaration.JobHeader.Origin == null
                    ? MakeSpacerOfLength(5)
                    : string.Format("{0}{1}", depHeader.Declaration.JobHeader.Origin.Country.IsoCode,
                        depHeader.Declaration.JobHeader.Origin.IataPortCode));
        }

        /// <summary>
        /// A null or empty JobReference still yields 27 spaces, through MakeStringOfExactLength.
        /// </summary>
        private static string GetJobRef(DepHeader depHeader)
        {
            return
                (depHeader.Declaration.JobHeader == null
                    ? MakeSpacerOfLength(27)
                    : MakeStringOfExactLength(depHeader.Declaration.JobHeader.JobReference, 27, PadDirection.Right));
        }

        /// <summary>
        /// The second line joins the port code and role directly, adds 35 spaces, then the local
        /// send time from DateTime.Now. The two trailing breaks leave a blank line before the
        /// details.
        /// </summary>
        private static string GetMessageHeader(DepHeader depHeader, string originalQuery)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("DEP response for: {0}", originalQuery);
            sb.AppendLine();
            sb.AppendFormat("From: {0}{1}{2} sent: {3}", depHeader.Badge.UnLocation.IataPortCode, 
                                                depHeader.Badge.Role, MakeSpacerOfLength(35), 
                                                DateTime.Now.ToString("g"));
            sb.AppendLine();
            sb.AppendLine();
            return sb.ToString();
        }

        /// <summary>
        /// Supplies the blank placeholder for absent fields, so a missing value keeps the same
        /// width as a present one.
        /// </summary>
        private static string MakeSpacerOfLength(int length)
        {
            return new string(' ', length);
        }

        /// <summary>
        /// Null or empty input gives all spaces, and input of exactly the right length is returned
        /// unchanged. Longer input always keeps its first characters whatever the direction, for
        /// example "ABCDEFG" at 5 gives "ABCDE". Shorter input is padded: "ABC" at 5 gives "  ABC"
        /// for Left and "ABC  " for Right.
        /// </summary>
        private static string MakeStringOfExactLength(string valueToCheck, int length, PadDirection padDirection)
        {
            return (string.IsNullOrEmpty(valueToCheck)
                ? new string(' ', length)
                : valueToCheck.Length == length
                    ? valueToCheck
                    : valueToCheck.Length > length
                        ? valueToCheck.Substring(0, length)
                        : (padDirection == PadDirection.Left
                            ? valueToCheck.PadLeft(length, ' ')
                            : valueToCheck.PadRight(length, ' ')));
        }
    }
}
