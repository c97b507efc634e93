/*
 * Maps a six-character Shed code to a PIMA address. It asks the injected address book data
 * provider first and builds the address from the code when the provider returns nothing.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.CcsukGateway
{
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.EdiMessages.Properties;
    using CYRETIX.Sequoia.DataProvider.Contracts;

    public class CcsukErtsPimaAddressFromShedStrategy : IPimaCodeStrategy
    {
        private readonly ICcsukAddressBookDataProvider m_CcsukAddressBookDataProvider;

        public CcsukErtsPimaAddressFromShedStrategy(ICcsukAddressBookDataProvider ccsukAddressBookDataProvider)
        {
            m_CcsukAddressBookDataProvider = ccsukAddressBookDataProvider;

        }

        public string GetPimaCode(string code, CodeType codeType, string messageType)
        {
            Check.ArgumentNotNullString(code, "code", 6);
            Check.ArgumentIsCodeTypeShed(codeType, "codeType");
            Check.ArgumentNotNullString(messageType, "messageType");

            var pimaCode = m_CcsukAddressBookDataProvider.GetCcsukPimaAddressFromCode(code, codeType.ToCcsukCodeType(), messageType);

            if (string.IsNullOrEmpty(pimaCode))
            {
                const string prefix = "CUKAIR98";
                const int codeLength = 6;
                // The fallback is CUKAIR98 followed by the six code characters, so ABCDEF gives
                // CUKAIR98ABCDEF. The Shed code strategy's fallback path turns that back into
                // ABCDEF.
                pimaCode = prefix + code.Substring(0, codeLength);
            }

            return pimaCode;
        }
    }
}
