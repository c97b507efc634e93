/*
 * Declares two serializable data holders: a batch of charge-line save arguments, and report
 * details made up of an id, associated ids, a name and a title.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    public class MultipleChargeLinesSavedEvent
    {
        /// <summary>
        /// There is no constructor, so this list and AssociatedIds stay null until assigned.
        /// </summary>
        public IList<ChargeLinesSavedEventArgs> ChargeLines { get; set; }
    }

    [Serializable]
    public class ReportInformation
    {
        public Guid Id { get; set; }
        public List<Guid> AssociatedIds { get; set; }
        public string ReportName { get; set; }
        public string ReportTitle { get; set; }
    }
}
