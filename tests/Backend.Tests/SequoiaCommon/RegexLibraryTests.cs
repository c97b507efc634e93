/*
 * Checks that AssertValid passes a matching value and, for a value that does not match, throws
 * InvalidPropertyValueException whose message is the property name.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using Xunit;

namespace Backend.Tests.SequoiaCommon
{
    public class RegexLibraryTests
    {
        [Fact]
        public void AssertValidRejectsWithThePropertyName()
        {
            RegexLibrary.AssertValid("^[A-Z]{3}$", "LHR", "AirportOfOrigin");
            var error = Assert.Throws<InvalidPropertyValueException>(() => RegexLibrary.AssertValid("^[A-Z]{3}$", "LH", "AirportOfOrigin"));
            Assert.Equal("AirportOfOrigin", error.Message);
            // The ^ and $ are removed inside each alternative, not just at the ends of the whole
            // pattern.
            Assert.Equal("[0-9]{8}|DEL", RegexLibrary.RemoveCaratAndDollars("^[0-9]{8}$|^DEL$"));
        }
    }
}
