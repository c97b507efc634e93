/*
 * Maps a PIMA address to a Shed code for the CCSUK gateway. The arguments go through the Guard
 * checks and an explicit Shed test, the injected address book data provider is asked first, and a
 * code cut from the address is the fallback.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.CcsukGateway
{
    using System;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.EdiMessages.Properties;
    using CYRETIX.Sequoia.DataProvider.Contracts;

    public class CcsukErtsCodeFromPimaAddressStrategy : ICodeStrategy
    {
        private readonly ICcsukAddressBookDataProvider m_CcsukAddressBookDataProvider;

        public CcsukErtsCodeFromPimaAddressStrategy(ICcsukAddressBookDataProvider ccsukAddressBookDataProvider)
        {
            m_CcsukAddressBookDataProvider = ccsukAddressBookDataProvider;
        }

        public string GetCode(string pimaCode, CodeType codeType, string messageType)
        {
            Check.ArgumentNotNullString(pimaCode, "pimaCode", 14);
            Check.ArgumentIsCodeTypeShed(codeType, "codeType");
            Check.ArgumentNotNullString(messageType, "messageType");

            // Any code type other than Shed ends here with a CodeLookupException that names Shed
            // as the expected type.
            if (!codeType.Equals(CodeType.Shed))
            {
                throw new CodeLookupException(string.Format(Resources.UnexpectedCodeType, codeType, CodeType.Shed));
            }

            var code = m_CcsukAddressBookDataProvider.GetCcsukCodeFromPima(pimaCode, codeType.ToCcsukCodeType(), messageType);
            if (string.IsNullOrEmpty(code))
            {
                const string pimaStart = "CUKAIR98";
                const int codeLength = 6;
                // Takes six characters from index 8, right after CUKAIR98, so CUKAIR98ABCDEF gives
                // ABCDEF.
                code = pimaCode.Substring(pimaStart.Length, codeLength);
            }

            return code;
        }
    }
}
