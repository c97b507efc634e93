namespace CYRETIX.Sequoia.Client.TorroVik.JobBuilderProvider
{
    #region Using Directives

    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;

    using CYRETIX.Sequoia.BusinessObjectModel;

    using Microsoft.Practices.Unity;

    #endregion

    /// <summary>
    /// Provides job builders specific to the various import shipment types.
    /// </summary>
    public class ImportShipmentJobBuilderProvider : IJobBuilderProvider
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportShipmentJobBuilderProvider"/> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public ImportShipmentJobBuilderProvider(IUnityContainer unityContainer)
        {
            this.UnityContainer = unityContainer;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the unity container.
        /// </summary>
        /// <value>
        /// The unity container.
        /// </value>
        protected IUnityContainer UnityContainer { get; private set; }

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
            if (objectToCreateJobFrom is Shipment)
            {
                foreach (var builder in this.GetJobBuildersForShipment(objectToCreateJobFrom as Shipment))
                {
                    yield return builder;
                }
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

        #region Private Methods

        private IEnumerable<IJobBuilder> GetJobBuildersForShipment(Shipment shipment)
        {
            if (shipment.ShipmentType == ShipmentTypeDataRow.OceanImport(shipment.PersistenceManager))
            {
                yield return this.UnityContainer.Resolve<IJobBuilder>("builder://import/ocean");
                yield break;
            }

            if (shipment.ShipmentType == ShipmentTypeDataRow.RoadImport(shipment.PersistenceManager))
            {
                yield return this.UnityContainer.Resolve<IJobBuilder>("builder://import/road");
                yield break;
            }
            
            foreach (IJobBuilder builder in this.UnityContainer.ResolveAll<IJobBuilder>())
            {
                yield return builder;
            }
        }

        #endregion
    }
}
