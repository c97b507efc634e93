/*
 * Maps a CCSUK export PIMA address to its code. GetCode accepts only a 14- or 15-character value
 * that starts with CUKFFW98NDT, and checks for the Export code type and a message type. It then
 * asks the injected address book data provider and falls back to three characters of the address
 * when the provider returns nothing.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.CcsukGateway
{
    using System;
    using CYRETIX.Sequoia.EdiMessages.Properties;
    using CYRETIX.Sequoia.DataProvider.Contracts;

    public class CcsukExportCodeFromPimaAddressStrategy : ICodeStrategy
    {
        private readonly ICcsukAddressBookDataProvider m_CcsukAddressBookDataProvider;

        public CcsukExportCodeFromPimaAddressStrategy(ICcsukAddressBookDataProvider ccsukAddressBookDataProvider)
        {
            m_CcsukAddressBookDataProvider = ccsukAddressBookDataProvider;
        }

        public string GetCode(string pimaCode, CodeType codeType, string messageType)
        {
            const int pimaCodeLengthA = 14;
            const int pimaCodeLengthB = 15;

            if (string.IsNullOrEmpty(pimaCode))
            {
                throw new ArgumentException("pimaCode");
            }

            // Both accepted lengths are at least 14, which keeps the three-character Substring
            // after the 11-character prefix in range.
            if ((!pimaCode.Length.Equals(pimaCodeLengthA)) && (!pimaCode.Length.Equals(pimaCodeLengthB)))
            {
                throw new ArgumentException(string.Format(Resources.CodeLookupPimaCodeNotOfExpectedLength, pimaCode, pimaCode.Length, pimaCodeLengthA));
            }

            const string pimaAddressStart = "CUKFFW98NDT";

            if (!pimaCode.StartsWith(pimaAddressStart))
            {
                throw new ArgumentException(string.Format(Resources.CodeLookupPimaCodeDoesNotHaveExpectedStartingString, pimaCode, pimaAddressStart));
            }

            if (!codeType.Equals(CodeType.Export))
            {
                throw new CodeLookupException(string.Format(Resources.UnexpectedCodeType, codeType, CodeType.Export));
            }

            if (string.IsNullOrEmpty(messageType))
            {
                throw new ArgumentException("messageType");
            }

            var code = m_CcsukAddressBookDataProvider.GetCcsukCodeFromPima(pimaCode, codeType.ToCcsukCodeType(), messageType);
            if (string.IsNullOrEmpty(code))
            {
                // Indexes 11 to 13 follow the prefix, so CUKFFW98NDTABC gives ABC. For a
                // 15-character address the last character is not part of the result.
                code = pimaCode.Substring(pimaAddressStart.Length, 3);
            }

            return code;
        }
    }
}
