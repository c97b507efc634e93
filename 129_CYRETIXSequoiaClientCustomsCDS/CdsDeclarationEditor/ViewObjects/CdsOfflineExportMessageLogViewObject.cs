/*
 * Wraps an offline export message for a log view, taking its message type as the action and its
 * timestamp as the time when one is present.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// View object that encapsulates an <see cref="ICdsOfflineExportMessage" /> message.
	/// </summary>
	public class CdsOfflineExportMessageLogViewObject
	{
		public ICdsOfflineExportMessage Message { get; }
		public string Action { get; }
		public DateTime Time { get; }

		public CdsOfflineExportMessageLogViewObject(ICdsOfflineExportMessage messageLog)
		{
			this.Message = messageLog;
			this.Action = messageLog.MessageType;

			// Without a timestamp, Time keeps the default DateTime value.
			if (messageLog.MessageDateTime.HasValue)
			{
				this.Time = messageLog.MessageDateTime.Value;
			}
		}
	}
}
