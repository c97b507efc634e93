/*
 * Supplies job builders for safety and security declaration job openers: given a
 * SafetyAndSecurityJobOpenerDetailsWrapper, it resolves named import builders from the Unity
 * container, and any other object gets none.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Infrastructure.CustomObjects.SafetyAndSecurity;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.JobBuilderProvider
{
    public class SafetyAndSecurityDeclarationJobBuilderProvider : IJobBuilderProvider
    {
        protected IUnityContainer UnityContainer { get; }

        public SafetyAndSecurityDeclarationJobBuilderProvider(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
        }

        public IEnumerable<IJobBuilder> GetBuilders(object objectToCreateJobFrom)
        {
            // Any other input, including null, yields an empty sequence.
            if (objectToCreateJobFrom is SafetyAndSecurityJobOpenerDetailsWrapper)
            {
                foreach (var builder in GetImportBuildersByMode())
                {
                    yield return builder;
                }
            }
        }

        /// <summary>
        /// Each builder is resolved only when the caller enumerates to it, in air, ocean, road
        /// order, so a missing container registration fails at that point.
        /// </summary>
        private IEnumerable<IJobBuilder> GetImportBuildersByMode()
        {
            yield return UnityContainer.Resolve<IJobBuilder>("builder://import/air");
            yield return UnityContainer.Resolve<IJobBuilder>("builder://import/ocean");
            yield return UnityContainer.Resolve<IJobBuilder>("builder://import/road");
        }
    }
}
