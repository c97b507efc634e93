/*
 * Turns measure preference correlation records from the declaration data provider into DTOs and
 * fills each with four related lookup objects. The two public methods check the input code, fetch
 * records from the provider by preference code or by measure type code, and pass the list to one
 * shared builder. The builder copies matching properties with ValueInjecter. It then resolves the
 * measure group, measure type, tax rate and preference code ids through the lookup service, making
 * one query per id that is set. Both injected dependencies are set once in the constructor and
 * only read afterwards.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

using CpcMeasureGroupLookupDtoMapper = CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers.CpcMeasureGroupLookupDtoMapper;

using CpcMeasureTypeLookupDtoMapper = CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers.CpcMeasureTypeLookupDtoMapper;

using PreferenceCodeLookupDtoMapper = CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers.PreferenceCodeLookupDtoMapper;

using TaxRateLookupDtoMapper = CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers.TaxRateLookupDtoMapper;


#endregion

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
    internal class GetMeasurePreferenceCorrelationImpl
    {
        /// <summary>
        /// MethodBase.GetCurrentMethod() inside this static initializer has this class as its
        /// DeclaringType, so log entries are tagged with this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory()
            .GetLoggingService(MethodBase.GetCurrentMethod()
            .DeclaringType);

        #region Fields

        /// <summary>
        /// Used only by the four Get…Lookup helpers to turn a related id into a lookup entity.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Source of the raw correlation records for both public methods.
        /// </summary>
        private readonly IDeclarationDataProvider m_DataProvider;

        #endregion

        #region Constructor

        /// <summary>
        /// Stores both dependencies as given, with no checks, so a null only shows up when a method
        /// first uses it.
        /// </summary>
        public GetMeasurePreferenceCorrelationImpl(ISequoiaEntityLookupService lookupService, IDeclarationDataProvider dataProvider)
        {
            m_LookupService = lookupService;
            m_DataProvider = dataProvider;
        }
        #endregion

        /// <summary>
        /// Retrieves MeasurePreferenceCorrelation records that are associated the provided preference code.
        /// </summary>
        /// <param name="preferenceCode">The preference code for which MeasurePreferenceCorrelations are to be retrieved.</param>
        /// <returns>A collection of MeasurePreferenceCorrelation dtos</returns>
        public IEnumerable<MeasurePreferenceCorrelationDto> GetMeasurePreferenceCorrelation(string preferenceCode)
        {

            // Returned untouched on the early exit, so callers get an empty sequence rather than
            // null.
            IList<MeasurePreferenceCorrelationDto> measurePreferenceCorrelationDtoList = new List<MeasurePreferenceCorrelationDto>();
            IList<IMeasurePreferenceCorrelationData> measurePreferenceCorrelationDataList;

            // Both null and "" stop here without calling the provider, while a whitespace-only
            // code such as " " is still passed on.
            if (string.IsNullOrEmpty(preferenceCode))
            {
                Logger.Debug(x => x.Message("No Preference code passed in, returning an empty list"));
                return measurePreferenceCorrelationDtoList;
            }

            Logger.Debug(x => x.Message("Invoking IDeclarationDataProvider"));
            measurePreferenceCorrelationDataList = m_DataProvider.GetMeasurePreferenceCorrelation(preferenceCode);

            // Record order from the provider is kept in the returned DTO list.
            return this.BuildListOfMeasurePreferenceCorrelationDtos(measurePreferenceCorrelationDataList);

        }

        /// <summary>
        /// Retrieves MeasurePreferenceCorrelation records that are associated with the provided measure type code.
        /// </summary>
        /// <param name="measureTypeCode">The measure type code for which MeasurePreferenceCorrelations are to be retrieved.</param>
        /// <returns>A collection of MeasurePreferenceCorrelation dtos</returns>
        public IEnumerable<MeasurePreferenceCorrelationDto> GetMeasurePreferenceCorrelationByMeasureGroup(string measureTypeCode)
        {

            IList<MeasurePreferenceCorrelationDto> measurePreferenceCorrelationDtoList = new List<MeasurePreferenceCorrelationDto>();
            IList<IMeasurePreferenceCorrelationData> measurePreferenceCorrelationDataList;

            // Same guard as for preference codes: null or "" returns the empty list without a
            // provider call.
            if (string.IsNullOrEmpty(measureTypeCode))
            {
                Logger.Debug(x => x.Message("No Measure Type code passed in, returning an empty list"));
                return measurePreferenceCorrelationDtoList;
            }

            Logger.Debug(x => x.Message("Invoking IDeclarationDataProvider"));
            measurePreferenceCorrelationDataList = m_DataProvider.GetMeasurePreferenceCorrelationByMeasureGroup(measureTypeCode);

            return this.BuildListOfMeasurePreferenceCorrelationDtos(measurePreferenceCorrelationDataList);

        }

        /// <summary>
        /// Builds one DTO per data record, in input order. The list must not be null, because the
        /// foreach enumerates it directly.
        /// </summary>
        private IEnumerable<MeasurePreferenceCorrelationDto> BuildListOfMeasurePreferenceCorrelationDtos(IList<IMeasurePreferenceCorrelationData> measurePreferenceCorrelationDataList)
        {

            IList<MeasurePreferenceCorrelationDto> measurePreferenceCorrelationDtoList = new List<MeasurePreferenceCorrelationDto>();

            Logger.Debug(x => x.Message("Retrieved [{0}] results from data provider", measurePreferenceCorrelationDataList.Count));
            foreach (var dataObjectToMapFrom in measurePreferenceCorrelationDataList)
            {
                Logger.Debug(x => x.Message("Mapping MeasurePreferenceCorrelation record with ID [{0}]", dataObjectToMapFrom.MeasurePreferenceCorrelationId));

                var dtoObjectToMapTo = new MeasurePreferenceCorrelationDto();
                // Copies the properties whose names and types match from the data record. The
                // lookup-object properties are then assigned separately from the record's ids.
                dtoObjectToMapTo.InjectFrom(dataObjectToMapFrom);

                // Each of these four calls may run its own lookup query. For example, 10 records
                // with all four ids set cause 40 Lookup calls. An id with no value, or no matching
                // entity, leaves that property null.
                dtoObjectToMapTo.CpcMeasureGroup = this.GetCpcMeasureGroupLookup(dataObjectToMapFrom.CpcMeasureGroupId);
                dtoObjectToMapTo.CpcMeasureType = this.GetCpcMeasureTypeLookup(dataObjectToMapFrom.CpcMeasureTypeId);
                dtoObjectToMapTo.TaxRate = this.GetTaxRateLookup(dataObjectToMapFrom.TaxRateId);
                dtoObjectToMapTo.PreferenceCode = this.GetPreferenceCodeLookup(dataObjectToMapFrom.PreferenceCodeId);

                measurePreferenceCorrelationDtoList.Add(dtoObjectToMapTo);
            }

            return measurePreferenceCorrelationDtoList;


        }

        /// <summary>
        /// Shared pattern of the four helpers: a missing id returns null without querying.
        /// Otherwise the Guid is put into the query text "Id = '…'" in its default hyphenated
        /// format.
        /// </summary>
        private CpcMeasureGroupLookupDto GetCpcMeasureGroupLookup(Guid? cpcMeasureGroupId)
        {

            if (!cpcMeasureGroupId.HasValue)
            {
                return null;
            }

            // ToArray materialises the Lookup result once, so the Any check and the First call
            // below read the same array.
            var cpcMeasureGroupSequoiaEntitiesList = m_LookupService.Lookup(typeof(ICpcMeasureGroupLookup), new SequoiaQuery(string.Format("Id = '{0}'", cpcMeasureGroupId.Value))).ToArray();
            if (!cpcMeasureGroupSequoiaEntitiesList.Any())
            {
                return null;
            }

            // If several entities match, only the first is mapped. Cast throws if an element does
            // not implement ICpcMeasureGroupLookup.
            return CpcMeasureGroupLookupDtoMapper.ToDto(cpcMeasureGroupSequoiaEntitiesList.Cast<ICpcMeasureGroupLookup>().First());

        }

        /// <summary>
        /// Same pattern as the measure group helper, querying ICpcMeasureTypeLookup entities.
        /// </summary>
        private CpcMeasureTypeLookupDto GetCpcMeasureTypeLookup(Guid? cpcMeasureTypeId)
        {

            if (!cpcMeasureTypeId.HasValue)
            {
                return null;
            }

            var cpcMeasureTypeSequoiaEntitiesList = m_LookupService.Lookup(typeof(ICpcMeasureTypeLookup), new SequoiaQuery(string.Format("Id = '{0}'", cpcMeasureTypeId.Value))).ToArray();
            if (!cpcMeasureTypeSequoiaEntitiesList.Any())
            {
                return null;
            }

            return CpcMeasureTypeLookupDtoMapper.ToDto(cpcMeasureTypeSequoiaEntitiesList.Cast<ICpcMeasureTypeLookup>().First());

        }

        /// <summary>
        /// Same pattern, querying ITaxRateLookup entities for the record's tax rate id.
        /// </summary>
        private TaxRateLookupDto GetTaxRateLookup(Guid? taxRateId)
        {

            if (!taxRateId.HasValue)
            {
                return null;
            }

            var taxRateSequoiaEntitiesList = m_LookupService.Lookup(typeof(ITaxRateLookup), new SequoiaQuery(string.Format("Id = '{0}'", taxRateId.Value))).ToArray();
            if (!taxRateSequoiaEntitiesList.Any())
            {
                return null;
            }

            return TaxRateLookupDtoMapper.ToDto(taxRateSequoiaEntitiesList.Cast<ITaxRateLookup>().First());

        }

        /// <summary>
        /// Same pattern, querying IPreferenceCodeLookup entities.
        /// </summary>
        private PreferenceCodeLookupDto GetPreferenceCodeLookup(Guid? preferenceCodeId)
        {

            if (!preferenceCodeId.HasValue)
            {
                return null;
            }

            var preferenceCodeSequoiaEntitiesList = m_LookupService.Lookup(typeof(IPreferenceCodeLookup), new SequoiaQuery(string.Format("Id = '{0}'", preferenceCodeId.Value))).ToArray();
            if (!preferenceCodeSequoiaEntitiesList.Any())
            {
                return null;
            }

            return PreferenceCodeLookupDtoMapper.ToDto(preferenceCodeSequoiaEntitiesList.Cast<IPreferenceCodeLookup>().First());

        }
    }
}
