/*
 * Registers every concrete on-demand rule provider for the chosen side, client or server, in a
 * Unity container, then hands that container to the shared ValidationRuleRunner. Registration
 * comes first, so it is complete when the runner receives the container. With None, nothing is
 * registered, but the container is still passed on.
 */
using System.Linq;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    public class ValidationInitialiser
    {
        public ValidationInitialiser(IUnityContainer unityContainer, ValidationRegistrationType validationRegistrationType = ValidationRegistrationType.None)
		{
            RegisterOnDemandRuleProviders(unityContainer, validationRegistrationType);
            ValidationRuleRunner.Instance.SetContainer(unityContainer);
		}

        private void RegisterOnDemandRuleProviders(IUnityContainer unityContainer, ValidationRegistrationType validationRegistrationType)
        {
            if (validationRegistrationType == ValidationRegistrationType.None)
            {
                return;
            }

            var typeToRegister = (System.Type)null;

            if (validationRegistrationType == ValidationRegistrationType.Server)
            {
                typeToRegister = typeof(IOnDemandServerValidationRuleProvider);
            }

            if (validationRegistrationType == ValidationRegistrationType.Client)
            {
                typeToRegister = typeof(IOnDemandClientValidationRuleProvider);
            }


            //Find all the implementations for the desired interface
            if (typeToRegister == null)
            {
                return;
            }

            // Scans only the assembly that declares the chosen interface. GetInterfaces includes
            // inherited interfaces, and interfaces themselves are dropped because they count as
            // abstract.
            var applicableRuleProviderTypes = typeToRegister.Assembly.GetTypes().Where(x => x.GetInterfaces().Contains(typeToRegister) && !x.IsAbstract).ToList();

            foreach (var ruleProviderType in applicableRuleProviderTypes)
            {
                // Each provider is a named registration under the common interface, keyed by its
                // assembly-qualified name, so they coexist and ResolveAll can return them all.
                unityContainer.RegisterType(typeof(IOnDemandValidationRuleProvider), ruleProviderType, ruleProviderType.AssemblyQualifiedName);
            }
        }
    }
}
