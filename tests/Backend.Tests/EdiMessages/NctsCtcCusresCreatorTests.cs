/*
 * Runs the NCTS CTC response creators on hand-built NctsCtcResponseMessage values and inspects the
 * EDIFACT messages they return. Each creator gets a response from NewResponse that carries a
 * single notification. The tests check where the reason language lands in the free text of the
 * cancellation and unloading rejection messages, and how masses are formatted in the unloading
 * permission.
 */
using System.Collections.Generic;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc;
using CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator;
using Xunit;

namespace Backend.Tests.EdiMessages
{
    public class NctsCtcCusresCreatorTests
    {
        private static NctsCtcResponseMessage NewResponse(NctsMovementMessageResponse message)
        {
            // Every response shares this message name and movement reference number, so each test
            // varies only the notification it carries.
            message.MessageName = "CC009A";
            message.MovementReferenceNumber = "21GB0000000000001";
            return new NctsCtcResponseMessage { Message = message };
        }

        // The reason language of a cancellation decision or an unloading remarks rejection is the language of the
        // reason free text, not more reason text
        [Fact]
        public void AReasonLanguageIsTheLanguageOfTheReasonFreeText()
        {
            var cancellation = (Cusres96BMessage)new Cusres009MessageCreator().Create(NewResponse(new NctsMovementMessageResponse
            {
                CancellationDecision = new NctsMessageNotificationCancellationDecision { Reason = "Goods not presented", ReasonLanguage = "EN" }
            }));
            var reasons = cancellation.FreeTextDetails;
            // The reason and its language make a single free text detail; a second detail would
            // mean the language was written out as extra reason text.
            Assert.Single(reasons);
            Assert.Equal("ABY", reasons[0].SubjectQualifier);
            Assert.Equal("EN", reasons[0].Language);

            var rejection = (Cusres96BMessage)new Cusres058MessageCreator().Create(NewResponse(new NctsMovementMessageResponse
            {
                UnloadingRemarksRejection = new NctsMessageNotificationUnloadingRemarksRejection
                {
                    Reason = "Seals broken", ReasonLanguage = "EN", Errors = new List<NctsMessageNotificationInternalFunctionalError>()
                }
            }));
            var reason = rejection.FreeTextDetails[0];
            // The language sits on the detail, so the free text lines hold only the reason.
            Assert.Equal(new[] { "Seals broken" }, reason.FreeTextLines);
            Assert.Equal("EN", reason.Language);
        }

        // An unloading permission written on a machine with a comma culture gives its masses and sensitive goods
        // quantities with a decimal point, as the EDI message needs
        [Fact]
        public void UnloadingPermissionMassesUseAPointUnderACommaCulture()
        {
            CultureInfo previous = CultureInfo.CurrentCulture;
            try
            {
                // de-DE writes 12.5 as "12,5", which is the form the asserts below must not see.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                var item = new NctsMessageNotificationInternalDeclarationItem { ItemNumber = 1, GrossMass = 12.5m, NetMass = 10.25m };
                var message = (Cusdec043Message)new Cusdec043MessageCreator().Create(NewResponse(new NctsMovementMessageResponse
                {
                    UnloadingPermission = new NctsMessageNotificationUnloadingPermission
                    {
                        Declaration = new NctsMessageNotificationInternalDeclaration
                        {
                            TotalGrossMass = 12.5m, Items = new List<NctsMessageNotificationInternalDeclarationItem> { item }
                        }
                    }
                }));

                // Masses come out with three decimals: 12.5 gives "12.500" and 10.25 gives
                // "10.250".
                Assert.Equal("12.500", message.TotalGrossMass.TotalMass);
                Assert.Equal("12.500", message.Items[0].GrossMass.TotalMass);
                Assert.Equal("10.250", message.Items[0].NetMass.TotalMass);
            }
            finally
            {
                // Restored in finally, so a failing assertion does not leave later tests on this
                // thread in de-DE.
                CultureInfo.CurrentCulture = previous;
            }
        }
    }
}
