// Written for the build: what DepManager resolves and publishes when goods arrive in a DEP (010's export module registers the
// dialog's presenter and subscribes to the event); no file of the commit declares them.
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DepTask
{
    /// <summary>The dialog in which the user picks the badge (location) at which the goods arrived.</summary>
    public interface IDepArrivalLocationDialogPresenter : IModalDialogPresenter
    {
        void SetupPresenter(IList<Badge> badges, IMessageBoxService messageBoxService);
    }
}

namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    /// <summary>Published when the user cancels flagging a declaration's DEP task as arrived.</summary>
    public class CancelledDepArrivalEvent : CompositeEvent<JobTaskStatus>
    {
    }
}
