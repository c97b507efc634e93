#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.ValidationHelper;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;
using CYRETIX.Sequoia.JobService.JobServiceImpl;
using CYRETIX.Sequoia.JobService.Model;

#endregion

namespace CYRETIX.Sequoia.JobService
{
    public partial class JobService : IJobService
    {
        private GetJobsLinkedToParentResponse ListJobsLinkedToParent(GetJobsLinkedToParentRequest request)
        {
            IEntityIdentifier parentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ParentIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(
                x =>
                    x.
                        Message(string.Format("Processing request to get Jobs associated to parent {0} with ID [{1}]", parentIdentifier.
                                                  EntityType, parentIdentifier.Id), new object[]
                                                                                    {
                                                                                    }));

            // A new GetJobsImpl is made for each call, sharing the data provider and the service
            // client factory. The job list it returns is put into the response unchanged.
            var jobsImpl = new GetJobsImpl(m_JobDataProvider, m_ServiceClientFactory);
            IList<JobHeaderDto> jobsForParent = jobsImpl.GetJobsLinkedToParent(parentIdentifier);

            return new GetJobsLinkedToParentResponse
                       {
                           AssociatedJobs = (jobsForParent)
                       };
        }

        private RemoveJobCostingHeaderApportionedChargeLinesResponse
            ProcessRemoveApportionedChargeLines(RemoveJobCostingHeaderApportionedChargeLinesRequest request)
        {
            Logger.Debug(string.Format("Processing call to RemoveJobCostingHeaderApportionedChargeLines for job id[{0}] ",
                                       request.JobIdentifier.EntityId));
            IEntityIdentifier entityIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobIdentifier, m_DomainEntitiesProvider);
            // Passes the mapped identifier to the same
            // RemoveJobCostingHeaderApportionedChargeLines routine that
            // DisassociateJobDucrsFromShipment uses on its local path.
            RemoveJobCostingHeaderApportionedChargeLines(entityIdentifier);
            return new RemoveJobCostingHeaderApportionedChargeLinesResponse();
        }

        private GetAllExternalJobReferenceTypesResponse
            ListExternalJobReferenceTypes(GetAllExternalJobReferenceTypesRequest request)
        {
            Logger.Debug("Processing call to get all external job reference types");

            IList<IExternalJobReferenceTypeData> externalJobReferenceTypes = m_JobDataProvider.GetAllExternalJobReferenceTypes();
            // A null list from the provider yields a response whose ExternalJobReferenceTypes is
            // left at its default.
            if (externalJobReferenceTypes == null)
            {
                return new GetAllExternalJobReferenceTypesResponse();
            }

            Logger.Debug(string.Format("Found [{0}] external job reference types", externalJobReferenceTypes.Count));

            // Each row makes two passes: first data to domain through the entities provider, then
            // domain to DTO. Any rule in the domain mapping is therefore applied before the DTO is
            // built.
            var responseReviewTypes =
                externalJobReferenceTypes.Select(
                    data => data.ToDomain(m_DomainEntitiesProvider)).ToList().
                    Select(
                        externalJobReferenceType => externalJobReferenceType.ToDto()).ToList();

            var response = new GetAllExternalJobReferenceTypesResponse
                               {
                                   ExternalJobReferenceTypes = responseReviewTypes
                               };

            return response;
        }

