/*
 * Fills the ExceptionDetails rows of the entry exception report from the response's error message,
 * with one row per line of text.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.EntryExceptionReport
{
	#region References

	using System.Collections.Generic;
	using CYRETIX.Common;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.Reporting.Common;

	#endregion

	public class ErrorMessageTags : TagSetter<EntryExceptionReportTags>
	{
		public ErrorMessageTags(EntryExceptionReportTags tags, DeclarationTextReportBase reportBase, SadAcceptanceResponse repsonseData) : base(tags, reportBase, repsonseData) { }

		public override void SetTags()
		{
			// A null or empty message still yields one blank row, so the section is never empty,
			// and the missing field is logged through the report base.
			if(string.IsNullOrEmpty(ResponseData.ErrorMessage))
			{
				SetErrorMsgPlaceholder();
				return;
			}
			SetErrorMsgTags();
		}

		private void SetErrorMsgPlaceholder()
		{
			// Seventy spaces, the same width the message is split to below, so the placeholder row
			// is as wide as a full line.
			var messageDict = new Dictionary<string, object> { { "ErrorMsg", new string(' ', 70) } };
			TagsDictionary.ExceptionDetails.Add(messageDict);
			ReportBase.LogErrorMessage(EntityPropertyDescriptors.SadAcceptanceResponse.ErrorMessage.Name);
		}

		private void SetErrorMsgTags()
		{
			// Rows are appended in the order SplitMessageText returns the lines, each under the
			// key ErrorMsg.
			foreach(var line in Utilities.SplitMessageText(ResponseData.ErrorMessage, 70))
			{
				var messageDict = new Dictionary<string, object> { { "ErrorMsg", line } };
				TagsDictionary.ExceptionDetails.Add(messageDict);
			}
		}
	}
}
