namespace CYRETIX.Sequoia.Client.TorroVik.JobBuilderProvider
{
    #region Using Directives

    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;

    using CYRETIX.Sequoia.BusinessObjectModel;

    using Microsoft.Practices.Unity;

    #endregion

    /// <summary>
    /// Provides job builders specific to agent inventory.
    /// </summary>
    public class DormelioInventoryJobBuilderProvider : IJobBuilderProvider
    {
        #region Properties

        /// <summary>
        /// Gets the unity container.
        /// </summary>
        /// <value>
        /// The unity container.
        /// </value>
        protected IUnityContainer UnityContainer { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DormelioInventoryJobBuilderProvider"/> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public DormelioInventoryJobBuilderProvider(IUnityContainer unityContainer)
        {
            this.UnityContainer = unityContainer;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the builders.
        /// </summary>
        /// <param name="objectToCreateJobFrom">The object to create job from.</param>
        /// <returns>
        /// A collection of job builders which are applicable for the object used to create job.
        /// </returns>
        public IEnumerable<IJobBuilder> GetBuilders(object objectToCreateJobFrom)
        {
            if (objectToCreateJobFrom is AgentInventory)
            {
                yield return this.UnityContainer.Resolve<IJobBuilder>("builder://import/air");
                yield return this.UnityContainer.Resolve<IJobBuilder>("builder://import/road");
            }
            else
            {
                foreach (var builder in this.UnityContainer.ResolveAll<IJobBuilder>())
                {
                    yield return builder;
                }
            }
        }

        #endregion
    }
}
