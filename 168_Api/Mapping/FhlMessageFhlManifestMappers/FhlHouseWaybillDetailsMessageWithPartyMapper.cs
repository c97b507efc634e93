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
    public class FhlHouseWaybillDetailsMessageWithPartyMapper : IFhlManifestFhlMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;

        public FhlHouseWaybillDetailsMessageWithPartyMapper(IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer unityContainer)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;
        }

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
            //Check if its of type IFhlHouseWaybillDetails - Messages WITH Parties

            //Constituents -: An array of structures

            //Firstly, let's check if fhlMessageDetails.Items is not null before continuing, and also if it has data or not
            #region RuleChecking

            if (fhlMessageDetails.Items == null || fhlMessageDetails.Items.Any() == false)
            {
                //Exit the operation. There is no Data in this Array of Structures to continue with
                return;
            }

            //Since this is an OR-XOR Relationship
            if (fhlMessageDetails.Items.First().GetType() != typeof(messageWithParty))
                return;

            #endregion

            #region MapFhlHouseWaybillDetails

            //Check if its of type IFhlHouseWaybillDetails - Messages WITH Parties

            //Constituents -: An array of structures (only the first one is mapped for messages with parties)

            //We will need to assign a LIST, because we'll be dealing with 1 to Many relationships
            fhlManifest.HouseWaybillDetailsData = new List<IFhlHouseWaybillDetails>();


            IFhlHouseWaybillDetails fhlHouseWaybillDetails = m_DomainEntitiesProvider.CreateSequoiaEntity<IFhlHouseWaybillDetails>();
            Logger.Debug(x => x.Message("Invoking IFhlHouseWaybillDetailsForMessageWithPartyMappers to map xml data to an FhlManifest object"));
            var current = (messageWithParty)fhlMessageDetails.Items.First();
            foreach (var mapper in m_UnityContainer.ResolveAll<IFhlHouseWaybillDetailsConstituentsMapper>())
            {
                mapper.MapFhlHouseWaybillDetails(fhlHouseWaybillDetails, new FhlHouseWaybillDetailsMessageObject
                {
                    houseWaybillSummaryDetails = current.houseWaybillSummary,
                    freeTextDescriptionOfGoods = current.freeTextDescriptionOfGoods,
                    harmonisedTariffScheduleInformation = current.harmonisedTariffScheduleInformation,
                    otherControlInformation = current.otherControlInformation,
                    shipper = current.shipper,
                    consignee = current.consignee
                });
            }

            fhlManifest.HouseWaybillDetailsData.Add(fhlHouseWaybillDetails);

            #endregion
        }
    }
}
