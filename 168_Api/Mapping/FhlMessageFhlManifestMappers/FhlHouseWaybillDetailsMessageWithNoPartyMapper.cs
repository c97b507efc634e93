using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain.Fhl;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Mapping.FhlMessageFhlManifestMappers
{
    public class FhlHouseWaybillDetailsMessageWithNoPartyMapper : IFhlManifestFhlMapper
    {

        #region Constructor & Properties

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Will be used to provide an aggregate of FHL Constituents to process and map the data
        /// </summary>
        private readonly IEnumerable<IFhlHouseWaybillDetailsConstituentsMapper> m_Mappers;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Provide a dependency to a Domain Entitites Provider, and the IUnityContainer to define a Unity Container capable
        /// of enabling operations to be resolved
        /// </summary>
        /// <param name="domainEntitiesProvider"></param>
        /// <param name="unityContainer"></param>
        public FhlHouseWaybillDetailsMessageWithNoPartyMapper(IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer unityContainer)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_Mappers = unityContainer.ResolveAll<IFhlHouseWaybillDetailsConstituentsMapper>();
        }

        #endregion

        /// <summary>
        /// Implements the map function.
        /// This is the interface's 'contract' - which should be implemented in all classes that implement IFhlMapper
        /// This method will be retrived by consuming IFhlMapper Interfaces.
        /// </summary>
        /// <param name="fhlManifest"> A manifest defined in the Common.Domain Project
        /// to be populated during data mapping operations.</param>
        /// <param name="fhlMessageDetails"> RAW FHL Message data defined in XML Structures.</param>
        public void MapFhlData(IFhlManifest fhlManifest, fhlMessage fhlMessageDetails)
        {
            //Check if its of type IFhlHouseWaybillDetails - Messages without Parties

            //Constituents -: An array of structures

            //Firstly, let's check if fhlMessageDetails.Items is not null before continuing, and also if it has data or not            
            if (fhlMessageDetails.Items == null || fhlMessageDetails.Items.Any() == false)
            {
                //Exit the operation. There is no Data in this Array of Structures to continue with
                return;
            }

            if (fhlMessageDetails.Items.Any(x => (x.GetType() != typeof(messageNoParty))))
                return;

            //We will need to assign a LIST, because we'll be dealing with 1 to Many relationships
            fhlManifest.HouseWaybillDetailsData = new List<IFhlHouseWaybillDetails>();

            foreach (var constituents in fhlMessageDetails.Items)
            {
                //Get a New IFhlHouseWaybillDetails Object to use here, and loop through
                //the Enumerator fhlMessageDetails.Items to map House Waybill Details

                IFhlHouseWaybillDetails fhlHouseWaybillDetails = m_DomainEntitiesProvider.CreateSequoiaEntity<IFhlHouseWaybillDetails>();

                //Invoke the FhlWaybillDetails Mappers
                Logger.Debug(x => x.Message("Invoking IFhlHouseWaybillDetailsForMessageWithNoPartyMappers to map xml data to an FhlManifest object"));
                var current = (messageNoParty)constituents;
                foreach (var m_Mapper in m_Mappers)
                {
                    m_Mapper.MapFhlHouseWaybillDetails(fhlHouseWaybillDetails, new FhlHouseWaybillDetailsMessageObject
                    {
                        houseWaybillSummaryDetails = current.houseWaybillSummary,
                        freeTextDescriptionOfGoods = current.freeTextDescriptionOfGoods,
                        harmonisedTariffScheduleInformation = current.harmonisedTariffScheduleInformation,
                        otherControlInformation = current.otherControlInformation
                    });
                }

                fhlManifest.HouseWaybillDetailsData.Add(fhlHouseWaybillDetails);
            }


        }
    }
}
