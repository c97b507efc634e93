/*
 * Checks the validation rules of the create-worksheet dialog's view object through the rule names
 * that ValidateThis reports.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.WorksheetShared.CreateWorksheet;
using CYRETIX.Sequoia.Common.Validation;
using Xunit;

namespace Backend.Tests.WorksheetShared
{
    public class CreateWorksheetViewObjectTests
    {
        // The create dialog refuses a worksheet with no reference or customer, each with the message of the part's resources
        [Fact]
        public void ANewWorksheetNeedsAReferenceAndACustomer()
        {
            var results = new CreateWorksheetViewObject { Reference = "" }.ValidateThis().ToList();

            // Assert.Equal on sequences also checks order, so the reference rule must come before
            // the customer rule, and a customer never set counts as invalid.
            Assert.Equal(new[] { "ValidateReferenceMissingReference", "ValidateCustomerInvalidCustomer" }, results.Select(x => x.RuleName));
            Assert.All(results, x => Assert.Equal(FailedValidationType.Error, x.ErrorType));
            Assert.All(results, x => Assert.False(string.IsNullOrEmpty(x.ErrorMessage)));
        }

        [Fact]
        public void AReferenceHoldsAtMostTwentyCharacters()
        {
            // Twenty characters is the limit itself and must pass, while twenty-one, one over,
            // must fail.
            var viewObject = new CreateWorksheetViewObject { Reference = new string('R', 20) };
            Assert.DoesNotContain(viewObject.ValidateThis(), x => x.RuleName == "ValidateReferenceInvalidReference");

            viewObject.Reference = new string('R', 21);
            Assert.Contains(viewObject.ValidateThis(), x => x.RuleName == "ValidateReferenceInvalidReference");
        }
    }
}
