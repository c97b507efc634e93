/*
 * Builds a Unity container, initialises CdsModule in it and checks which concrete types the module
 * mapped three interfaces to. Interface parameters of the module's and its controller's
 * constructors that are not yet registered are each filled by the Fake helper, which gets one
 * shared call list. The services the module takes from elsewhere are registered the same way. The
 * assertions read the container's registration list instead of resolving, so the mapped types are
 * never constructed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using CYRETIX.Sequoia.Client.Customs.CDS;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationReport;
using CYRETIX.Sequoia.Client.Customs.CDS.GoodsLocationEditor;
using CYRETIX.Sequoia.Client.Infrastructure.LookupManagement;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Interface.CdsDeclaration.CombinedCountryGroupLookup;
using CYRETIX.Sequoia.Client.Interface.CdsDeclarationReport;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Xunit;
using static Backend.Tests.CallRecorder;

namespace Backend.Tests.ClientCustomsCds
{
    [Collection("Windows Forms")]
    public class CdsModuleTests
    {
        // The client loads the CDS module from its catalog and initialises it: the module registers its views and services,
        // among them the goods location list, the declaration report the find page asks for and the combined country look-up
        [Fact]
        public void ModuleRegistersItsViewsAndServices()
        {
            var calls = new List<IMethodCallMessage>();
            var container = new UnityContainer();
            // These two are registered before the parameter loop, so its IsRegistered filter skips
            // them and the module gets a real event aggregator and command factory.
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            // The controller type is found by its full name; if the name matches nothing, GetType
            // returns null and the GetConstructors call throws.
            foreach (var type in new[] { typeof(CdsModule), typeof(CdsModule).Assembly.GetType("CYRETIX.Sequoia.Client.Customs.CDS.CdsModuleController") })
            {
                // Single() needs exactly one public constructor. Where is evaluated lazily, so a
                // type registered earlier in the loop is skipped. A parameter type shared by the
                // module and the controller therefore gets one instance. Class-typed parameters
                // are left for Unity to build.
                foreach (var parameter in type.GetConstructors().Single().GetParameters().Where(x => x.ParameterType.IsInterface && !container.IsRegistered(x.ParameterType)))
                {
                    container.RegisterInstance(parameter.ParameterType, Fake(parameter.ParameterType, calls));
                }
            }

            // what the client's core module registers before this one
            foreach (var type in new[] { typeof(ICredentialService), typeof(CYRETIX.Sequoia.Client.Infrastructure.Lookup.IGridLookupInformationFactory), typeof(CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController.IExpandableListFactory) })
            {
                // These registrations have no IsRegistered check, so they replace any instance the
                // constructor loop gave for the same type.
                container.RegisterInstance(type, Fake(type, calls));
            }
            container.RegisterInstance(typeof(CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider), Fake(typeof(CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider), calls));
            var templateRules = typeof(CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CdsTemplate.CdsDeclarationTemplateRuleProvider);
            // Registered under the template rule provider's assembly-qualified name, so only a
            // resolve by that name finds it. No default registration is made for this interface.
            container.RegisterInstance(typeof(CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.IOnDemandValidationRuleProvider), templateRules.AssemblyQualifiedName,
                Fake(typeof(CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.IOnDemandValidationRuleProvider), calls));

            // Resolve builds the module from the registrations above; Initialize then makes the
            // registrations asserted below.
            container.Resolve<CdsModule>().Initialize();

            Assert.Equal(typeof(CdsDeclarationReportProvider), MappedTo<IProvideCdsDeclarationReport>(container));
            Assert.Equal(typeof(CdsGoodsLocationListPresenter), MappedTo<IStaticDataListPresenter<ICdsGoodsLocation>>(container));
            Assert.Equal(typeof(CombinedCountryGroupCountryIsoCodeLookupDialogPresenter), MappedTo<ICombinedCountryGroupCountryIsoCodeLookupDialogPresenter>(container));
        }

        private static Type MappedTo<T>(IUnityContainer container)
        {
            // Name == null selects the default registration; Single throws if there is none or
            // more than one. MappedToType gives the concrete type of a RegisterType mapping, for
            // example CdsDeclarationReportProvider for IProvideCdsDeclarationReport.
            return container.Registrations.Single(x => x.RegisteredType == typeof(T) && x.Name == null).MappedToType;
        }
    }
}
