/*
 * Resolves a CNS code to a PIMA address by searching the XML document returned by the base class's
 * GetCodesDocument. GetPimaCode checks the code and the code type, finds elements whose name
 * attribute equals the code type's name, and searches below them for elements whose code attribute
 * equals the code. It returns the first pima attribute it finds, throws CodeLookupException when
 * there is no match, and logs and rethrows any exception.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.CnsGateway
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup.CcsukGateway;
    using CYRETIX.Sequoia.EdiMessages.Properties;
    using CYRETIX.Sequoia.DataProvider.Contracts;

    public class CnsCodeFilePimaAddressFromCodeStrategy : BaseCnsCodeFileStrategy, IPimaCodeStrategy
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(CcsukCodeFileCodeFromPimaAddressStrategy));
        private const string EnumsFormat = "{0}, {1}, {2}";

        public string GetPimaCode(string code, CodeType codeType, string messageType)
        {
            try
            {
                if (string.IsNullOrEmpty(code))
                {
                    throw new ArgumentException("code");
                }

                // Cns and Customs pass this check. messageType is never used in this lookup.
                if ((!codeType.Equals(CodeType.Cns)) && (!codeType.Equals(CodeType.Customs)))
                {
                    var codeTypeStringBuilder = new StringBuilder();
                    codeTypeStringBuilder.AppendFormat(EnumsFormat, CodeType.Carrier, CodeType.Cns, CodeType.Customs);
                    throw new CodeLookupException(string.Format(Resources.UnexpectedCodeType, codeType, codeTypeStringBuilder));
                }

                // The string casts give null for a missing name or code attribute, so those
                // elements are skipped. A matching recipient with no pima attribute throws on
                // Value.
                var pimaAddresses =
                    GetCodesDocument().DescendantNodes()
                    .OfType<XElement>()
                    .Where(recipientType => (string)recipientType.Attribute("name") == codeType.ToString())
                    .DescendantNodes()
                    .OfType<XElement>()
                    .Where(recipient => (string)recipient.Attribute("code") == code)
                    .Select(recipient => recipient.Attribute("pima").Value);

                if (pimaAddresses.Count() == 0)
                {
                    throw new CodeLookupException(string.Format(Resources.CodeLookupNoMatchingCode, code));
                }

                // When several recipients match, the first in document order is returned.
                return pimaAddresses.First();
            }
            catch (Exception)
            {
               Logger.Error("Exception occured in GetCode");
               throw;
            }
        }
    }
}
