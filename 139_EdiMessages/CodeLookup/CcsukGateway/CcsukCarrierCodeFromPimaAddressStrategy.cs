/*
 * Maps a PIMA address to a carrier code for the CCSUK gateway. The arguments are checked through
 * the Guard helpers, and then the injected address book data provider does the lookup.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.CcsukGateway
{
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.DataProvider.Contracts;

    public class CcsukCarrierCodeFromPimaAddressStrategy : ICodeStrategy
    {
        private readonly ICcsukAddressBookDataProvider m_CcsukAddressBookDataProvider;

        public CcsukCarrierCodeFromPimaAddressStrategy(ICcsukAddressBookDataProvider ccsukAddressBookDataProvider)
        {
            m_CcsukAddressBookDataProvider = ccsukAddressBookDataProvider;
        }

        public string GetCode(string pimaCode, CodeType codeType, string messageType)
        {
            Check.ArgumentNotNullString(pimaCode, "pimaCode");
            Check.PropertyIsCodeTypeCarrier(codeType, "codeType");
            Check.PropertyNotNullString(messageType, "messageType");

            // Whatever the provider returns, including an empty result, is passed back unchanged,
            // and no fallback code is built here.
            return m_CcsukAddressBookDataProvider.GetCcsukCodeFromPima(pimaCode, codeType.ToCcsukCodeType(), messageType);
        }
    }
}
