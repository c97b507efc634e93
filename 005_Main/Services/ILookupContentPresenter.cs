using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface ILookupContentPresenter : IModalDialogPresenter, IDisposable
    {
        Dictionary<string, object> NamedParameters { get; set; }

        void Initialize();

        /// <summary>
        /// Do the lookup.
        /// </summary>
        /// <returns>Null if the user cancels.</returns>
        object DoLookup();
    }
}
