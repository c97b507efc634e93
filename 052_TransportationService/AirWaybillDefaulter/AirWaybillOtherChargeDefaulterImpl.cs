/*
 * Fills the eight other-charge slots of an air waybill's charges with defaults read from the
 * transportation service. DefaultOtherCharges asks GetOtherChargeDefaults for the IATA
 * other-charge code maintenance rows flagged for the waybill type. It then copies the description,
 * code and due party of each row into the slots in order. Missing slots are created on demand, but
 * only when at least one default row exists, so a waybill with no defaults for its type is left
 * untouched.
 */
namespace CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Server.Client.TransportationService;

    /// <summary>
    /// Other charge defaulter impl class
    /// </summary>
    public class AirWaybillOtherChargeDefaulterImpl
    {
        /// <summary>
        /// Source of the IATA other-charge code maintenance rows, queried with a filter that
        /// depends on the waybill type.
        /// </summary>
        private readonly ITransportationServiceClient m_TransportationServiceClient;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public AirWaybillOtherChargeDefaulterImpl(ITransportationServiceClient transportationServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
         {
            m_TransportationServiceClient = transportationServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }
        public void DefaultOtherCharges(ICharges airWaybillCharges, AirWaybillType airWaybillType)
        {
            var otherChargeDefaults = GetOtherChargeDefaults(airWaybillType);
            if (!otherChargeDefaults.Any())
            {
                return;
            }

            // Each null slot gets a new entity that is stored back on the charges object before it
            // goes into the array, so writes through the array reach the waybill. For example, if
            // OtherCharge3 is null, a new entity is assigned to OtherCharge3 and also becomes
            // otherCharges[2].
            var otherCharges = new[]
                                   {
                                       airWaybillCharges.OtherCharge1 ?? (airWaybillCharges.OtherCharge1 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>()),
                                       airWaybillCharges.OtherCharge2 ?? (airWaybillCharges.OtherCharge2 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>()),
                                       airWaybillCharges.OtherCharge3 ?? (airWaybillCharges.OtherCharge3 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>()),
                                       airWaybillCharges.OtherCharge4 ?? (airWaybillCharges.OtherCharge4 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>()),
                                       airWaybillCharges.OtherCharge5 ?? (airWaybillCharges.OtherCharge5 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>()),
                                       airWaybillCharges.OtherCharge6 ?? (airWaybillCharges.OtherCharge6 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>()),
                                       airWaybillCharges.OtherCharge7 ?? (airWaybillCharges.OtherCharge7 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>()),
                                       airWaybillCharges.OtherCharge8 ?? (airWaybillCharges.OtherCharge8 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>())
                                   };

            // Default row i fills slot i+1 in the order the service returned them. Slots beyond
            // the number of rows keep whatever they already held.
            for (int index = 0; index < otherChargeDefaults.Count; index++)
            {
                // There are only eight slots. With 10 default rows, rows 0 to 7 are copied and the
                // loop stops at index 8, so the last two rows are dropped.
                if (index >= 8)
                {
                    break;
                }

                otherCharges[index].Description = otherChargeDefaults[index].Description;
                otherCharges[index].Iata = otherChargeDefaults[index].Code;
                // A null MasterDue leaves Due unchanged. 'c' or 'C' gives CARRIER and 'a' or 'A'
                // gives AGENT; any other character also leaves Due as it was.
                if (otherChargeDefaults[index].MasterDue != null)
                {
                    if (char.ToUpperInvariant(otherChargeDefaults[index].MasterDue.Value).Equals('C'))
                    {
                        otherCharges[index].Due = "CARRIER";
                    }
                    else if (char.ToUpperInvariant(otherChargeDefaults[index].MasterDue.Value).Equals('A'))
                    {
                        otherCharges[index].Due = "AGENT";
                    }
                }
            }
        }

        /// <summary>
        /// Master waybills read rows whose DefaultOnMaster flag is 1, and House waybills rows whose
        /// DefaultOnHouse flag is 1. Any other type, such as MasterHouse, gets an empty list, which
        /// makes DefaultOtherCharges return without changes.
        /// </summary>
        private IList<IIataOtherChargeCodeMaintenance> GetOtherChargeDefaults(AirWaybillType airWaybillType)
        {
            IList<IIataOtherChargeCodeMaintenance> otherChargeDefaults;
            if (airWaybillType == AirWaybillType.Master)
            {
                otherChargeDefaults = m_TransportationServiceClient.GetIataOtherChargeCodeMaintenance(
                    (ISequoiaQuery)new SequoiaQuery("WHERE DefaultOnMaster = 1"));
            }
            else if (airWaybillType == AirWaybillType.House)
            {
                otherChargeDefaults = m_TransportationServiceClient.GetIataOtherChargeCodeMaintenance(
                    (ISequoiaQuery)new SequoiaQuery("WHERE DefaultOnHouse = 1"));
            }
            else
            {
                otherChargeDefaults = new List<IIataOtherChargeCodeMaintenance>();
            }

            return otherChargeDefaults;
        }
    }
}
