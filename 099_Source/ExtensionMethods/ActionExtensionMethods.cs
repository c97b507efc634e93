using System;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    /// <summary>
    /// Extension methods to make async code easier
    /// </summary>
    public static class ActionExtensionMethods
    {
        /// <summary>
        /// Begins a managed invoke.  This will wire up the delegates so you dont have to.
        /// This method/pattern used for fire and forget, but it does not trap exceptions.
        /// </summary>
        /// <typeparam name="T">The type of the action parameter</typeparam>
        /// <param name="action">The action you want to run async.</param>
        /// <param name="actionParameter">The action parameter the async method needs to work with an Action of type T</param>
        public static void BeginManagedInvoke<T>( this Action<T> action, T actionParameter )
        {
            action.BeginInvoke( actionParameter, action.EndInvoke, null );
        }
    }
}
