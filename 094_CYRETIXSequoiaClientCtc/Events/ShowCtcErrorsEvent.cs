/*
 * Declares the event for showing CTC errors. Its arguments carry the trader reference, a list of
 * error strings, the related message id, and the entity type as a CtcEntityTypeEnum.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.Ctc.Managers.Error;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class ShowCtcErrorsEvent : CompositeEvent<ShowCtcErrorsEventArgs>
    {
    }

    public class ShowCtcErrorsEventArgs
    {
        public string TraderReference { get; set; }

        public IList<string> Errors { get; set; }

        public Guid RelatedMessageId { get; set; }

        public CtcEntityTypeEnum EntityType { get; set; }
    }
}
