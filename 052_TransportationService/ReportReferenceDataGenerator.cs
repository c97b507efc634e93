/*
 * Combines user details from UserReportInfo and report details from ReportInfo into one
 * IReportReferenceData entity made by the injected domain entities provider. Each call builds a
 * fresh entity and copies eight values straight across with no checks, so both arguments must be
 * non-null.
 */
using System.Reflection;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.TransportationService
{
	internal class ReportReferenceDataGenerator
	{
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		
		private static readonly ILoggingService Logger = 
			new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		public ReportReferenceDataGenerator(IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}

		public IReportReferenceData BuildReferenceData(UserReportInfo userInfo, ReportInfo reportInfo)
		{
			// The entity comes from the provider rather than a constructor, so its concrete type
			// is whatever the provider supplies.
			var referenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
			referenceData.Author = userInfo.UserName;
			referenceData.UserRole = userInfo.UserRole;
			referenceData.PrintClientName = userInfo.PrintClientName;
			referenceData.ReportDataSource = reportInfo.DataSource;
			referenceData.ReportName = reportInfo.ReportName;
			referenceData.SuppressPrint = reportInfo.SuppressPrint;
			referenceData.SiteId = userInfo.SiteId;
			referenceData.UserId = userInfo.UserId;

			return referenceData;
		} 
	}
}
