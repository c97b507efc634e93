/*
 * Looks up the CCSUK code for a PIMA address and treats a missing match as an error. GetCode
 * checks the address and the code type, asks the injected address book data provider, and throws
 * CodeLookupException when the result is null or empty. Every exception raised inside, including
 * those from the checks, is logged and then rethrown.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.CcsukGateway
{
    using System;
    using System.Text;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.EdiMessages.Properties;
    using CYRETIX.Sequoia.DataProvider.Contracts;

    public class CcsukCodeFileCodeFromPimaAddressStrategy : ICodeStrategy
    {
        private readonly ICcsukAddressBookDataProvider m_CcsukAddressBookDataProvider;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(CcsukCodeFileCodeFromPimaAddressStrategy));
        /// <summary>
        /// Format with three placeholders, filled with the accepted code types for the unexpected
        /// code type message.
        /// </summary>
        private const string EnumsFormat = "{0}, {1}, {2}";

        public CcsukCodeFileCodeFromPimaAddressStrategy(ICcsukAddressBookDataProvider ccsukAddressBookDataProvider)
        {
            m_CcsukAddressBookDataProvider = ccsukAddressBookDataProvider;
        }

        public string GetCode(string pimaCode, CodeType codeType, string messageType)
        {
            try
            {
                if (string.IsNullOrEmpty(pimaCode))
                {
                    throw new ArgumentException("pimaCode");
                }

                // Only Carrier, Ccsuk and Customs are accepted. messageType is not checked here
                // and goes straight to the provider.
                if ((!codeType.Equals(CodeType.Carrier)) && (!codeType.Equals(CodeType.Ccsuk)) 
                    && (!codeType.Equals(CodeType.Customs)))
                {
                    var codeTypeStringBuilder = new StringBuilder();
                    codeTypeStringBuilder.AppendFormat(EnumsFormat, CodeType.Carrier, CodeType.Ccsuk, CodeType.Customs);
                    throw new CodeLookupException(string.Format(Resources.UnexpectedCodeType, codeType, codeTypeStringBuilder));
                }

                var code = m_CcsukAddressBookDataProvider.GetCcsukCodeFromPima(pimaCode, codeType.ToCcsukCodeType(), messageType);

                if (string.IsNullOrEmpty(code))
                {
                    throw new CodeLookupException(string.Format(Resources.CodeLookupNoMatchingPimaCode, pimaCode));
                }

                return code;
            }
            catch (Exception)
            {
                Logger.Error("Exception occured in GetCode");
                // A bare throw rethrows the original exception with its stack trace after logging.
                throw;
            }
        }
    }
}
