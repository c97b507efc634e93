/*
 * Declares a lookup behaviour that is given its view object and exposes a command that runs the
 * lookup.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Lookup
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ILookupBehaviour<TViewObject> where TViewObject : INotifyPropertyChanged
    {
        void SetViewObject(TViewObject viewObject);

        ICommand LookupCommand { get; }
    }
}
