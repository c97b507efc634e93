/*
 * Does the reverse of the carrier code strategy: it maps a carrier code back to a PIMA address by
 * checking the arguments and asking the injected address book data provider.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.CcsukGateway
{
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.DataProvider.Contracts;

    public class CcsukCarrierPimaAddressFromCodeStrategy : IPimaCodeStrategy
    {
        private readonly ICcsukAddressBookDataProvider m_CcsukAddressBookDataProvider;

        public CcsukCarrierPimaAddressFromCodeStrategy(ICcsukAddressBookDataProvider ccsukAddressBookDataProvider)
        {
            m_CcsukAddressBookDataProvider = ccsukAddressBookDataProvider;
        }

        public string GetPimaCode(string code, CodeType codeType, string messageType)
        {
            Check.ArgumentNotNullString(code, "code", 2);
            Check.PropertyIsCodeTypeCarrier(codeType, "codeType");
            Check.ArgumentNotNullString(messageType, "messageType");
            
            // The provider's answer is returned as it is, so this class throws no exception and
            // builds no address when nothing matches.
            return m_CcsukAddressBookDataProvider.GetCcsukPimaAddressFromCode(code, codeType.ToCcsukCodeType(), messageType);
        }
    }
}
