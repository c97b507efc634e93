/*
 * Returns every air waybill data defaulter registered in the Unity container, as a new list on
 * each call. Unity's ResolveAll returns named registrations, so a defaulter needs a name to be
 * included.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter
{
    public class AirWaybillDataDefaulterFactory : IAirWaybillDataDefaulterFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public AirWaybillDataDefaulterFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IList<IAirWaybillDataDefaulter> GetAirWaybillDataDefaulters()
        {
            return m_UnityContainer.ResolveAll<IAirWaybillDataDefaulter>().ToList();
        }
    }
}