        private SaveExternalJobReferenceTypeResponse UpsertExternalJobReferenceType(SaveExternalJobReferenceTypeRequest request)
        {
            var externalJobReferenceType = request.ExternalJobReferenceType.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(string.Format(
                "Processing call to save external job reference type with code: [{0}] and ID [{1}]",
                externalJobReferenceType.Code,
                externalJobReferenceType.Id));

            Logger.Debug(string.Format("Retreiving list of all external job reference types"));

            // get the full list and save that for checking whether the record being changed is unique or not
            IList<IExternalJobReferenceTypeData> externalJobReferenceTypes =
                m_JobDataProvider.GetAllExternalJobReferenceTypes();

            // A Guid.Empty Id marks an insert. Any other Id is treated as an edit of an existing
            // type.
            var newRecord = externalJobReferenceType.Id == Guid.Empty;
            // Uses string equality, so codes that differ only in letter case count as different.
            // This flag is checked only on the insert branch.
            var codeExistsInCurrentList = externalJobReferenceTypes.Any(x => x.Code == externalJobReferenceType.Code);

            if (newRecord)
            {
                // Example: if "ABC" is already stored and a new record also uses code "ABC", a
                // typed ExternalJobReferenceAlreadyExistsFault is raised and nothing is saved.
                if (codeExistsInCurrentList)
                {
                    Logger.Debug(
                        string.Format(
                            "Unable to add new record as code: [{0}] already exists",
                            externalJobReferenceType.Code));
                    throw new FaultException<ExternalJobReferenceAlreadyExistsFault>(
                        new ExternalJobReferenceAlreadyExistsFault(), new FaultReason("Duplicate code detected"));
                }

                Logger.Debug(string.Format("About to save new record with code: [{0}]", externalJobReferenceType.Code));

                var saveExternalJobReferenceTypeResponse =
                    m_JobDataProvider.SaveExternalJobReferenceType(externalJobReferenceType.ToData());

                // InjectFrom copies the matching properties from the saved data back onto the
                // domain object. Id is set separately on the next line because the saved row keeps
                // its key in JobReferenceTypeId.
                externalJobReferenceType.InjectFrom(saveExternalJobReferenceTypeResponse);

                // update the ID with the generated ID from the data provider
                externalJobReferenceType.Id = saveExternalJobReferenceTypeResponse.JobReferenceTypeId;
            }
            else
            {
                // For edits, uniqueness is decided by DetermineIfRecordBeingEditedCanBeUpdated
                // against the full list fetched above. A false result raises the same
                // duplicate-code fault as the insert branch.
                if (!DetermineIfRecordBeingEditedCanBeUpdated(externalJobReferenceTypes, externalJobReferenceType))
                {
                    Logger.Debug(
                        string.Format(
                            "Unable to update existing record code: [{0}] already exists",
                            externalJobReferenceType.Code));
                    throw new FaultException<ExternalJobReferenceAlreadyExistsFault>(
                        new ExternalJobReferenceAlreadyExistsFault(), new FaultReason("Duplicate code detected"));
                }

                Logger.Debug(
                    string.Format("About to save existing record with code: [{0}]", externalJobReferenceType.Code));

                var saveExternalJobReferenceTypeResponse =
                    m_JobDataProvider.SaveExternalJobReferenceType(externalJobReferenceType.ToData());

                // On the edit branch Id is not reassigned, so the object keeps the Id it arrived
                // with.
                externalJobReferenceType.InjectFrom(saveExternalJobReferenceTypeResponse);
            }

            var response = new SaveExternalJobReferenceTypeResponse();
            response.ExternalJobReferenceType = externalJobReferenceType.ToDto();

            // The cache is cleared only after a save succeeds. A fault on either branch leaves the
            // cache as it was.
            ClearExternalJobReferenceTypeLookupCache();

            return response;
        }

        private DeleteExternalJobReferenceTypeResponse DeleteExternalJobReferenceType2(DeleteExternalJobReferenceTypeRequest request)
        {
            Logger.Debug(
                string.Format(
                    "Processing request to delete an External Job Reference (User) with ID [{0}]",
                    request.ExternalReferenceToDelete.EntityId));

            var externalJobReferenceTypes = m_JobDataProvider.GetAllExternalJobReferenceTypes();

            // Deletion is refused only when a matching type is marked not user-defined. An id that
            // is not in the list at all passes this check and goes on to the provider's delete
            // call.
            if (externalJobReferenceTypes.Any(x => !x.IsUserDefined && x.JobReferenceTypeId == request.ExternalReferenceToDelete.EntityId))
            {
                throw new FaultException<CannotDeleteDefaultExternalJobReferenceTypeFault>(new CannotDeleteDefaultExternalJobReferenceTypeFault()
                                                                                               {
                                                                                                   DefaultExternalJobReferenceIdentifier =
                                                                                                       request.
                                                                                                       ExternalReferenceToDelete
                                                                                               },
                                                                                           new FaultReason("Cannot delete System-Default External Job Reference types"));
            }

            // The provider is given the raw EntityId from the request, not a mapped domain
            // identifier.
            m_JobDataProvider.DeleteExternalJobReference(request.ExternalReferenceToDelete.EntityId);

            ClearExternalJobReferenceTypeLookupCache();

            return new DeleteExternalJobReferenceTypeResponse();
        }

