/*
 * Builds the display rows of an unloading permission report for one declaration goods item, split
 * across three bands. PopulateItemObject copies or formats each field of the item into one object
 * per band and adds each object to its band's public list. Private static formatters turn each
 * nested list (packaging, documents, actors, transport means, dangerous goods) and each party into
 * one display string. Most formatters return null for a null list, sort entries by SequenceNumber,
 * append only the parts that are present, and trim trailing spaces and semicolons.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Reports.CtcTad;

namespace CYRETIX.Sequoia.Reporting.Reports.Ncts5UnloadingPermissionReport
{
    [System.Serializable]
    public class UnloadingPermissionReportItemObject
    {
        #region properties

        /// <summary>
        /// Each private band property holds the same instance that PopulateItemObject adds to the
        /// matching public list; nothing else assigns them.
        /// </summary>
        private UnloadingPermissionReportItemBand1 Band1DataSourceObject { get; set; }
        private UnloadingPermissionReportItemBand2 Band2DataSourceObject { get; set; }
        private UnloadingPermissionReportItemBand3 Band3DataSourceObject { get; set; }
        
        public string MovementReferenceNumber { get; private set; }
        /// <summary>
        /// The lists have no setter and start empty; PopulateItemObject puts exactly one entry in
        /// each.
        /// </summary>
        public IList<UnloadingPermissionReportItemBand1> Band1DataSource { get; } = new List<UnloadingPermissionReportItemBand1>();
        public IList<UnloadingPermissionReportItemBand2> Band2DataSource { get; } = new List<UnloadingPermissionReportItemBand2>();
        public IList<UnloadingPermissionReportItemBand3> Band3DataSource { get; } = new List<UnloadingPermissionReportItemBand3>();

        #endregion

        #region constructors

        /// <summary>
        /// Only the movement reference number is set here; the three band lists stay empty until
        /// PopulateItemObject fills them.
        /// </summary>
        public UnloadingPermissionReportItemObject(string movementReferenceNumber)
        {
            MovementReferenceNumber = movementReferenceNumber;
        }

        #endregion

        #region methods

        public static UnloadingPermissionReportItemObject PopulateItemObject(CtcDeclarationReportItemReportData item)
        {
            // The initializer assigns MovementReferenceNumber again with the value the constructor
            // already stored, so the result is the same; a null item throws here.
            UnloadingPermissionReportItemObject reportItemObject = new UnloadingPermissionReportItemObject(item.MovementReferenceNumber)
            {
                MovementReferenceNumber = item.MovementReferenceNumber
            };

            // Only goods item number 1 gets the house gross mass prefix: mass 12.5 and description
            // "Bolts" give "12.5 KGs Bolts", while a null mass still leaves the "KGs" text with a
            // leading space, as " KGs Bolts".
            reportItemObject.Band1DataSourceObject = new UnloadingPermissionReportItemBand1
            {
                DescriptionOfGoods = item.GoodsItemNumber == 1
                    ? $"{item.HouseGrossMass?.ToString()} KGs {item.GoodsDescription}"
                    : item.GoodsDescription,
                GoodsItemNumber = $"{item.GoodsItemNumber}",
                DeclarationGoodsItemNumber = $"{item.DeclarationGoodsItemNumber}",
                Packaging = FormatPackaging(item.Packaging)
            };

            // A missing consignee or consignor gives null for both the formatted party and its
            // identity number, through FormatParty's null check and the null-conditional access.
            reportItemObject.Band2DataSourceObject = new UnloadingPermissionReportItemBand2
            {
                ItemConsignee = FormatParty(item.Consignee),
                ItemConsigneeId = item.Consignee?.TradersIdentityNumber,
                ItemConsignor = FormatParty(item.Consignor),
                ItemConsignorId = item.Consignor?.TradersIdentityNumber,
                AdditionalSupplyChainActors = FormatSupplyChainActors(item.AdditionalSupplyChainActors),
                PreviousDocuments = FormatPreviousDocuments(item.PreviousDocuments),
                GrossMass = item.GrossMass?.ToString(),
                SupportingDocuments = FormatSupportingDocuments(item.SupportingDocuments),
                TraderReferenceUcr = item.TraderReferenceUcr,
                AdditionalReference = FormatAdditionalReference(item.AdditionalReferences),
                AdditionalInformation = FormatAdditionalInformation(item.AdditionalInformation),
                TransportDocument = FormatTransportDocument(item.TransportDocument)
            };

            reportItemObject.Band3DataSourceObject = new UnloadingPermissionReportItemBand3
            {
                Regime = item.DeclarationType,
                CommodityCode = item.CommodityCode,
                CountryOfExport = item.DispatchCountry,
                CountryOfDestination = item.DestinationCountry,
                NetMass = item.NetMass?.ToString(),
                DepartureTransportationMeans = FormatDepartureTransportMeans(item.DepartureTransportationMeans),
                DangerousGoods = FormatDangerousGoods(item.DangerousGoods),
                CusCode = item.CusCode,
                TransportChargesMethodOfPayment = item.TransportChargesMethodOfPayment,
                SupplementaryUnits = item.SupplementaryUnits == null ? null : item.SupplementaryUnits.ToString()
            };

            // The band objects must be built before these calls, because each list receives the
            // reference held in the matching private property.
            reportItemObject.Band1DataSource.Add(reportItemObject.Band1DataSourceObject);
            reportItemObject.Band2DataSource.Add(reportItemObject.Band2DataSourceObject);
            reportItemObject.Band3DataSource.Add(reportItemObject.Band3DataSourceObject);

            return reportItemObject;
        }

        /// <summary>
        /// Joins UN numbers as "n; n": numbers 1203 then 1993 give "1203; 1993; ", and the final
        /// trims reduce it to "1203; 1993". An empty list gives an empty string, not null.
        /// </summary>
        private static string FormatDangerousGoods(List<CtcDeclarationDangerousGoodsReportData> itemDangerousGoods)
        {
            if (itemDangerousGoods == null)
            {
                return null;
            }

            var tempString = new StringBuilder();
            foreach (CtcDeclarationDangerousGoodsReportData dangerousGood in itemDangerousGoods.OrderBy(x => x.SequenceNumber))
            {
                tempString.Append($"{dangerousGood.UNNumber}; ");
            }

            // Whitespace is trimmed first so that the final semicolon lies at the end and
            // Trim(';') can remove it; semicolons inside the text are kept.
            return tempString.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Type is always written in brackets, even when empty, so every entry starts with "[...]":
        /// type BX, 10 packages and marks ABC give "[BX] 10 ABC", and a second entry adds "; [PK]
        /// 3".
        /// </summary>
        private static string FormatPackaging(List<CtcPackagingReportData> itemPackaging)
        {
            if (itemPackaging == null)
            {
                return null;
            }

            var value = new StringBuilder();
            foreach (CtcPackagingReportData packaging in itemPackaging.OrderBy(x => x.SequenceNumber))
            {
                value.Append($"[{packaging.Type}]");

                // The package count is written only when it has a value, so a missing count leaves
                // no placeholder.
                if (packaging.NumberOfPackages.HasValue)
                { value.Append($" {packaging.NumberOfPackages.Value}"); }

                if (!string.IsNullOrEmpty(packaging.ShippingMarks))
                { value.Append($" {packaging.ShippingMarks}"); }

                value.Append("; ");
            }

            return value.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Each part is written with a leading space and entries end with a bare ";", so two
        /// entries give " [t] N1 C1; [t] N2;", trimmed to "[t] N1 C1; [t] N2". An entry with no
        /// parts leaves an empty ";" that is removed only at the ends.
        /// </summary>
        private static string FormatDepartureTransportMeans(List<CtcDeclarationTransportMeansReportData> itemDepartureTransportationMeans)
        {
            if (itemDepartureTransportationMeans == null)
            {
                return null;
            }

            var tempString = new StringBuilder();
            foreach (var transportMeans in itemDepartureTransportationMeans.OrderBy(x => x.SequenceNumber))
            {
                // IdentificationType is a nullable value and is written through its default
                // ToString inside brackets.
                if (transportMeans.IdentificationType.HasValue)
                {
                    tempString.Append(
                        $" [{transportMeans.IdentificationType.Value}]");
                }

                if (!string.IsNullOrEmpty(transportMeans.IdentificationNumber))
                {
                    tempString.Append(
                        $" {transportMeans.IdentificationNumber}");
                }

                if (!string.IsNullOrEmpty(transportMeans.Nationality))
                {
                    tempString.Append(
                        $" {transportMeans.Nationality}");
                }

                tempString.Append(";");
            }

            return tempString.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Additional Supply Chain Actors
        /// </summary>
        private static string FormatSupplyChainActors(List<CtcDeclarationSupplyChainActorReportData> itemAdditionalSupplyChainActors)
        {
            // Same leading-space layout as the transport means: the role goes in brackets, then
            // the identification number, and each entry ends with ";".
            if (itemAdditionalSupplyChainActors == null)
            {
                return null;
            }

            var tempString = new StringBuilder();
            foreach (var actor in itemAdditionalSupplyChainActors.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(actor.Role))
                {
                    tempString.Append($" [{actor.Role}]");
                }

                if (!string.IsNullOrEmpty(actor.IdentificationNumber))
                {
                    tempString.Append(
                        $" {actor.IdentificationNumber}");
                }

                tempString.Append(";");
            }

            return tempString.ToString().Trim().Trim(';');
        }

        private static string FormatAdditionalReference(List<CtcDeclarationDocumentReportData> reportDataAdditionalReference)
        {

            // Type in brackets followed by the reference number, with leading spaces and a ";"
            // separator; a null list returns null, an empty list returns an empty string.
            if (reportDataAdditionalReference == null)
            {
                return null;
            }

            var tempString = new StringBuilder();
            foreach (CtcDeclarationDocumentReportData reference in reportDataAdditionalReference.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(reference.Type))
                {
                    tempString.Append($" [{reference.Type}]");
                }

                if (!string.IsNullOrEmpty(reference.ReferenceNumber))
                {
                    tempString.Append($" {reference.ReferenceNumber}");
                }

                tempString.Append(";");
            }

            return tempString.ToString().Trim().Trim(';');
        }

        private static string FormatAdditionalInformation(List<CtcDeclarationAdditionalInformationReportData> reportDataAdditionalInformation)
        {

            // Unlike the space-prefixed formatters, the code bracket has no leading space and
            // entries end with "; ": code 30600 and text "Fragile" give "[30600] Fragile". A
            // missing code leaves the text starting with a space, which is trimmed only on the
            // first entry.
            if (reportDataAdditionalInformation == null)
            {
                return null;
            }

            var tempString = new StringBuilder();
            foreach (CtcDeclarationAdditionalInformationReportData addInformation in reportDataAdditionalInformation.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(addInformation.Code))
                {
                    tempString.Append($"[{addInformation.Code}]");
                }

                if (!string.IsNullOrEmpty(addInformation.Text))
                {
                    tempString.Append($" {addInformation.Text}");
                }

                tempString.Append("; ");
            }

            return tempString.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Transport document(s)
        /// </summary>
        private static string FormatTransportDocument(List<CtcDeclarationDocumentReportData> reportDataTransportDocument)
        {

            // Uses the same "[type] reference; " layout as the additional information; the trims
            // remove the separator after the last document.
            if (reportDataTransportDocument == null)
            {
                return null;
            }

            var tempString = new StringBuilder();
            foreach (CtcDeclarationDocumentReportData transportDocument in reportDataTransportDocument.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(transportDocument.Type))
                {
                    tempString.Append($"[{transportDocument.Type}]");
                }

                if (!string.IsNullOrEmpty(transportDocument.ReferenceNumber))
                {
                    tempString.Append($" {transportDocument.ReferenceNumber}");
                }

                tempString.Append("; ");
            }

            return tempString.ToString().Trim().Trim(';');
        }

        private static string FormatSupportingDocuments(List<CtcDeclarationSupportingDocumentReportData> supportingDocuments)
        {
            if (supportingDocuments == null)
            {
                return null;
            }

            // Three parts per document, each written only when present: type in brackets,
            // reference number, then complement of information, as "[T] R C; ".
            var tempString = new StringBuilder();
            foreach (CtcDeclarationSupportingDocumentReportData doc in supportingDocuments.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(doc.Type))
                {
                    tempString.Append($"[{doc.Type}]");
                }

                if (!string.IsNullOrEmpty(doc.ReferenceNumber))
                {
                    tempString.Append($" {doc.ReferenceNumber}");
                }

                if (!string.IsNullOrEmpty(doc.ComplementOfInformation))
                {
                    tempString.Append($" {doc.ComplementOfInformation}");
                }

                tempString.Append("; ");
            }

            return tempString.ToString().Trim().Trim(';');
        }

        private static string FormatPreviousDocuments(List<CtcDeclarationHouseItemPreviousDocumentReportData> previousDocuments)
        {
            if (previousDocuments == null)
            {
                return null;
            }

            // Same parts as the supporting documents, but each starts with a space and entries end
            // with ";" with no space after it.
            var tempString = new StringBuilder();
            foreach (var previousDocument in previousDocuments.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(previousDocument.Type))
                {
                    tempString.Append($" [{previousDocument.Type}]");
                }

                if (!string.IsNullOrEmpty(previousDocument.ReferenceNumber))
                {
                    tempString.Append(
                        $" {previousDocument.ReferenceNumber}");
                }

                if (!string.IsNullOrEmpty(previousDocument.ComplementOfInformation))
                {
                    tempString.Append(
                        $" {previousDocument.ComplementOfInformation}");
                }

                tempString.Append(";");
            }

            return tempString.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Writes the name on its own line, then street, city, post code and country on one line:
        /// name N, street S, city C, post code P and country K give "N", a new line, then "S C P
        /// K".
        /// </summary>
        private static string FormatParty(CtcDeclarationPartyReportData party)
        {
            if (party == null)
            {
                return null;
            }

            var stringValue = new StringBuilder();
            if (!string.IsNullOrEmpty(party.Name))
            {
                stringValue.Append(party.Name);
            }

            // The line break is added only after a name, so a party without a name gets no empty
            // first line and its address starts at once.
            if (stringValue.Length > 0)
            {
                stringValue.AppendLine();
            }

            if (!string.IsNullOrEmpty(party.Street))
            {
                stringValue.Append($"{party.Street} ");
            }

            if (!string.IsNullOrEmpty(party.City))
            {
                stringValue.Append($"{party.City} ");
            }

            if (!string.IsNullOrEmpty(party.PostCode))
            {
                // Post code and country are joined by one space; when only one of them is present,
                // it is written alone.
                stringValue.Append(!string.IsNullOrEmpty(party.Country)
                    ? $"{party.PostCode} {party.Country}"
                    : party.PostCode);
            }
            else if (!string.IsNullOrEmpty(party.Country))
            {
                stringValue.Append(party.Country);
            }

            // Trim removes the trailing space after street or city when no post code or country
            // follows, and the trailing line break when only a name is present; a party with no
            // fields gives an empty string, not null.
            return stringValue.ToString().Trim();
        }

        #endregion

        #region extra classes

        /// <summary>
        /// Values are stored as already formatted strings, so the report can show them without
        /// further conversion.
        /// </summary>
        public class UnloadingPermissionReportItemBand1
        {
            public string DeclarationGoodsItemNumber { get; set; }
            public string GoodsItemNumber { get; set; }
            public string DescriptionOfGoods { get; set; }
            public string Packaging { get; set; }
        }

        /// <summary>
        /// Parties come as multi-line text from FormatParty; every list field is one "; "-joined
        /// string from its formatter.
        /// </summary>
        public class UnloadingPermissionReportItemBand2
        {
            public string ItemConsignor { get; set; }
            public string ItemConsignorId { get; set; }
            public string ItemConsignee { get; set; }
            public string ItemConsigneeId { get; set; }
            public string AdditionalSupplyChainActors { get; set; }
            public string PreviousDocuments { get; set; }
            public string SupportingDocuments { get; set; }
            public string AdditionalReference { get; set; }
            public string AdditionalInformation { get; set; }
            public string TransportDocument { get; set; }
            public string TraderReferenceUcr { get; set; }
            public string GrossMass { get; set; }
        }

        /// <summary>
        /// NetMass and SupplementaryUnits are text made by ToString, so their format follows that
        /// method and not any report setting.
        /// </summary>
        public class UnloadingPermissionReportItemBand3
        {
            public string DepartureTransportationMeans { get; set; }
            public string DangerousGoods { get; set; }
            public string CusCode { get; set; }
            public string TransportChargesMethodOfPayment { get; set; }
            public string CommodityCode { get; set; }
            public string NetMass { get; set; }
            public string Regime { get; set; }
            public string SupplementaryUnits { get; set; }
            public string CountryOfExport { get; set; }
            public string CountryOfDestination { get; set; }
        }

        #endregion extra classes
    }
}
