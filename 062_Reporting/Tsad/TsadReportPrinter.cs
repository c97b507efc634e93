/*
 * Prepares the Tsad report for one NCTS declaration. The summary passed in as the data source is
 * loaded into a full declaration through a new persistence manager, and header data is built from
 * it. Fallback details are added when the movement is flagged as fallback. The original data
 * source is then replaced by a one-element list, and a child report entry listing the items is
 * appended to the reference data. Fallback details come from the NCTS service client, which also
 * supplies a serial number for the profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.NctsService;

namespace CYRETIX.Sequoia.Reporting.Reports.Tsad
{
    [Serializable]
    public class TsadReportPrinter : XtraReportPrintingBase
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public override string LinkUri { get; set; }

        public TsadReportPrinter(IServiceClientFactory serviceClientFactory,
                               IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        protected override void GetReportDataSource()
        {
            var businessObjectSummary = ReferenceData.ReportDataSource as BusinessObjectSummary;
            Check.ObjectNotNull(businessObjectSummary, "businessObjectSummary");
            var nctsDeclaration = businessObjectSummary.GetBusinessObject(new PersistenceManagerFactory().CreatePersistenceManager()) as NctsDeclaration;
            Check.ValidBusinessObject<NctsDeclaration>(nctsDeclaration);
            
            // The header is built with the incoming reference number, before that value is
            // overwritten with the movement reference further down.
            var tsadReportObject = TsadReportObject.GetTsadHeaderInformation(nctsDeclaration, ReferenceData.ReferenceNumber);
            var fallback = false;

            // The flag is kept in a local variable so the child report object can carry it too.
            if (nctsDeclaration.NctsMovement.IsFallback)
            {
                MapFallbackDataToReportObject(nctsDeclaration.NctsDeclarationHeader.AssociatedProfileDescription, tsadReportObject);

                fallback = true;
            }
            
            // The report data source is supplied as a list.
            var retVal = new List<TsadReportObject> { tsadReportObject };

            ReferenceData.ReportDataSource = retVal;
            LinkUri = $@"\nctsdeclaration\tsad";
            
            // From here on the reference number is the movement reference, and the child entry
            // below copies that value.
            Key = nctsDeclaration.NctsMovementID;
            ReferenceData.ReferenceNumber = nctsDeclaration.MovementReference;

            // This child entry gets its own template and a single object whose items are sorted by
            // ItemNumber. It is appended to ChildReportReferenceData once built.
            var childReportReferenceData = new ReportReferenceData
            {
                ReportName = "TsadLoiReport",
                ReportDataSource = new List<TsadLoiReportObject>
                {
                    new TsadLoiReportObject
                    {
                        MovementReference = nctsDeclaration.MovementReference,
                        Items = tsadReportObject.Items.OrderBy(x => x.ItemNumber).ToList(),
                        IsFallback = fallback
                    }
                },
                ReferenceNumber = ReferenceData.ReferenceNumber,
                ChildTemplatePath = "CYRETIX.Sequoia.Reporting.Reports.Tsad.TsadLoiReport.repx"
            };

            ((ReportReferenceData)ReferenceData).ChildReportReferenceData.Add(childReportReferenceData);
        }

        /// <summary>
        /// A static logger for this class; GetCurrentMethod in a static initializer resolves
        /// DeclaringType to TsadReportPrinter.
        /// </summary>
        private readonly static ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
        private void MapFallbackDataToReportObject(string associatedProfileDescription, TsadReportObject tadReportObject)
        {
            try
            {
                var sequoiaServiceClient = m_ServiceClientFactory.GetServiceClient<INctsServiceClient>();
                var fallbackProfileInformation = sequoiaServiceClient.GetNctsFallbackForProfile(associatedProfileDescription);
                var profileIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<INctsProfileFallback>(fallbackProfileInformation.Id);

                // The serial is left-padded with zeros to eight characters, so 42 becomes
                // "00000042"; longer values are kept whole.
                var serial = sequoiaServiceClient.GetNextNctsFallbackSerialNumber(profileIdentifier).ToString().PadLeft(8, '0');

                tadReportObject.SetFallbackInformation(fallbackProfileInformation, serial);
            }
            catch (Exception ex)
            {
                // Any failure is logged with the profile description and rethrown with its
                // original stack trace, so report preparation stops instead of continuing without
                // fallback data.
                Logger.Error(x => x.Message(@"An unexpected error occured retrieving NCTS fallback details for Principal with the profile: [{0}]", associatedProfileDescription)
                                   .Exception(ex));
                throw;
            }
          
        }
    }
}
