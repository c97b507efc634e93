/*
 * Runs a lookup dialog. It resolves a named content presenter from the Unity container, hands it
 * the extra parameters, initialises it and returns whatever its lookup yields.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    public class LookupDialogService : ILookupDialogService
    {
        protected IUnityContainer Container { get; private set; }

        public LookupDialogService(IUnityContainer container)
        {
            Container = container;
        }

        public object Lookup(string name, Dictionary<string, object> extraParameters)
        {
            // A null or empty name falls back to the default registration key, so callers can pass
            // nothing for the standard entity lookup.
            var resourceKeyName = string.IsNullOrEmpty(name) ? "lookupDialog://entityLookupDefault" : name;
            var contentPresenter = Container.Resolve<ILookupContentPresenter>(resourceKeyName);
            // The parameters are assigned before Initialize, so they are already set when
            // initialisation runs.
            contentPresenter.NamedParameters = extraParameters;
            contentPresenter.Initialize();

            return contentPresenter.DoLookup();
        }

        public TObject Lookup<TObject>(string name, Dictionary<string, object> extraParameters) where TObject : class
        {
            // The as cast returns null when the lookup result is null or is not a TObject.
            return Lookup(name, extraParameters) as TObject;
        }
    }
}
