using System.Xml.Linq;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fna;
using CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades;
using Xunit;

namespace Backend.Tests.EdiMessagesTranslators
{
    public class CimFnaMessageTranslatorTests
    {
        // Printing a CIMFNA rejection: the print activity hands the translator a report document that already has its
        // <reportType> root, and the rejections must go under that root rather than as a second root
        [Fact]
        public void TheRejectionsGoIntoTheReportDocumentThePrintActivityBuilds()
        {
            var report = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
            report.Add(new XElement("reportType", new XAttribute("code", string.Empty), new XAttribute("name", string.Empty),
                                    new XElement("reportOwners")));

            new CimFnaMessageTranslator { Message = new FnaMessage(new EdiCharacterSetA()) }.Translate("CIM", report);

            var rejections = report.Root.Element("cimfnaReport")?.Element("rejections");
            Assert.NotNull(rejections);
        }
    }
}
