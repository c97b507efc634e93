/*
 * Maps a 14-character PIMA address that starts with CUKAIR98 to a Dep code. GetCode checks the
 * length, the prefix, the code type and the message type in that order. It then asks the injected
 * address book data provider, and when the provider has no code it cuts one from the address
 * itself.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.CcsukGateway
{
    using System;
    using CYRETIX.Sequoia.EdiMessages.Properties;
    using CYRETIX.Sequoia.DataProvider.Contracts;

    public class CcsukDepBadgeFromPimaStrategy : ICodeStrategy
    {
        private readonly ICcsukAddressBookDataProvider m_CcsukAddressBookDataProvider;

        public CcsukDepBadgeFromPimaStrategy(ICcsukAddressBookDataProvider ccsukAddressBookDataProvider)
        {
            m_CcsukAddressBookDataProvider = ccsukAddressBookDataProvider;
        }

        public string GetCode(string pimaCode, CodeType codeType, string messageType)
        {
            const int pimaCodeLength = 14;

            if (string.IsNullOrEmpty(pimaCode))
            {
                throw new ArgumentException("pimaCode");
            }

            // The fixed length of 14 keeps the fallback Substring below in range.
            if (!pimaCode.Length.Equals(pimaCodeLength))
            {
                throw new ArgumentException(string.Format(Resources.CodeLookupPimaCodeNotOfExpectedLength, pimaCode, pimaCode.Length, pimaCodeLength));
            }

            const string pimaAddressStart = "CUKAIR98";

            if (!pimaCode.StartsWith(pimaAddressStart))
            {
                throw new ArgumentException(string.Format(Resources.CodeLookupPimaCodeDoesNotHaveExpectedStartingString, pimaCode, pimaAddressStart));
            }

            if (!codeType.Equals(CodeType.Dep))
            {
                throw new CodeLookupException(string.Format(Resources.UnexpectedCodeType, codeType, CodeType.Dep));
            }

            if (string.IsNullOrEmpty(messageType))
            {
                throw new ArgumentException("messageType");
            }

            var code = m_CcsukAddressBookDataProvider.GetCcsukCodeFromPima(pimaCode, codeType.ToCcsukCodeType(), messageType);
            if (string.IsNullOrEmpty(code))
            {
                // The fallback starts at the prefix length plus three, which is index 11, and
                // takes three characters, the last three of the 14. For CUKAIR98ABCDEF this gives
                // DEF.
                code = pimaCode.Substring(pimaAddressStart.Length + 3, 3);
            }

            return code;
        }
    }
}
