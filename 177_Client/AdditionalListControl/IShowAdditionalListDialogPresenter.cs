/*
 * Dialog presenter contract for a list of T. SetupPresenter takes the initial values and settings,
 * and must run before the presenter's commands or output are used.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl
{
    public interface IShowAdditionalListDialogPresenter<T> : IModalDialogPresenter, IShowAdditionalListDialogHostPresenter
        where T : class, new()
    {
        void SetupPresenter(IList<T> currentListValues, AdditionalListDialogArgs additionalListDialogArgs);
    }
}
