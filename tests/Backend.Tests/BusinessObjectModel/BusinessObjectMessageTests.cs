/*
 * Checks two texts shown to users. One is the validation message for a house record with a short
 * house reference. The other is the movement lines of two carrier status reports, where a
 * day-change indicator shifts the printed day.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using Xunit;

namespace Backend.Tests.BusinessObjectModel
{
    public class BusinessObjectMessageTests
    {
        [Fact]
        public void AHouseWithAShortHouseReferenceIsReportedWithTheHouseReferenceMessage()
        {
            var manager = new PersistenceManager();
            // Both records are created as pre-arrivals. Linking inventory under master and giving
            // it a seven-character AirWaybillHouse is what trips the house reference rule.
            var master = CYRETIX.Sequoia.BusinessObjectModel.AgentInventory.CreatePrearrival(manager);
            var inventory = CYRETIX.Sequoia.BusinessObjectModel.AgentInventory.CreatePrearrival(manager);
            inventory.AgentInventory = master;
            inventory.AirWaybillHouse = "1234567";

            Assert.Contains(inventory.ValidateThis(FailedValidationType.Error),
                result => result.RuleName == "AgentInventoryRuleHouseReferenceIsMandatory" && result.ErrorMessage == BusinessObjectStringResources.HouseAirWaybillReferencesBeProvidedInFullInvalidMessage);
        }

        [Fact]
        public void AStatusReportsMovementLineGivesTheDepartureOrArrivalTimeOnTheChangedDay()
        {
            // Indicator N with a departure of 0115 after a 2330 status time prints the day after
            // the one given to SetDateTime. Indicator P with an arrival of 2250 before 0005 prints
            // the day before. A and S choose the words Actual and Scheduled.
            var departed = new ShedCarrierBkdManDepPreStatusResponse { StatusType = "DEP", CarrierCode = "BA", FlightNumber = "123", NumberOfPieces = "2",
                DepartureTimeTypeIndicator = "A", DepartureDayChangeIndicator = "N", DepartureTime = "0115" };
            departed.SetDateTime("12", "Mar", "2330");
            var arrived = new ShedCarrierRcfStatusResponse { CarrierCode = "BA", FlightNumber = "123", NumberOfPieces = "2",
                ArrivalTimeTypeIndicator = "S", ArrivalDayChangeIndicator = "P", ArrivalTime = "2250" };
            arrived.SetDateTime("12", "Mar", "0005");

            // The expected line ends with \r\n, so a change to line endings in ReportText fails
            // these checks.
            Assert.Contains("Actual departure: 13 MAR at 0115\r\n", departed.ReportText());
            Assert.Contains("Scheduled arrival: 11 MAR at 2250\r\n", arrived.ReportText());
        }
    }
}
