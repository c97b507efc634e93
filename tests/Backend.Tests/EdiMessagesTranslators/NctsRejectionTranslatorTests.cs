/*
 * Checks that a CUSRES 917 rejection translated for NCTS is stored as one error response with one
 * error detail on the arrival of the movement passed in. The error code entity is made in the same
 * persistence manager beforehand, and the detail must refer to that instance, while its pointer
 * comes from the single free-text line.
 */
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;
using CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades;
using FensaFen.Persistence;
using Xunit;

namespace Backend.Tests.EdiMessagesTranslators
{
    public class NctsRejectionTranslatorTests
    {
        // A CUSRES 917 rejection whose AAO free text carries only its pointer line is still recorded on the arrival,
        // with the pointer and the error code it names
        [Fact]
        public void ARejectionWithOneLineOfFreeTextIsRecordedOnTheArrival()
        {
            var manager = new PersistenceManager();
            var movement = BusinessObjectFunctions.Create<NctsMovement>(manager);
            var arrival = BusinessObjectFunctions.Create<NctsArrival>(manager);
            arrival.NctsMovement = movement;
            // Assert.Same below means the translator must reuse this existing error code, found by
            // its Code, rather than make a new one.
            var errorCode = BusinessObjectFunctions.Create<NctsErrorCode>(manager);
            errorCode.Code = "15";

            // FTX+AAO++15+#1'
            var cusres = new Cusres96BMessage(new EdiCharacterSetA()) { AssociationAssignedCode = "GB917" };
            var rejection = cusres.AddFreeTextSegment();
            rejection.SubjectQualifier = "AAO";
            rejection.TextIdentification = "15";
            rejection.AddFreeText("#1");

            // The movement is passed here, yet the result is read from the arrival, so the
            // translator has to reach the arrival through the movement.
            new Cusres96BType917MessageTranslator { Message = cusres }.Translate("NCTS", movement);

            // Single fails on zero or several items, so exactly one response with exactly one
            // detail is required.
            var detail = arrival.NctsErrorResponses.Single().NctsErrorDetails.Single();
            Assert.Equal("#1", detail.Pointer);
            Assert.Same(errorCode, detail.NctsErrorCode);
        }
    }
}
