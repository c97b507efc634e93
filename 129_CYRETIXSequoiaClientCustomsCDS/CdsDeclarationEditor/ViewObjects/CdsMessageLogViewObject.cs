/*
 * Holds a CDS message for a read-only log list. Action and Time are copied once in the
 * constructor, and a null message throws there.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    public class CdsMessageLogViewObject
    {
        public ICdsMessage Message { get;  }
        public string Action { get; }
        public DateTime Time { get; }
        public CdsMessageLogViewObject(ICdsMessage messageLog)
        {
            Message = messageLog;
            Action = messageLog.MessageAction;
            Time = messageLog.CreationDate;
        }
    }
}
