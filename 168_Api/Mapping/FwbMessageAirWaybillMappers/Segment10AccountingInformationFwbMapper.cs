using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    using System.Reflection;

    /// <summary>
    /// Class used to map fwb data from the Segment10AccountingInformation
    /// </summary>
    public class Segment10AccountingInformationFwbMapper : IAirWaybillHeaderFwbMapper
    {
        private const int AbsoluteMaximumNumberOfAccountingDetails = 6;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="domainEntitiesProvider"></param>
        /// <param name="xmlSerialization"></param>
        public Segment10AccountingInformationFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        /// <summary>
        /// The implementation that is used to map fwb data
        /// </summary>
        /// <param name="airWaybill"></param>
        /// <param name="fwbMessageDetails"></param>
        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            var accountingInformation = fwbMessageDetails.accountingInformation;

            if (accountingInformation == null || !accountingInformation.Any())
            {
                Logger.Debug(x => x.Message("No accountingInformation data available to map from"));
                return;
            }
            Logger.Debug(x => x.Message("Mapping Fwb data from Segment10 AccountingInformationFwbMapper " + string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(accountingInformation))));

            if (airWaybill.FwbData == null)
            {
                airWaybill.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }
            if (airWaybill.FwbData.AccountingInformationFwbData == null)
            {
                airWaybill.FwbData.AccountingInformationFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbAccountingInformation>();
            }
            var awbAccountingInformation = airWaybill.FwbData.AccountingInformationFwbData;

            for (int index = 0; index < accountingInformation.Length; index++)
            {
                if (index == (AbsoluteMaximumNumberOfAccountingDetails))
                {
                    // if the information passed in exceeds MAX lines, then break above conditions set the .Net Code constant, MAX_NUMBER_OF_ACC_INFO to 6
                    break;
                }
                
                // In this case, we need to use reflection as the AWBAccountingInformation class allowed 6 "Code1" & "Information1" - "Code6" &  "Information6" properties
                awbAccountingInformation.GetType().GetProperty(string.Format("Code{0}", index + 1))?.SetValue(awbAccountingInformation, accountingInformation[index].accountingInformationIdentifier, null);
                awbAccountingInformation.GetType().GetProperty(string.Format("Information{0}", index + 1))?.SetValue(awbAccountingInformation, accountingInformation[index].accountingInformation, null);
            }

            Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment10 AccountingInformationFwbMapper"));
        }
    }
}
