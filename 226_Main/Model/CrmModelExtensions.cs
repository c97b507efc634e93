/*
 * Converts CRM email reports and document certificate authorisation additional references between
 * the data provider's shapes and domain entities. Domain entities are created by
 * IDomainEntitiesProvider, keyed by the data row's id. The data shapes are the internal
 * CrmEmailReportData and ReportTypeData classes below. Email reports convert both ways, associated
 * report types included, while the certificate reference converts only to domain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CrmService.Model
{
    // written for the build: the data/domain conversions that the CRM service's email report and document certificate
    // operations call, after CdsDeclarationItemFavouriteDataExtensions and the data classes beside them

    public static class CrmEmailReportDataExtensions
    {
        public static ICrmEmailReport ToDomain(this ICrmEmailReportData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICrmEmailReport>(data.CrmEmailReportId);
            domain.EmailTo = data.EmailTo;
            domain.CarbonCopy = data.CarbonCopy;
            domain.BlindCarbonCopy = data.BlindCarbonCopy;
            domain.Subject = data.Subject;
            // A null AssociatedReports becomes an empty list, so the domain report always holds a
            // list. Each report type is keyed by its ReportTypeId and gets its code, name and
            // display name.
            domain.AssociatedReports = (data.AssociatedReports ?? new List<IReportTypeData>()).Select(x =>
            {
                var reportType = domainEntitiesProvider.CreateSequoiaEntity<IReportType>(x.ReportTypeId);
                reportType.Code = x.Code;
                reportType.Name = x.Name;
                reportType.DisplayName = x.DisplayName;
                return reportType;
            }).ToList();
            return domain;
        }

        public static ICrmEmailReportData ToData(this ICrmEmailReport domain)
        {
            return new CrmEmailReportData
            {
                CrmEmailReportId = domain.Id == Guid.Empty ? GuidComb.NewComb() : domain.Id,
                EmailTo = domain.EmailTo,
                CarbonCopy = domain.CarbonCopy,
                BlindCarbonCopy = domain.BlindCarbonCopy,
                Subject = domain.Subject,
                AssociatedReports = (domain.AssociatedReports ?? new List<IReportType>())
                    .Select(x => (IReportTypeData)new ReportTypeData { ReportTypeId = x.Id, Code = x.Code, Name = x.Name, DisplayName = x.DisplayName })
                    .ToList()
            };
        }
    }

    public static class CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDataExtensions
    {
        public static ICrmCdsDocumentCertificateAuthorisationAdditionalReference ToDomain(
            this ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var reference = domainEntitiesProvider.CreateSequoiaEntity<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>(
                data.CdsDocumentCertificateAuthorisationAdditionalReferenceId);
            // InjectFrom copies only the properties that match by name and type. Account is set
            // afterwards as an entity identifier built from the data's AccountId.
            reference.InjectFrom(data);
            reference.Account = domainEntitiesProvider.MakeEntityIdentifier<IAccount>(data.AccountId);
            return reference;
        }
    }

    /// <summary>
    /// A plain property holder behind ICrmEmailReportData, filled by ToData.
    /// </summary>
    internal class CrmEmailReportData : ICrmEmailReportData
    {
        public Guid CrmEmailReportId { get; set; }
        public string EmailTo { get; set; }
        public string CarbonCopy { get; set; }
        public string BlindCarbonCopy { get; set; }
        public string Subject { get; set; }
        public IList<IReportTypeData> AssociatedReports { get; set; }
    }

    /// <summary>
    /// A plain property holder behind IReportTypeData, built by ToData for each associated report.
    /// </summary>
    internal class ReportTypeData : IReportTypeData
    {
        public Guid ReportTypeId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
    }
}
