/*
 * Declares DeclarationDataProvider's private nested data-transfer classes, each implementing a
 * contract interface with plain auto-properties and no logic or validation. Because the classes
 * are private, code outside the provider can only see them through their interfaces.
 * CrmCpcDefaultData nests an IQuasalixSupervisingOfficeData, so an office record travels inside a
 * CPC default.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    using Omu.ValueInjecter;

    public partial class DeclarationDataProvider : IDeclarationDataProviderDevForce
    {
        #region DTOs

        private partial class CpcDetailData : ICpcDetailData
        {
            #region ICpcDetailData Members

            /// <summary>
            /// The lists are typed to interfaces, so any implementation can be stored, and they
            /// stay null until assigned.
            /// </summary>
            public IList<ICpcMeasureData> CpcMeasures { get; set; }

            public IList<ICpcAiStatementData> CpcAiStatements { get; set; }

            public IList<IExcludedMethodOfPaymentData> ExcludedMethodOfPayments { get; set; }

            #endregion
        }

        /// <summary>
        /// Only the correlation id and the tariff flag always hold a value; each of the four Guid
        /// links may be null.
        /// </summary>
        private class MeasurePreferenceCorrelationData : IMeasurePreferenceCorrelationData
        {
            #region IMeasurePreferenceCorrelationData Members

            public Guid MeasurePreferenceCorrelationId { get; set; }

            public Guid? CpcMeasureGroupId { get; set; }

            public Guid? CpcMeasureTypeId { get; set; }

            public Guid? TaxRateId { get; set; }

            public Guid? PreferenceCodeId { get; set; }

            public bool IsTariffMeasure { get; set; }

            #endregion
        }

        private class CrmCpcDefaultData : ICrmCpcDefaultData
        {
            public Guid CrmCpcDefaultId { get; set; }

            public Guid AccountId { get; set; }

            public string Cpc { get; set; }

            /// <summary>
            /// Typed as the interface, so any IQuasalixSupervisingOfficeData can be set here, and
            /// it is null until assigned.
            /// </summary>
            public IQuasalixSupervisingOfficeData QuasalixSupervisingOffice { get; set; }
        }

        /// <summary>
        /// The audit fields are nullable, so a record can exist without creation or modification
        /// details.
        /// </summary>
        private class QuasalixSupervisingOfficeData : IQuasalixSupervisingOfficeData
        {
            #region IQuasalixSupervisingOfficeData Members

            public Guid QuasalixSupervisingOfficeId { get; set; }

            public Guid? CountryId { get; set; }

            public string Name { get; set; }

            public string Street { get; set; }

            public string City { get; set; }

            public string PostCode { get; set; }

            public bool IsDefault { get; set; }

            public string SearchHash { get; set; }

            public Guid? CreatedBy { get; set; }

            public DateTime? CreatedOn { get; set; }

            public Guid? ModifiedBy { get; set; }

            public DateTime? ModifiedOn { get; set; }

            #endregion
        }

        #endregion
    }
}
