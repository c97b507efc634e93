/*
 * Turns one declaration goods item's report data into three flat, string-only bands, each held as
 * the single element of a list so the bands can be bound as list data sources. PopulateItemObject
 * is the only code that fills the bands; the constructor only records the movement reference
 * number and leaves the lists empty. Repeated sub-records go through private static formatters.
 * Each sorts its list by SequenceNumber, joins the entries with semicolons and trims the trailing
 * separator. A null list or party gives null, and an empty list gives an empty string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Reports.CtcTad;
using System;

namespace CYRETIX.Sequoia.Reporting.Reports.Ncts5Tad
{
    [Serializable]
    public class Tad5ReportItemObject
    {
        /// <summary>
        /// The three private band properties hold the same instances that PopulateItemObject adds
        /// to the public lists; nothing in this class reads them afterwards.
        /// </summary>
        private Tad5ReportItemBand1 Band1DataSourceObject { get; set; }

        private Tad5ReportItemBand2 Band2DataSourceObject { get; set; }

        private Tad5ReportItemBand3 Band3DataSourceObject { get; set; }

        /// <summary>
        /// Not set or read anywhere in this class, so it stays false unless a caller assigns it.
        /// </summary>
        public bool IsFallback { get; set; }

        public string MovementReferenceNumber { get; private set; }

        /// <summary>
        /// Only null or empty counts as absent, so an MRN made only of whitespace still reports
        /// true.
        /// </summary>
        public bool ShouldPrintMovementReferenceNumber => !string.IsNullOrEmpty(MovementReferenceNumber);

        /// <summary>
        /// The lists are get-only and created with each instance; after PopulateItemObject each
        /// list holds exactly one band, while an object built only through the constructor has
        /// three empty lists.
        /// </summary>
        public IList<Tad5ReportItemBand1> Band1DataSource { get; } = new List<Tad5ReportItemBand1>();

        public IList<Tad5ReportItemBand2> Band2DataSource { get; } = new List<Tad5ReportItemBand2>();

        public IList<Tad5ReportItemBand3> Band3DataSource { get; } = new List<Tad5ReportItemBand3>();

        public Tad5ReportItemObject(string movementReferenceNumber)
        {
            MovementReferenceNumber = movementReferenceNumber;
        }

        /// <summary>
        /// Builds a fully populated object from one item; a null item throws NullReferenceException
        /// on the first property access, before any band is built.
        /// </summary>
        public static Tad5ReportItemObject PopulateItemObject(CtcDeclarationReportItemReportData item)
        {
            var population = new Tad5ReportItemObject(item.MovementReferenceNumber);
            // Assigns the value the constructor has already stored; the private setter is
            // reachable because this static method belongs to the same class.
            population.MovementReferenceNumber = item.MovementReferenceNumber;

            // Only goods item number 1 gets the house gross mass prefixed to its description. For
            // example, mass 120.5 and description "Bolts" give "120.5 KGs Bolts", while item 2
            // shows just its description.
            population.Band1DataSourceObject = new Tad5ReportItemBand1
            {
                DescriptionOfGoods =
                    item.GoodsItemNumber == 1
                        ? $"{item.HouseGrossMass} KGs {item.GoodsDescription}"
                        : item.GoodsDescription,
                GoodsItemNumber = item.GoodsItemNumber.ToString(),
                DeclarationGoodsItemNumber = item.DeclarationGoodsItemNumber.ToString(),
                Packaging = FormatPackaging(item.Packaging)
            };

            // Party ids use null-conditional access, so a missing consignor or consignee yields
            // null for both its formatted text and its id rather than throwing.
            population.Band2DataSourceObject = new Tad5ReportItemBand2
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

            population.Band3DataSourceObject = new Tad5ReportItemBand3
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
                SupplementaryUnits = item.SupplementaryUnits == null ? null : item.SupplementaryUnits.Value.ToString()
            };

            // The bands are fully built before being added, and each is added once, so every list
            // ends up with a single element.
            population.Band1DataSource.Add(population.Band1DataSourceObject);
            population.Band2DataSource.Add(population.Band2DataSourceObject);
            population.Band3DataSource.Add(population.Band3DataSourceObject);

            return population;
        }

        /// <summary>
        /// Lists UN numbers in sequence order. For example, entries with sequence 2 "UN1203" and
        /// sequence 1 "UN1090" build "UN1090; UN1203; ", which the trims reduce to "UN1090;
        /// UN1203". OrderBy is stable, so equal sequence numbers keep their input order.
        /// </summary>
        private static string FormatDangerousGoods(List<CtcDeclarationDangerousGoodsReportData> itemDangerousGoods)
        {
            if (itemDangerousGoods == null)
            {
                return null;
            }

            var dangerousGoods = new StringBuilder();
            foreach (var dangerousGood in itemDangerousGoods.OrderBy(x => x.SequenceNumber))
            {
                dangerousGoods.Append($"{dangerousGood.UNNumber}; ");
            }

            // Trim() must run first to drop the trailing space so Trim(';') can reach the final
            // semicolon. If the first UN number is empty, the text starts with "; " and only the
            // semicolon is stripped, leaving a leading space.
            return dangerousGoods.ToString().Trim()
                .Trim(';');
        }

        /// <summary>
        /// The packaging type is always bracketed, even when empty, which gives "[]". The count and
        /// shipping marks follow only when present. For example, "BX", 10 and "ABC" then "PK", 3
        /// become "[BX] 10 ABC; [PK] 3".
        /// </summary>
        private static string FormatPackaging(List<CtcPackagingReportData> itemPackaging)
        {
            if (itemPackaging == null)
            {
                return null;
            }

            var packagingString = new StringBuilder();
            foreach (var packaging in itemPackaging.OrderBy(x => x.SequenceNumber))
            {
                packagingString.Append($"[{packaging.Type}]");
                if (packaging.NumberOfPackages.HasValue)
                {
                    packagingString.Append($" {packaging.NumberOfPackages.Value}");
                }
                if (!string.IsNullOrEmpty(packaging.ShippingMarks))
                {
                    packagingString.Append($" {packaging.ShippingMarks}");
                }
                packagingString.Append("; ");
            }

            return packagingString.ToString().Trim()
                .Trim(';');
        }

        /// <summary>
        /// Every part starts with a space and each entry ends with ";" without one, so the next
        /// entry's leading space separates them. For example, " [30] AB12 GB;" and " [41] XY;" trim
        /// to "[30] AB12 GB; [41] XY". An entry with nothing set adds a bare ";".
        /// </summary>
        private static string FormatDepartureTransportMeans(
            List<CtcDeclarationTransportMeansReportData> itemDepartureTransportationMeans)
        {
            if (itemDepartureTransportationMeans == null)
            {
                return null;
            }

            var departureTransportMeans = new StringBuilder();
            foreach (var means in itemDepartureTransportationMeans.OrderBy(x => x.SequenceNumber))
            {
                if (means.IdentificationType.HasValue)
                {
                    departureTransportMeans.Append($" [{means.IdentificationType.Value}]");
                }
                if (!string.IsNullOrEmpty(means.IdentificationNumber))
                {
                    departureTransportMeans.Append($" {means.IdentificationNumber}");
                }
                if (!string.IsNullOrEmpty(means.Nationality))
                {
                    departureTransportMeans.Append($" {means.Nationality}");
                }
                departureTransportMeans.Append(";");
            }

            return departureTransportMeans.ToString().Trim()
                .Trim(';');
        }

        /// <summary>
        /// Uses the same leading-space, bare-";" layout as the transport means formatter, with an
        /// optional bracketed role followed by the identification number.
        /// </summary>
        private static string FormatSupplyChainActors(
            List<CtcDeclarationSupplyChainActorReportData> itemAdditionalSupplyChainActors)
        {
            if (itemAdditionalSupplyChainActors == null)
            {
                return null;
            }

            var supplyChainActors = new StringBuilder();
            foreach (var actor in itemAdditionalSupplyChainActors.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(actor.Role))
                {
                    supplyChainActors.Append($" [{actor.Role}]");
                }
                if (!string.IsNullOrEmpty(actor.IdentificationNumber))
                {
                    supplyChainActors.Append($" {actor.IdentificationNumber}");
                }
                supplyChainActors.Append(";");
            }

            return supplyChainActors.ToString().Trim()
                .Trim(';');
        }

        /// <summary>
        /// Same layout as the supply chain actors: bracketed type, then the reference number, each
        /// only when non-empty.
        /// </summary>
        private static string FormatAdditionalReference(List<CtcDeclarationDocumentReportData> reportDataAdditionalReference)
        {
            if (reportDataAdditionalReference == null)
            {
                return null;
            }

            var additionalReferences = new StringBuilder();
            foreach (var reference in reportDataAdditionalReference.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(reference.Type))
                {
                    additionalReferences.Append($" [{reference.Type}]");
                }
                if (!string.IsNullOrEmpty(reference.ReferenceNumber))
                {
                    additionalReferences.Append($" {reference.ReferenceNumber}");
                }
                additionalReferences.Append(";");
            }

            return additionalReferences.ToString().Trim()
                .Trim(';');
        }

        /// <summary>
        /// Unlike the leading-space formatters, the code is bracketed without a space before it and
        /// entries are closed with "; ". For example, codes "A1" and "B2" with texts "x" and "y"
        /// give "[A1] x; [B2] y".
        /// </summary>
        private static string FormatAdditionalInformation(
            List<CtcDeclarationAdditionalInformationReportData> reportDataAdditionalInformation)
        {
            if (reportDataAdditionalInformation == null)
            {
                return null;
            }

            var additionalInformations = new StringBuilder();
            foreach (var information in reportDataAdditionalInformation.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(information.Code))
                {
                    additionalInformations.Append($"[{information.Code}]");
                }
                if (!string.IsNullOrEmpty(information.Text))
                {
                    additionalInformations.Append($" {information.Text}");
                }

                additionalInformations.Append("; ");
            }

            return additionalInformations.ToString().Trim()
                .Trim(';');
        }

        /// <summary>
        /// Uses the "; " separator like the additional information formatter; a document with
        /// neither type nor reference still contributes "; " to the joined text.
        /// </summary>
        private static string FormatTransportDocument(List<CtcDeclarationDocumentReportData> reportDataTransportDocument)
        {
            if (reportDataTransportDocument == null)
            {
                return null;
            }

            var transportDocument = new StringBuilder();
            foreach (var document in reportDataTransportDocument.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(document.Type))
                {
                    transportDocument.Append($"[{document.Type}]");
                }
                if (!string.IsNullOrEmpty(document.ReferenceNumber))
                {
                    transportDocument.Append($" {document.ReferenceNumber}");
                }
                transportDocument.Append("; ");
            }

            return transportDocument.ToString().Trim()
                .Trim(';');
        }

        /// <summary>
        /// Appends up to three parts per document, namely bracketed type, reference and complement,
        /// then closes it with "; ". For example, "N380", "INV1" and "p.2" give "[N380] INV1 p.2".
        /// </summary>
        private static string FormatSupportingDocuments(List<CtcDeclarationSupportingDocumentReportData> supportingDocuments)
        {
            if (supportingDocuments == null)
            {
                return null;
            }

            var documents = new StringBuilder();
            foreach (var document in supportingDocuments.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(document.Type))
                {
                    documents.Append($"[{document.Type}]");
                }
                if (!string.IsNullOrEmpty(document.ReferenceNumber))
                {
                    documents.Append($" {document.ReferenceNumber}");
                }
                if (!string.IsNullOrEmpty(document.ComplementOfInformation))
                {
                    documents.Append($" {document.ComplementOfInformation}");
                }
                documents.Append("; ");
            }

            return documents.ToString().Trim()
                .Trim(';');
        }

        /// <summary>
        /// Uses the same three parts as the supporting documents but in the leading-space, bare-";"
        /// layout used for the transport means, so the joined text looks the same after trimming.
        /// </summary>
        private static string FormatPreviousDocuments(
            List<CtcDeclarationHouseItemPreviousDocumentReportData> previousDocuments)
        {
            if (previousDocuments == null)
            {
                return null;
            }

            var documents = new StringBuilder();
            foreach (var document in previousDocuments.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(document.Type))
                {
                    documents.Append($" [{document.Type}]");
                }
                if (!string.IsNullOrEmpty(document.ReferenceNumber))
                {
                    documents.Append($" {document.ReferenceNumber}");
                }
                if (!string.IsNullOrEmpty(document.ComplementOfInformation))
                {
                    documents.Append($" {document.ComplementOfInformation}");
                }
                documents.Append(";");
            }

            return documents.ToString().Trim()
                .Trim(';');
        }

        /// <summary>
        /// Puts the name on the first line and the address on the second, joined by
        /// Environment.NewLine. For example, name "North Depot", street "1 High St", city "Leeds",
        /// post code "LS1" and country "GB" give "North Depot", a line break, then "1 High St Leeds
        /// LS1 GB". A party with no fields set yields an empty string, not null.
        /// </summary>
        private static string FormatParty(CtcDeclarationPartyReportData party)
        {
            if (party == null)
            {
                return null;
            }

            var partyString = new StringBuilder();
            if (!string.IsNullOrEmpty(party.Name))
            {
                partyString.Append(party.Name);
            }
            // The line break follows only a name, so a nameless party does not start with a blank
            // line. If only a name is set, the final Trim removes the dangling line break.
            if (partyString.Length > 0)
            {
                partyString.AppendLine();
            }

            if (!string.IsNullOrEmpty(party.Street))
            {
                partyString.Append($"{party.Street} ");
            }
            if (!string.IsNullOrEmpty(party.City))
            {
                partyString.Append($"{party.City} ");
            }
            // Post code and country are joined by a single space when both exist. Either one alone
            // is appended bare, and the trailing space left by street or city is removed by the
            // final Trim.
            if (!string.IsNullOrEmpty(party.PostCode))
            {
                partyString.Append(
                    !string.IsNullOrEmpty(party.Country) ? $"{party.PostCode} {party.Country}" : party.PostCode);
            }
            else if (!string.IsNullOrEmpty(party.Country))
            {
                partyString.Append(party.Country);
            }

            return partyString.ToString().Trim();
        }

        /// <summary>
        /// Holds the first band's text: goods item numbers rendered as strings, the description
        /// (mass-prefixed for item 1) and the joined packaging entries.
        /// </summary>
        public class Tad5ReportItemBand1
        {
            public string DeclarationGoodsItemNumber { get; set; }
            public string GoodsItemNumber { get; set; }
            public string DescriptionOfGoods { get; set; }
            public string Packaging { get; set; }
        }

        /// <summary>
        /// Holds the parties, references and documents; every value is pre-formatted text or null,
        /// and GrossMass keeps null when the source mass is missing.
        /// </summary>
        public class Tad5ReportItemBand2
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
        /// Holds the third band. Regime carries the item's DeclarationType and CountryOfExport
        /// carries its DispatchCountry, so these names differ from the source fields they are
        /// copied from.
        /// </summary>
        public class Tad5ReportItemBand3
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
    }
}
