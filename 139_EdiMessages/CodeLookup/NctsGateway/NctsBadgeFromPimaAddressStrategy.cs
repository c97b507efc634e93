#region Using Directives

using System;
using System.Linq;
using System.Xml.Linq;

using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.EdiMessages.CodeLookup.NctsGateway;

using CYRETIX.Common.Logging;

#endregion

#region Namespace Declaration

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.NctsGateway
{
    /// <summary>
    /// NCTS Badge from PIMA address strategy
    /// </summary>
    public class NctsBadgeFromPimaAddressStrategy : BaseNctsCodeFileStrategy, ICodeStrategy
    {
        #region Static Fields and Constants

        /// <summary>
        /// Logger instance
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(NctsBadgeFromPimaAddressStrategy));
        #endregion

        #region ICodeStrategy Members

        /// <summary>
        /// the get badge.
        /// </summary>
        /// <param name="pimaCode">
        /// The pima code.
        /// </param>
        /// <param name="codeType">
        /// The code type.
        /// </param>
        /// <param name="messageType">
        /// The message type.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// </exception>
        public string GetCode(string pimaCode, CodeType codeType, string messageType)
        {
            try
            {
                if (string.IsNullOrEmpty(pimaCode))
                {
                    throw new ArgumentException("pimaCode");
                }

                var codes =
                    GetCodesDocument()
                        .DescendantNodes()
                        .OfType<XElement>()
                        .Where(recipientType => (string)recipientType.Attribute("name") == codeType.ToString())
                        .DescendantNodes()
                        .OfType<XElement>()
                        .Where(recipient => (string)recipient.Attribute("pima") == pimaCode)
                        .Select(recipient => new { node = recipient, attribute = recipient.Attribute("code") })
                        .Where(nilableItem => nilableItem.attribute != null)
                        .Select(
                            nilableItem =>
                            //// ReSharper disable PossibleNullReferenceException
                            nilableItem.attribute.Value
                            //// ReSharper restore PossibleNullReferenceException
                        )
                        .ToArray();

                // Notification Code TT13 requires error message bypass, when Pima address is not present in XML (IQN-13).
                // The fallback is to return the pimaCode.
                if (codes.Count() == 0)
                {
                    return pimaCode;
                }

                return codes.First();
            }
            catch (Exception)
            {
                Logger.Error("Exception occured in GetCode");
                throw;
            }
        }

        #endregion
    }
}

#endregion
