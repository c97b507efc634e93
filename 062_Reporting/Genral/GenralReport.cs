/*
 * Builds the tag set for a plain text message report: title, agent code and timestamp, sender and
 * recipient names, and the message body as a fixed block of lines. SetReportTags fills a fresh
 * GenralReportTags through four helpers and only then hands it to the text renderer.
 */
using System;
using System.Globalization;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.Genral
{
    [Serializable()]
    public class GenralReport : XtraTextReportBase<TextMessage>
    {
            #region Overrides of XtraTextReportBase<TextMessage>

            protected override void SetReportTags()
            {
                var reportTags = new GenralReportTags();
                SetReportTitleLine(reportTags);
                SetReportSender(reportTags);
                SetReportRecipient(reportTags);
                SetReportFreeText(reportTags);

                TextReportRenderer.Tags = reportTags;
            }

            #region Set Report Methods

            private void SetReportTitleLine(GenralReportTags reportTags)
            {
                // A message whose status equals the received status is treated as inbound and
                // takes the recipient's code; any other status is outbound and takes the sender's
                // code.
                var isMessageReceived = ReportBusinessObjectType.MessageStatus == TextMessageStatusDataRow.MessageReceived(PersistenceManager);
                reportTags.ReportDateTime = DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss", CultureInfo.InvariantCulture);
                if (isMessageReceived)
                {
                    reportTags.AgentCode  = ReportBusinessObjectType.Recipient.Code;
                    reportTags.ReportTitle = "INBOUND UNSOLICITED TEXT MESSAGE";
                    return;
                }

                reportTags.AgentCode = ReportBusinessObjectType.Sender.Code;
                reportTags.ReportTitle = "OUTBOUND UNSOLICITED TEXT MESSAGE";
            }

            private void SetReportSender(GenralReportTags reportTags)
            {
                reportTags.SenderName = ReportBusinessObjectType.Sender.UserName;
            }

            private void SetReportRecipient(GenralReportTags reportTags)
            {
                reportTags.RecipientName = ReportBusinessObjectType.Recipient.UserName;
            }

            private void SetReportFreeText(GenralReportTags reportTags)
            {
                // The message is split by Utilities.SplitMessageText with 86 as its second
                // argument, and each piece becomes one free-text line.
                var splitText = Utilities.SplitMessageText(ReportBusinessObjectType.Message, 86);

                // Pads the body to 59 lines: 10 text lines add 49 blank lines, while with 59 or
                // more the count is zero or negative and the loop adds none.
                var remainingspaces = 59 - splitText.Length;

                foreach (var s in splitText)
                {
                    reportTags.AddFreeTextLine(s);
                }
                for (var i = 0; i < remainingspaces; i++)
                {
                    reportTags.AddFreeTextLine(" ");
                }
            }
            #endregion

            #endregion
    }
}
