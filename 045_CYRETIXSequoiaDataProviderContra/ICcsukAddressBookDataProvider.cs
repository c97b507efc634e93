/*
 * Maps between CCSUK codes and PIMA addresses, scoped by code type and message type. The first
 * lookup takes code before codeType, while GetPimaAddressForMessageType takes codeType first, so
 * callers must watch the argument order.
 */
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface ICcsukAddressBookDataProvider
    {
        string GetCcsukPimaAddressFromCode(string code, CcsukCodeType codeType, string messageType);

        string GetCcsukCodeFromPima(string pimaCode, CcsukCodeType codeType, string messageType);

        string GetPimaAddressForMessageType(CcsukCodeType codeType, string code, string messageType);

        void SaveCcsukPimaAddress(CcsukCodeType codeType, string code, string messageType, string pimaAddress);

        void DeleteCccsukPimaAddress(CcsukCodeType codeType, string code, string messageType);
    }
}
