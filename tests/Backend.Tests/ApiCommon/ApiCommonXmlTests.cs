/*
 * Round-trips the API domain schema classes through XmlSerializer: a GB import declaration, a CDS
 * full import declaration, an NCTS declaration, a worksheet import row and FWB charge
 * declarations. Each test checks both the written XML, where wire names can differ from property
 * names, and the object read back. One sweep also builds a serializer for every public concrete
 * class in the assembly that has a parameterless constructor.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Api.Common.Domain.Ctc;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using Xunit;
using Cds = CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using Ctc = CYRETIX.Sequoia.Api.Common.Domain.Ctc;
using Gb = CYRETIX.Sequoia.Api.Common.Domain;

namespace Backend.Tests.ApiCommon
{
    public class ApiCommonXmlTests
    {
        /// <summary>
        /// Serializes to a string and deserializes the same text with the same serializer, handing
        /// the text out so that a test can assert on element names as well as on the object that
        /// was read back.
        /// </summary>
        private static T RoundTrip<T>(T value, out string xml)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, value);
                xml = writer.ToString();
            }
            using (var reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// True when any element at any depth has the given local name and exactly that text; with
        /// an empty string it matches an empty or nil element.
        /// </summary>
        private static bool HasElement(string xml, string localName, string value)
        {
            return System.Xml.Linq.XDocument.Parse(xml).Descendants().Any(e => e.Name.LocalName == localName && e.Value == value);
        }

        [Fact]
        public void GbImportDeclarationKeepsPartiesPortAndBothKindsOfTaxline()
        {
            var declaration = new importDeclaration
            {
                declarationType = importDeclarationDeclarationType.E2MB1,
                consigneeParty = new Gb.party { name = "Acme", traderIdentityNumber = "GB123", countryCode = new country { code = "GB" } },
                supervisingOffice = new supervisingOffice { name = "Office", postCode = "AB1" },
                goodsLocationPort = new unLocation { portCode = "LHR", portType = PortType.IATA },
                aiStatements = new List<aiStatement>(),
                producedDocuments = new List<producedDocument>(),
                externalReferences = new List<string>(),
                items = new List<importItem>(),
            };
            var item = new importItem { itemNumber = "1" };
            // Taxlines are added through the IDeclarationItem interface; both kinds land in
            // taxLines.Items in the order added, so index 0 is the plain taxline and index 1 the
            // C21 one.
            IDeclarationItem asItem = item;
            var taxline = asItem.AddTaxline();
            taxline.type = "A00";
            taxline.amount = 12.5;
            // Under XmlSerializer's Specified convention, amount is written only when
            // amountSpecified is true; without it, 12.5 would read back as 0.
            taxline.amountSpecified = true;
            asItem.AddC21Taxline().type = "B00";
            declaration.items.Add(item);

            var read = RoundTrip(declaration, out var xml);

            // A port with PortType.IATA is written as an iataPortCode element rather than under
            // the property name.
            Assert.True(HasElement(xml, "iataPortCode", "LHR"));
            Assert.Equal(importDeclarationDeclarationType.E2MB1, read.declarationType);
            // Reading through the IDeclaration interface checks that the interface exposes the
            // same deserialized party as the class.
            Assert.Equal("GB123", ((IDeclaration)read).consigneeParty.traderIdentityNumber);
            Assert.Equal("GB", read.consigneeParty.countryCode.code);
            Assert.Equal("AB1", read.supervisingOffice.postCode);
            Assert.Equal(PortType.IATA, read.goodsLocationPort.portType);
            var lines = read.items[0].taxLines.Items;
            Assert.Equal(2, lines.Count);
            Assert.Equal(12.5, Assert.IsType<Gb.taxline>(lines[0]).amount);
            Assert.Equal("B00", Assert.IsType<c21Taxline>(lines[1]).type);
        }

        [Fact]
        public void CdsImportFullDeclarationKeepsTaxlinesAndOriginChoice()
        {
            var item = new cdsImportFullDeclarationItem { itemNumber = "1" };
            // In the choice, Item holds the value and ItemElementName picks the element;
            // countryOfOrigin is written as originCountry, as the assertion below shows.
            item.origin = new countryChoice { Item = "CN", ItemElementName = CountryChoiceType.countryOfOrigin };
            // taxBaseAmountSpecified must be true for the 100 to be written and read back.
            item.taxlines.Add(new Cds.taxline { taxType = "A00", taxBaseAmount = 100, taxBaseAmountSpecified = true, methodOfPayment = "F" });
            var declaration = new cdsImportFullDeclaration { localReferenceNumber = "LRN1" };
            declaration.items.Add(item);

            var read = RoundTrip(declaration, out var xml);

            Assert.True(HasElement(xml, "originCountry", "CN"));
            Assert.Equal("LRN1", ((IIdentifyCdsDeclaration)read).localReferenceNumber);
            var readItem = read.items[0];
            Assert.Equal(CountryChoiceType.countryOfOrigin, readItem.origin.ItemElementName);
            Assert.Equal("CN", readItem.origin.Item);
            Assert.Equal("A00", readItem.taxlines[0].taxType);
            Assert.True(readItem.taxlines[0].taxBaseAmountSpecified);
            Assert.Equal(100, readItem.taxlines[0].taxBaseAmount);
        }

        [Fact]
        public void NctsDeclarationKeepsCrmAccountChoiceAndHouseItems()
        {
            var declaration = new Ctc.nctsDeclaration { traderReference = "T1" };
            // A new nctsDeclaration already provides consignment, and the test sets the consignor
            // on it directly.
            declaration.consignment.consignor = new Ctc.party
            {
                crmAccountIdentifier = new crmAccountIdentity { Item = "ACME", ItemElementName = Ctc.ItemChoiceType.shortcode },
                name = "Acme",
            };
            var house = new Ctc.houseConsignment();
            // grossMassSpecified set so that the 2.5 mass survives the round trip.
            house.items.Add(new Ctc.houseConsignmentItem { commodityCode = "0101", grossMass = 2.5m, grossMassSpecified = true });
            declaration.consignment.houseConsignments.Add(house);

            var read = RoundTrip(declaration, out var xml);

            // The shortcode choice of the CRM account identity is written as a crmShortCode
            // element.
            Assert.True(HasElement(xml, "crmShortCode", "ACME"));
            Assert.Equal(Ctc.ItemChoiceType.shortcode, read.consignment.consignor.crmAccountIdentifier.ItemElementName);
            var readItem = read.consignment.houseConsignments[0].items[0];
            Assert.Equal("0101", readItem.commodityCode);
            Assert.Equal(2.5m, readItem.grossMass);
        }

        // A choice enum that does not name every element (in its namespace) of the choice it steers makes XmlSerializer refuse the whole message type.
        [Fact]
        public void EverySchemaClassOfThePartCanBeSerialized()
        {
            // Only types that XmlSerializer can be asked to handle directly are tried; any whose
            // mapping is invalid throws InvalidOperationException from the constructor and is
            // collected by full name, so one run lists every failing type.
            var failures = typeof(importItem).Assembly.GetTypes()
                .Where(t => t.IsPublic && t.IsClass && !t.IsAbstract && !t.IsGenericType && t.GetConstructor(System.Type.EmptyTypes) != null)
                .Where(t => { try { new XmlSerializer(t); return false; } catch (System.InvalidOperationException) { return true; } })
                .Select(t => t.FullName).ToList();

            Assert.Empty(failures);
        }

        // Like every other optional amount of the row, a tax or VAT amount that is not set is left out rather than written as nil
        [Fact]
        public void WorksheetImportRowLeavesOutTaxAndVatAmountsThatAreNotSet()
        {
            // Only LineNumber is set, and it is written under the lowercase element name
            // lineNumber.
            RoundTrip(new importRow { LineNumber = "1" }, out var xml);

            Assert.True(HasElement(xml, "lineNumber", "1"));
            // A nil element reads as empty text, so these checks fail whether an unset amount is
            // written empty or as nil.
            Assert.False(HasElement(xml, "taxAmount", string.Empty));
            Assert.False(HasElement(xml, "vatAmount", string.Empty));
        }

        [Fact]
        public void FwbChargeDeclarationsTellADeclaredValueFromNoValue()
        {
            // The carriage value is given as a number and the customs value as a string item; only
            // the numeric one reads back as a decimal.
            var declarations = new chargeDeclarations
            {
                valueForCarriageDeclaration = new valueForCarriageDeclaration { Item = 1250.5 },
                valueForCustomsDeclaration = new valueForCustomsDeclaration { Item = "NCV" },
            };

            var read = RoundTrip(declarations, out _);

            // 1250.5 comes back as the decimal 1250.5; the string item and the insurance value
            // that was never set both read back as null.
            Assert.Equal(1250.5m, read.valueForCarriage);
            Assert.Null(read.valueForCustoms);
            Assert.Null(read.valueForInsurance);
        }
    }
}
