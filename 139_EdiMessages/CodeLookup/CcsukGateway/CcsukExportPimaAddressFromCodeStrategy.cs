/*
 * Maps a six-character export code to a CCSUK PIMA address. It prefers the injected address book
 * data provider and otherwise builds the address from the CUKFFW98NDT prefix.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.CcsukGateway
{
    using System;
    using CYRETIX.Sequoia.EdiMessages.Properties;
    using CYRETIX.Sequoia.DataProvider.Contracts;

    public class CcsukExportPimaAddressFromCodeStrategy : IPimaCodeStrategy
    {
        private readonly ICcsukAddressBookDataProvider m_CcsukAddressBookDataProvider;

        public CcsukExportPimaAddressFromCodeStrategy(ICcsukAddressBookDataProvider ccsukAddressBookDataProvider)
        {
            m_CcsukAddressBookDataProvider = ccsukAddressBookDataProvider;
        }

        public string GetPimaCode(string code, CodeType codeType, string messageType)
        {
            const int codeLength = 6;

            if (string.IsNullOrEmpty(code))
            {
                throw new ArgumentException("code");
            }

            // Six characters are required even though the fallback below uses only three.
            if (!code.Length.Equals(codeLength))
            {
                throw new ArgumentException(string.Format(Resources.CodeLookupCodeNotOfExpectedLength, code, code.Length, codeLength));
            }

            // Any code type other than Export throws CodeLookupException before the provider is
            // called.
            if (!codeType.Equals(CodeType.Export))
            {
                throw new CodeLookupException(string.Format(Resources.UnexpectedCodeType, codeType, CodeType.Export));
            }

            if (string.IsNullOrEmpty(messageType))
            {
                throw new ArgumentException("messageType");
            }

            var pimaCode = m_CcsukAddressBookDataProvider.GetCcsukPimaAddressFromCode(code, codeType.ToCcsukCodeType(), messageType);
            if (string.IsNullOrEmpty(pimaCode))
            {
                // Only the first three characters are kept, so ABC123 becomes CUKFFW98NDTABC. The
                // export code strategy's fallback then returns ABC, not ABC123.
                pimaCode = "CUKFFW98NDT" + code.Substring(0, 3);
            }

            return pimaCode;
        }
    }
}