        private GetChargeableVolumeResponse GetChargeableVolumeForJob(GetChargeableVolumeRequest request)
        {
            IEntityIdentifier jobHeader = request.JobHeader.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(String.Format("Processing request to retrieve chargeableVolume with job Header ID: [{0}]", jobHeader.Id));

            IChargeableVolumeData dataModel = m_JobDataProvider.GetChargeableVolumeForJobHeader(jobHeader.Id);

            if (dataModel == null)
                return new GetChargeableVolumeResponse();

            // The domain form is used for the totals below, while the response DTO is built
            // separately from the same data row.
            IChargeableVolume chargeableVolumeDomain = dataModel.ToDomain(m_LookupService, m_JobDataProvider);
            // Total gross weight is the sum of GrossWeight over all dimensions. With no dimensions
            // it is zero.
            decimal totalGrossWeight = chargeableVolumeDomain.Dimensions.Aggregate(decimal.Zero,
                                                                                   (current, x) =>
                                                                                   current + x.GrossWeight);
            decimal totalChargeableWeight = default(decimal);
            // Chargeable weight is computed only when a volume conversion exists with a non-zero
            // Amount. That condition also rules out division by zero; in any other case
            // totalChargeableWeight stays 0.
            if (chargeableVolumeDomain.VolumeConversion != null && chargeableVolumeDomain.VolumeConversion.Amount != 0)
            {
                // Each dimension contributes Length × Width × Height × NumberOfPieces / Amount,
                // and the sum is rounded to 3 places away from zero. Example: 100 × 50 × 40 × 2 /
                // 6000 = 66.6666…, which rounds to 66.667.
                totalChargeableWeight = Math.Round((chargeableVolumeDomain.Dimensions.
                                                        Aggregate(decimal.Zero, (current, x) =>
                                                                                current + x.Length * x.Width * x.Height * x.NumberOfPieces / chargeableVolumeDomain.VolumeConversion.Amount)),
                                                                                   3, MidpointRounding.AwayFromZero);
            }
            // The larger of the two is reported. Continuing the example, a gross weight of 50
            // gives an effective 66.667, while a gross weight of 80 gives 80.
            var effectiveChargeableWeight = totalChargeableWeight < totalGrossWeight ? totalGrossWeight : totalChargeableWeight;

            // Pieces are summed as int from NumberOfPieces over all dimensions.
            int totalPieces = chargeableVolumeDomain.Dimensions.Aggregate(0, (current, x) => current + x.NumberOfPieces);

            // produce response
            var dto = dataModel.ToDto(m_LookupService, m_JobDataProvider);
            // These three totals overwrite whatever values ToDto produced for the same fields.
            dto.TotalGrossWeight = totalGrossWeight;
            dto.TotalChargeableWeight = effectiveChargeableWeight;
            dto.TotalJobPieces = totalPieces;

            var response = new GetChargeableVolumeResponse
                        {
                            ChargeableVolume = dto
                        };

            return response;
        }

        /// <summary>
        /// Saves the chargeable volume.
        /// </summary>
        private SaveChargeableVolumeResponse StoreChargeableVolume(SaveChargeableVolumeRequest request)
        {
            Logger.Debug(String.Format("Request received to SaveChargeableVolume"));

            IChargeableVolume chargeableVolume = request.ChargeableVolume.ToDomain(m_DomainEntitiesProvider);

            // Check validity
            ValidateMethods.
                Validate<IChargeableVolume, ChargeableVolumeValidationFault>(chargeableVolume, ValidationType.Commit, "Save ChargeableVolume Validation");

            // The job header id is logged from chargeableVolume.Parent, so the saved volume is
            // identified by its parent job.
            Logger.Debug(String.Format("Save Chargeable Volume for JobHeaderId[{0}]", chargeableVolume.Parent.Id));

            // SaveVolume is reached only after the Validate call above has returned.
            SaveVolume(chargeableVolume);

            return new SaveChargeableVolumeResponse();
        }

        #region VolumeConversions

        private GetVolumeConversionsResponse ListVolumeConversions(GetVolumeConversionsRequest request)
        {
            Logger.Debug("Processing call to get all volume conversions");

            IList<IVolumeConversionData> volumeConversions = m_JobDataProvider.GetVolumeConversions();

            var response = new GetVolumeConversionsResponse();

            if (volumeConversions == null)
                return response;

            foreach (var volumeConversion in volumeConversions)
            {
                var volumeConversionDto = new VolumeConversionDto();
                // InjectFrom fills the DTO properties that match by name and type. The key is then
                // set by hand because the data row names it VolumeConversionId.
                volumeConversionDto.InjectFrom(volumeConversion);
                volumeConversionDto.Id = volumeConversion.VolumeConversionId;
                // Items are added to the list the response already holds, so this depends on the
                // response constructor creating VolumeConversions.
                response.VolumeConversions.Add(volumeConversionDto);
            }
            return response;
        }

        #endregion

        #region Chargeable Volumes

        private GetVolumeCodesResponse ListVolumeCodes(GetVolumeCodesRequest request)
        {
            Logger.Debug("Processing call to get all volume codes");

            IList<IVolumeCodeData> volumeCodes = m_JobDataProvider.GetVolumeCodes();

            var response = new GetVolumeCodesResponse();

            if (volumeCodes == null)
                return response;

            foreach (var volumeCode in volumeCodes)
            {
                var volumeCodeDto = new VolumeCodeDto();
                volumeCodeDto.InjectFrom(volumeCode);
                // Same pattern as the conversions: the key comes from VolumeCodeId, and the
                // VolumeCodes list must already exist on the response.
                volumeCodeDto.Id = volumeCode.VolumeCodeId;
                response.VolumeCodes.Add(volumeCodeDto);
            }
            return response;
        }

        private GetChargeableDimensionsResponse ListChargeableDimensions(GetChargeableDimensionsRequest request)
        {
            Logger.Debug("Processing request to GetChargeableDimensions");

            var jobHeaderId = request.JobHeader.EntityId;

            // The job header's EntityId is used straight from the request without mapping. Each
            // dimension row is turned into a DTO with the lookup service.
            var dtoList = m_JobDataProvider.GetChargeableDimensions(jobHeaderId)
                .Select(x => x.ToDto(m_LookupService)).ToList();

            return new GetChargeableDimensionsResponse() { ChargeableDimensions = dtoList };
        }

        #endregion
    }
}
