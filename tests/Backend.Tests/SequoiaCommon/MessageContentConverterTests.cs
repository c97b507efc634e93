/*
 * Checks that Convert and ConvertToCargoImp accept messages shorter than eight characters, the
 * empty one included. Convert gives "" for "" and "001: UNH'" for "UNH", and ConvertToCargoImp
 * returns an empty string for both.
 */
using CYRETIX.Sequoia.Common.Edi;
using Xunit;

namespace Backend.Tests.SequoiaCommon
{
    public class MessageContentConverterTests
    {
        [Theory]
        [InlineData("", "")]
        [InlineData("UNH", "001: UNH'")]
        public void AMessageShorterThanEightCharactersIsConvertedWithoutAnError(string message, string expected)
        {
            var converter = new MessageContentConverter();
            Assert.Equal(expected, converter.Convert(message).TrimEnd());
            Assert.Equal(string.Empty, converter.ConvertToCargoImp(message));
        }
    }
}
