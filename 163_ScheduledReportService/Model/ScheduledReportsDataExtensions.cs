using System;
using System.Reflection;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Model
{
    public static class ScheduledReportsDataExtensions
    {
        private static readonly ILoggingService Logger = new LoggerFactory()
            .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Domain Extensions

        public static ISavedSearchCriteria ToDomain(this ISavedSearchCriteriaData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity from the stored id, and the remaining fields are
            // copied onto it afterwards.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ISavedSearchCriteria>(data.SearchCriteriaId);
            result.SearchCriteriaQuery = data.SearchCriteriaQuery;
            result.Name = data.Name;
            result.QueryDefinitionKey = data.QueryDefinitionKey;
            result.UserId = data.UserId;
            return result;
        }

        public static IScheduledReportColumn ToDomain(this IScheduledReportColumnData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<IScheduledReportColumn>(data.ScheduledReportColumnId);
            result.Name = data.Name;
            result.Order = data.Order;
            return result;
        }

        public static IScheduledReport ToDomain(this IScheduledReportData data, IDomainEntitiesProvider domainEntitiesProvider, string scheduledReportType)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<IScheduledReport>(data.ScheduledReportId);
            result.Filename = data.Filename;
            result.EmailBody = data.EmailBody;
            result.DayOfMonth = data.DayOfMonth;
            result.EmailRecipients = data.EmailRecipients;
            result.EmailSubject = data.EmailSubject;
            // A null frequency becomes the enum default rather than staying null. A round trip
            // through ToData therefore stores 0 where null was.
            result.Frequency = SetFrequency(data.Frequency);
            result.StartDate = data.StartDate;
            result.ExpiryDate = data.ExpiryDate;
            result.CompressFile = data.CompressFile;
            result.SendAsEmail = data.SendAsEmail;
            result.OutputToFileSystem = data.OutputToFileSystem;
            // A null Guid yields a null identifier. ToData reverses this with ?.Id, so null
            // survives the round trip.
            result.SearchCriteriaUserIdentifier = MakeEntityIdentifier(data.SearchCriteriaUserId, domainEntitiesProvider);
            result.Id = data.ScheduledReportId;
            // The type comes from the scheduledReportType argument, and data.ScheduledReportType
            // is not read here.
            result.ScheduledReportType = scheduledReportType;
            result.SelectedColumns = data.SelectedColumns.Select(x => x.ToDomain(domainEntitiesProvider)).ToList();
            result.UserId = data.UserId;
            return result;
        }

        #endregion Domain Extensions

        #region Data Extensions

        public static IScheduledReportData ToData(this IScheduledReport scheduledReport)
        {
            var result = new ScheduledReportData
            {
                Filename = scheduledReport.Filename,
                EmailBody = scheduledReport.EmailBody,
                DayOfMonth = scheduledReport.DayOfMonth,
                EmailRecipients = scheduledReport.EmailRecipients,
                EmailSubject = scheduledReport.EmailSubject,
                StartDate = scheduledReport.StartDate,
                ExpiryDate = scheduledReport.ExpiryDate,
                Frequency = (int)scheduledReport.Frequency,
                SearchCriteriaUserId = scheduledReport.SearchCriteriaUserIdentifier?.Id,
                SelectedColumns = scheduledReport.SelectedColumns.Select(x => x.ToData()).ToList(),
                ScheduledReportType = scheduledReport.ScheduledReportType,
                ScheduledReportId = scheduledReport.Id,
                CompressFile = scheduledReport.CompressFile,
                SendAsEmail = scheduledReport.SendAsEmail,
                OutputToFileSystem = scheduledReport.OutputToFileSystem,
                UserId = scheduledReport.UserId,
            };
            return result;
        }

        public static IScheduledReportColumnData ToData(this IScheduledReportColumn scheduledReportColumn)
        {
            return new ScheduledReportColumnData
            {
                Name = scheduledReportColumn.Name,
                Order = scheduledReportColumn.Order,
                ScheduledReportColumnId = scheduledReportColumn.Id,
            };
        }

        #endregion Data Extensions

        #region Private Methods

        /// <summary>
        /// Null gives default(ReportFrequencyEnum), whose value is 0. Any other integer, say 2, is
        /// converted straight to the enum value 2.
        /// </summary>
        private static ReportFrequencyEnum SetFrequency(int? frequency)
        {
            if (!frequency.HasValue) return default(ReportFrequencyEnum);

            try
            {
                return (ReportFrequencyEnum)frequency;
            }
            catch (InvalidCastException e)
            {
                Logger.Error(x => x.Message("Unable to cast frequency {0} to day of week", frequency).Exception(e));
                throw;
            }
        }

        /// <summary>
        /// A present Guid is wrapped by the provider in an identifier typed to
        /// ISavedSearchCriteria, and a missing one gives null.
        /// </summary>
        private static IEntityIdentifier MakeEntityIdentifier(Guid? dataSearchCriteriaDefaultId, IDomainEntitiesProvider domainEntitiesProvider)
        {
            return dataSearchCriteriaDefaultId.HasValue ?
                domainEntitiesProvider.MakeEntityIdentifier<ISavedSearchCriteria>(dataSearchCriteriaDefaultId.Value)
                : null;
        }

        #endregion Private Methods
    }
}
