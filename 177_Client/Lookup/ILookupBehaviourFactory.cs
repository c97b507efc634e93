/*
 * Declares a keyed registry of lookup behaviours for one view object type. It has separate
 * Register and Resolve pairs for ordinary behaviours and for grid behaviours, and a behaviour type
 * registered under a string key is resolved by that same key.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Lookup
{
    using System.ComponentModel;

    public interface ILookupBehaviourFactory<TViewObject> where TViewObject : INotifyPropertyChanged
    {
        ILookupBehaviour<TViewObject> Resolve(string key);

        void Register<TLookupBehaviour>(string key) where TLookupBehaviour : ILookupBehaviour<TViewObject>;

        IGridLookupBehaviour<TViewObject> ResolveGrid(string key);

        void RegisterGrid<TGridLookupBehaviour>(string key) where TGridLookupBehaviour : IGridLookupBehaviour<TViewObject>;
    }
}
