/*
 * Checks that a CUSRES message with association code GB025 and one date detail, translated for
 * NCTS against an arrival, sets the goods release date on the movement that arrival belongs to.
 * The movement and arrival are made in one persistence manager and linked before translation, and
 * the date written into the segment must come back unchanged.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;
using CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades;
using FensaFen.Persistence;
using Xunit;

namespace Backend.Tests.EdiMessagesTranslators
{
    public class NctsGoodsReleaseTranslatorTests
    {
        [Fact]
        public void GoodsReleaseDateOfACusres025IsSetOnTheArrivalsMovement()
        {
            var manager = new PersistenceManager();
            var movement = BusinessObjectFunctions.Create<NctsMovement>(manager);
            var arrival = BusinessObjectFunctions.Create<NctsArrival>(manager);
            // The translator receives only the arrival, so the movement's date can be set only by
            // following this link.
            arrival.NctsMovement = movement;

            // the DTM date as Directory96BDtmSegment writes it (century, year, month, day)
            var cusres = new Cusres96BMessage(new EdiCharacterSetA()) { AssociationAssignedCode = "GB025" };
            var release = cusres.AddDateTimeDetails();
            release.DateTimeQualifier = "261";
            // Only a date is given, so the assertion compares against midnight of 7 March 2024.
            release.SetFromDateTime(new DateTime(2024, 3, 7));

            new Cusres96BType025MessageTranslator { Message = cusres }.Translate("NCTS", arrival);

            Assert.Equal(new DateTime(2024, 3, 7), movement.GoodsReleaseDate);
        }
    }
}
