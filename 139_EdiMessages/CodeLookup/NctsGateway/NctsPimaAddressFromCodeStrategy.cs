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
    /// Pima address from NCTS code strategy
    /// </summary>
    public class NctsPimaAddressFromCodeStrategy : BaseNctsCodeFileStrategy, IPimaCodeStrategy
    {
        #region Static Fields and Constants

        /// <summary>
        /// Logger instance
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(NctsPimaAddressFromCodeStrategy));

        #endregion

        #region IPimaCodeStrategy Members

        /// <summary>
        /// The get pima code.
        /// </summary>
        /// <param name="code">
        /// The code.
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
        /// When the code is null or empty.
        /// </exception>
        public string GetPimaCode(string code, CodeType codeType, string messageType)
        {
            try
            {
                if (string.IsNullOrEmpty(code))
                {
                    throw new ArgumentException("code");
                }

                var pimaCodes =
                    GetCodesDocument()
                        .DescendantNodes()
                        .OfType<XElement>()
                        .Where(recipientType => (string)recipientType.Attribute("name") == codeType.ToString())
                        .DescendantNodes()
                        .OfType<XElement>()
                        .Where(recipient => (string)recipient.Attribute("code") == code)
                        .Select(recipient => new { node = recipient, attribute = recipient.Attribute("pima") })
                        .Where(nilableItem => nilableItem.attribute != null)
                        .Select(
                            nilableItem =>
                            //// ReSharper disable PossibleNullReferenceException
                            nilableItem.attribute.Value

                            //// ReSharper restore PossibleNullReferenceException
                        )
                        .ToArray();

                // Notification Code TT13 requires error message bypass, when Pima address is not present in XML (IQN-13).
                // The fallback is to return the code.
                if (pimaCodes.Count() == 0)
                {
                    return code;
                }

                return pimaCodes.First();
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
