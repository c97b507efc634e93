/*
 * Looks up the PIMA address for a CCSUK code and fails when nothing matches, unlike the strategies
 * that build a fallback address. GetPimaCode checks the code and the code type, queries the
 * injected address book data provider, and throws CodeLookupException when the result is empty.
 * Any exception inside the try, including those from the checks, is logged with the exception
 * object and rethrown unchanged.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.CcsukGateway
{
    using System;
    using System.Text;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.EdiMessages.Properties;

    public class CcsukCodeFilePimaAddressFromCodeStrategy : IPimaCodeStrategy
    {
        private readonly ICcsukAddressBookDataProvider m_CcsukAddressBookDataProvider;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(CcsukCodeFilePimaAddressFromCodeStrategy));
        /// <summary>
        /// Three placeholders, filled with the accepted code types when the error message is built.
        /// </summary>
        private const string EnumsFormat = "{0}, {1}, {2}";

        public CcsukCodeFilePimaAddressFromCodeStrategy(ICcsukAddressBookDataProvider ccsukAddressBookDataProvider)
        {
            m_CcsukAddressBookDataProvider = ccsukAddressBookDataProvider;
        }

        public string GetPimaCode(string code, CodeType codeType, string messageType)
        {
            try
            {
                if (string.IsNullOrEmpty(code))
                {
                    throw new ArgumentException("code");
                }

                // Carrier, Ccsuk and Customs are the accepted types. messageType is passed on
                // without a check of its own.
                if ((!codeType.Equals(CodeType.Carrier)) && (!codeType.Equals(CodeType.Ccsuk))
                    && (!codeType.Equals(CodeType.Customs)))
                {
                    var codeTypeStringBuilder = new StringBuilder();
                    codeTypeStringBuilder.AppendFormat(EnumsFormat, CodeType.Carrier, CodeType.Ccsuk, CodeType.Customs);
                    throw new CodeLookupException(string.Format(Resources.UnexpectedCodeType, codeType, codeTypeStringBuilder));
                }

                var pimaCode = m_CcsukAddressBookDataProvider.GetCcsukPimaAddressFromCode(code, codeType.ToCcsukCodeType(), messageType);

                // A null answer and an empty answer from the provider both count as no match.
                if (string.IsNullOrEmpty(pimaCode))
                {
                    throw new CodeLookupException(string.Format(Resources.CodeLookupNoMatchingCode, code));
                }

                return pimaCode;
            }
            catch (Exception exception)
            {
                Logger.Error("An error occured in GetPimaCode", exception);
                throw;
            }
        }
    }
}
