/*
 * Builds a fixed-width text reply rejecting a DEP query: a header padded or cut to 67 characters,
 * a sender line with the local send time, a blank line, one reason line chosen by the failure
 * reason, and a closing page marker.
 */
#region

using System;
using System.Text;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
    internal class GenerateRequestFailureResponse
    {
        private enum PadDirection
        {
            Left = 0,
            Right = 1
        };

        internal String MakeResponse(String originalQuery, String depCode, RequestFailureReason reason)
        {
            var sb = new StringBuilder();
            // A long query is truncated so the header stays exactly 67 characters.
            sb.AppendLine(MakeStringOfExactLength(String.Format("DEP response for: {0}", originalQuery), 67,
                                                  PadDirection.Right));
            // Fixing the From field at 45 characters starts "sent:" at the same column for any
            // code.
            sb.Append(MakeStringOfExactLength(String.Concat("From: ", depCode), 45, PadDirection.Right) +
                      "sent: " + DateTime.Now.ToString("g"));
            sb.AppendLine();
            sb.AppendLine();
            switch (reason)
            {
                case RequestFailureReason.RequestInvalid:
                    sb.AppendLine("REQUEST REJECTED - INVALID DATA IN REQUEST                         ");
                    break;
                case RequestFailureReason.NoMatch:
                    sb.AppendLine("REQUEST REJECTED - NO MATCHING DEP CONSIGNMENT RECORDS FOUND       ");
                    break;
                // Any other reason value gets the system-failure text.
                default:
                    sb.AppendLine("REQUEST REJECTED - SYSTEM FAILURE. CONTACT DEP OPERATOR            ");
                    break;
            }
            sb.AppendLine("PAGE 01/END                                                        ");
            return sb.ToString();
        }

        /// <summary>
        /// Null or empty gives all spaces, longer input keeps its first length characters, shorter
        /// input is space-padded on the chosen side; "ab" at 4 with Right gives "ab  ".
        /// </summary>
        private static String MakeStringOfExactLength(String valueToCheck, int length, PadDirection padDirection)
        {
            if (String.IsNullOrEmpty(valueToCheck))
            {
                return new String(' ', length);
            }
            if (valueToCheck.Length == length)
            {
                return valueToCheck;
            }
            if (valueToCheck.Length > length)
            {
                return valueToCheck.Substring(0, length);
            }
            return padDirection == PadDirection.Left ? valueToCheck.PadLeft(length, ' ') : valueToCheck.PadRight(length, ' ');
        }
    }
}
