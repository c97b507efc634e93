/*
 * Builds outgoing protocol requests and checks incoming replies. The builders fill the templates
 * from ProtocolConstants with invariant culture, so field widths come only from the padding in
 * those templates. The two validators return true only for a success code and log a warning for
 * most failures, so callers get a yes or no while the reason is left in the log. Handshake replies
 * are checked by fixed character positions; other replies are split by ResponseMessage.Parse and
 * routed to a logger for their message type.
 */
namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    #region Using Directives

    using System;
    using System.Globalization;

    using CYRETIX.Common.Logging;

    #endregion

    internal static class ProtocolMessages
    {
        /// <summary>
        /// Logger for this class logging.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(ProtocolMessages));

        #region Methods

        /// <summary>
        /// Example: with values that fit their widths the request is 16 + 4 + 10 + 15 + 5 = 50
        /// characters, and localPort 80 is written as "00080".
        /// </summary>
        internal static string HandshakeRequest(string hostMnemonic, string participantAddress, int localPort)
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                ProtocolConstants.HandshakeMessageRequestFormat,
                hostMnemonic,
                participantAddress,
                localPort);
        }

        /// <summary>
        /// Mnemonic is padded to 10 characters and password to 14, so a request with short values
        /// is 28 characters long.
        /// </summary>
        internal static string LogOnRequest(string hostMnemonic, string password)
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                ProtocolConstants.LogonRequestFormat,
                hostMnemonic,
                password);
        }

        /// <summary>
        /// Example: mnemonic "ABC" becomes "SM03", "ABC" and seven spaces, 14 characters in all.
        /// </summary>
        internal static string LogOffRequest(string hostMnemonic)
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                ProtocolConstants.LogoffRequestFormat,
                hostMnemonic);
        }

        /// <summary>
        /// Gives 18 characters when the mnemonic fits in 10: the type, the padded mnemonic and a
        /// trailing "0000".
        /// </summary>
        internal static string PollRequest(string hostMnemonic)
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                ProtocolConstants.PollRequestFormat,
                hostMnemonic);
        }

        /// <summary>
        /// Same layout as PollRequest but with type SM08, which is also the type
        /// IsResponseMessageValid uses to route cargo reply errors.
        /// </summary>
        internal static string CargoResponse(string hostMnemonic)
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                ProtocolConstants.CargoResponseFormat,
                hostMnemonic);
        }

        /// <summary>
        /// Expects a non-null reply of exactly 34 characters: positions 0-15 hold the identifier,
        /// 16-19 the message type and 30-33 the response code, while 20-29 are not examined.
        /// </summary>
        internal static bool IsHandshakeMessageResponseValid(string message)
        {
            if (message.Length != 34)
            {
                // Every warning in this class starts with the local time from DateTime.Now, ahead
                // of whatever the logger adds itself.
                Logger.WarnFormat("{0} DormelioGateway: {1}", DateTime.Now, " HandshakeMessageResponse invalid");
                return false;
            }

            var messageId = message.Substring(0, 16);
            var messageType = message.Substring(16, 4);
            var responseCode = message.Substring(30, 4);

            if (messageId != ProtocolConstants.HandshakeMessageId)
            {
                Logger.WarnFormat("{0} DormelioGateway: {1}", DateTime.Now, " HandshakeMessageResponse invalid");
                return false;
            }

            if (messageType != ProtocolConstants.HandshakeMessageType)
            {
                Logger.WarnFormat(
                    "{0} DormelioGateway: {1}",
                    DateTime.Now,
                    " HandshakeMessageResponse invalid - Unexpected message type");
                return false;
            }

            // Codes 0001 to 0003 are logged with a reason; any other non-zero code falls through
            // to return false with no log entry.
            switch (responseCode)
            {
                case ProtocolConstants.HandshakeMessageResponseCodeOk:
                    return true;
                case "0001":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}",
                        DateTime.Now,
                        " HandshakeMessageResponse invalid - Invalid host mnemonic");
                    break;
                case "0002":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}",
                        DateTime.Now,
                        " HandshakeMessageResponse invalid - IP Address or host not configured");
                    break;
                case "0003":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}",
                        DateTime.Now,
                        " HandshakeMessageResponse invalid - Calling IP does not match handshake request");
                    break;
            }

            return false;
        }

        /// <summary>
        /// Only a reply that parses and carries the two-character code "00" returns true; any other
        /// reply is logged and yields false.
        /// </summary>
        internal static bool IsResponseMessageValid(string message)
        {
            var parsedResponse = ResponseMessage.Parse(message);
            var isValid = true;

            // A null from Parse is treated as an unexpected reply and the raw text is logged.
            if (parsedResponse == null)
            {
                LogUnExpectedResponse(message);
                return false;
            }

            if (parsedResponse.ResponseCode != ProtocolConstants.ResponseCodeOk)
            {
                // The message type only chooses which logger describes the failure; every branch
                // still ends with isValid set to false.
                switch (parsedResponse.MessageType)
                {
                    case ProtocolConstants.LogOnMessageType:
                        LogLogOnResponse(parsedResponse);
                        break;
                    case ProtocolConstants.LogOffMessageType:
                        LogLogOffResponse(parsedResponse);
                        break;
                    case ProtocolConstants.PasswordChangeMessageType:
                        LogPasswordChangeResponse(parsedResponse);
                        break;
                    case ProtocolConstants.CargoResponseeMessageType:
                        LogCargoResponse(parsedResponse);
                        break;
                    default:
                        LogUnknownResponseError(parsedResponse);
                        break;
                }

                isValid = false;
            }

            return isValid;
        }

        #endregion

        /// <summary>
        /// Logs the message type rather than the code, because no code table exists for an
        /// unrecognised type.
        /// </summary>
        private static void LogUnknownResponseError(ResponseMessage response)
        {
            Logger.WarnFormat(
                "{0} DormelioGateway: Unknown message response received '{1}' ",
                DateTime.Now,
                response.MessageType);
        }

        /// <summary>
        /// The raw reply is written as a separate debug entry after the warning.
        /// </summary>
        private static void LogUnExpectedResponse(string message)
        {
            Logger.WarnFormat("{0} DormelioGateway: {1}", DateTime.Now, " Unexpected response received: ");
            Logger.DebugFormat("          {0}", message);
        }

        /// <summary>
        /// Maps log-on codes 01 to 06 to readable reasons and logs any other code with its raw
        /// value; the loggers below follow the same pattern with their own tables.
        /// </summary>
        private static void LogLogOnResponse(ResponseMessage response)
        {
            switch (response.ResponseCode)
            {
                case "01":
                    Logger.WarnFormat("{0} DormelioGateway: {1}", DateTime.Now, " LogOnResponse: Host Identitiy Invalid [01]");
                    break;
                case "02":
                    Logger.WarnFormat("{0} DormelioGateway: {1}", DateTime.Now, " LogOnResponse: Host Barred [02]");
                    break;
                case "03":
                    Logger.WarnFormat("{0} DormelioGateway: {1}", DateTime.Now, " LogOnResponse: Invalid Password [03]");
                    break;
                case "04":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}", DateTime.Now, " LogOnResponse: Password Expired [04]");
                    break;
                case "05":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}",
                        DateTime.Now,
                        " LogOnResponse: Exceeded Max Circuits per Host [05]");
                    break;
                case "06":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}", DateTime.Now, " LogOnResponse: Circuits Alread Logged On [06]");
                    break;
                default:
                    Logger.WarnFormat(
                        "{0} DormelioGateway: LogOnResponse: Unkown Response [{1}]", DateTime.Now, response.ResponseCode);
                    break;
            }
        }

        /// <summary>
        /// Log-off replies have two known codes, 01 and 02.
        /// </summary>
        private static void LogLogOffResponse(ResponseMessage response)
        {
            switch (response.ResponseCode)
            {
                case "01":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}",
                        DateTime.Now,
                        " LogOffResponse invalid: Host Identitiy Not Logged On [0]");
                    break;
                case "02":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}", DateTime.Now, " LogOffResponse invalid: No Session On Ciruit [02]");
                    break;
                default:
                    Logger.WarnFormat(
                        "{0} DormelioGateway: LogOffResponse: Unkown Response [{1}]", DateTime.Now, response.ResponseCode);
                    break;
            }
        }

        /// <summary>
        /// Password change replies have nine known codes, 01 to 09.
        /// </summary>
        private static void LogPasswordChangeResponse(ResponseMessage response)
        {
            switch (response.ResponseCode)
            {
                case "01":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}", DateTime.Now, " PasswordChangeResponse: Host Identitiy Invalid [01]");
                    break;
                case "02":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}", DateTime.Now, " PasswordChangeResponse: Host Barred [02]");
                    break;
                case "03":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}", DateTime.Now, " PasswordChangeResponse: Invalid Password [03]");
                    break;
                case "04":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}",
                        DateTime.Now,
                        " PasswordChangeResponse: Password Same As Existing Password [04]");
                    break;
                case "05":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}",
                        DateTime.Now,
                        " PasswordChangeResponse: Password Too Long [05]");
                    break;
                case "06":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}",
                        DateTime.Now,
                        " PasswordChangeResponse: Host Does Not Use Password [06]");
                    break;
                case "07":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}",
                        DateTime.Now,
                        " PasswordChangeResponse: Host Differs From HandshakeRequest [07]");
                    break;
                case "08":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}",
                        DateTime.Now,
                        " PasswordChangeResponse: Password Same As Previous Password [08]");
                    break;
                case "09":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}",
                        DateTime.Now,
                        " PasswordChangeResponse: Password Contains Illegal Characters [09]");
                    break;
                default:
                    Logger.WarnFormat(
                        "{0} DormelioGateway: PasswordChangeResponse: Unkown Response [{1}]",
                        DateTime.Now,
                        response.ResponseCode);
                    break;
            }
        }

        /// <summary>
        /// Cargo replies have two known codes, 01 and 02; other values are logged raw.
        /// </summary>
        private static void LogCargoResponse(ResponseMessage response)
        {
            switch (response.ResponseCode)
            {
                case "01":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}", DateTime.Now, " CargoResponse: Message Undeliverable [01]");
                    break;
                case "02":
                    Logger.WarnFormat(
                        "{0} DormelioGateway: {1}",
                        DateTime.Now,
                        " CargoResponse: Message Could Not Be Accepted At This Time [02]");
                    break;
                default:
                    Logger.WarnFormat(
                        "{0} DormelioGateway: CargoResponse: Unkown Response [{1}]", DateTime.Now, response.ResponseCode);
                    break;
            }
        }
    }
}
