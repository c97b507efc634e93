using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;
using Xunit;

namespace Backend.Tests.ClientExport
{
    public class AirWaybillValidationTests
    {
        // The air waybill editor attaches its field rules to the waybill's models; a model (IDataErrorInfo) answers for a field
        // with the rules broken on it as "severity¬message~": the first rating line's pieces must be numeric, later lines are free
        [Fact]
        public void FirstRatingLinePiecesMustBeNumeric()
        {
            var header = new AwbHeaderModel();
            var first = new RatingLineModel { Pieces = "1A" };
            var second = new RatingLineModel { Pieces = "AB" };
            header.RatingDetail.InternalRatingLines.Add(first);
            header.RatingDetail.InternalRatingLines.Add(second);
            first.AddValidationRule(new FirstRatingLineMustBeNumericRule(header));
            second.AddValidationRule(new FirstRatingLineMustBeNumericRule(header));

            var error = first["Pieces"];

            Assert.StartsWith((int)ValidationSeverity.Error + "¬", error);
            Assert.EndsWith("~", error);
            Assert.Equal(string.Empty, second["Pieces"]);
            Assert.Equal(string.Empty, first["GrossWeight"]);
            first.Pieces = "12";
            Assert.Equal(string.Empty, first["Pieces"]);
        }

        // A format rule names its severity: a flight that does not match the pattern is a warning, not an error
        [Fact]
        public void FormatRuleReportsItsSeverity()
        {
            var routing = new RoutingInformationModel { RequestedFlight = "BA123" };
            routing.AddValidationRule(new ValueMustMatchRegularExpressionRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.RequestedFlight),
                @"^[A-Z0-9]{2}[0-9]{3}[0-9]?[A-Z]?\/{1}[0-9]{2}$", "Flight must be like BA123/01", ValidationSeverity.Warning));

            Assert.Equal((int)ValidationSeverity.Warning + "¬Flight must be like BA123/01~", routing["RequestedFlight"]);
            routing.RequestedFlight = "BA123/01";
            Assert.Equal(string.Empty, routing["RequestedFlight"]);
        }
    }
}
