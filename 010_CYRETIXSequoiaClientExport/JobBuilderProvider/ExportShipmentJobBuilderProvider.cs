/*
 * Chooses which job builders to offer for a given object. A Shipment of air, ocean or road export
 * type gets the single builder registered in the Unity container under the matching name. Any
 * other object, including other shipment types and non-shipment objects, gets every builder that
 * ResolveAll returns. Both methods are iterators, so nothing is resolved until the result is
 * enumerated.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Export.JobBuilderProvider
{
    public class ExportShipmentJobBuilderProvider : IJobBuilderProvider
    {
        #region Constructors

        public ExportShipmentJobBuilderProvider(IUnityContainer unityContainer)
        {
            // The container is stored once here, and because the property's setter is private, it
            // does not change after construction.
            UnityContainer = unityContainer;
        }

        #endregion

        #region Methods

        public IEnumerable<IJobBuilder> GetBuilders(object objectToCreateJobFrom)
        {
            // A null argument fails the is test and falls through to the else branch, which
            // returns all builders.
            if (objectToCreateJobFrom is Shipment)
            {
                foreach (IJobBuilder builder in GetJobBuildersForShipment(objectToCreateJobFrom as Shipment))
                    yield return builder;
            }
            else
            {
                // No objects setting, just return all job builders
                foreach (IJobBuilder builder in UnityContainer.ResolveAll<IJobBuilder>())
                    yield return builder;
            }
        }

        private IEnumerable<IJobBuilder> GetJobBuildersForShipment(Shipment shipment)
        {
            // Each shipment type is looked up through the shipment's own PersistenceManager and
            // compared with ==. A named Resolve for a name that has no registration makes Unity
            // throw, and because execution is deferred, that exception appears while the result is
            // being enumerated, not when GetBuilders is called.
            if (shipment.ShipmentType == ShipmentTypeDataRow.AirExport(shipment.PersistenceManager))
            {
                // Air Export Shipment
                yield return UnityContainer.Resolve<IJobBuilder>("builder://export/air");
            }
            else if (shipment.ShipmentType == ShipmentTypeDataRow.OceanExport(shipment.PersistenceManager))
            {
                // Ocean Export Shipment
                yield return UnityContainer.Resolve<IJobBuilder>("builder://export/ocean");
            }
            else if (shipment.ShipmentType == ShipmentTypeDataRow.RoadExport(shipment.PersistenceManager))
            {
                // Road Export Shipment
                yield return UnityContainer.Resolve<IJobBuilder>("builder://export/road");
            }
            else
            {
                // Other shipment type, just return all job builders
                foreach (IJobBuilder builder in UnityContainer.ResolveAll<IJobBuilder>())
                    yield return builder;
            }
        }

        #endregion

        #region Properties

        protected IUnityContainer UnityContainer { get; private set; }

        #endregion
    }
}
