/*
 * Implements the NCTS service contract as a set of Execute overloads, one per request type, each
 * reading or writing entities through Repository and wrapping the outcome in a matching response
 * object. The PerCall service behaviour gives every call its own NctsService instance, so handlers
 * share no per-instance state between calls. Most lookups pass Repository a relation, a field
 * list, a relation list and a criteria object built from the request's ids or local reference
 * numbers. Missing records are reported as RecordNotFoundException and blocked edits as
 * BusinessException; these leave Execute uncaught. The status and lock handlers load an entity,
 * check IsEditable, change one property and save it before echoing the result back.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Exceptions;
using CYRETIX.Sequoia.Service.Common.Exceptions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.Ncts.NctsHelpers;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Criteria;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.NctsService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [WorkerThreadPoolBehavior]
    [ServiceBoundaryErrorHandler]
    public partial class NctsService : INctsService
    {
        #region Methods: public

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetEuCustomsOfficeResponse Execute(GetEuCustomsOfficeRequest request)
        {
            // Finds the customs offices matching the requested id, asking for the action, expiry,
            // name, code, reference-date and status fields; the boolean argument is passed as
            // true.
            var entities = Repository.Find<EuCustomsOffice>(EuCustomsOffice.Relations.NctsRequestActionQueryEntityUsingCustomsOfficeId,
                                                            new EuCustomsOffice.Fields[]
                                                                {
                                                                    EuCustomsOffice.Fields.ActionIdentification,
                                                                    EuCustomsOffice.Fields.ExpireDate,
                                                                    EuCustomsOffice.Fields.Name,
                                                                    EuCustomsOffice.Fields.OfficeCode,
                                                                    EuCustomsOffice.Fields.ReferenceDate,
                                                                    EuCustomsOffice.Fields.Status
                                                                }, true,
                                                            new GetEuCustomsOfficeByIdCriteria(request.CustomsOfficeId));

            // FirstOrDefault keeps only the first match, so an id with no office yields a response
            // whose CustomsOffice is null rather than an exception.
            var response = new GetEuCustomsOfficeResponse
                        {
                            CustomsOffice = entities.FirstOrDefault()
                        };

            // Callers must test CustomsOffice for null to tell "not found" from a hit.
            return response;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public DeleteEuCustomsOfficeResponse Execute(DeleteEuCustomsOfficeRequest request)
        {
            // Deletes by criteria without loading the office first, so nothing here checks that
            // the id existed.
            Repository.Delete<EuCustomsOffice>(new DeleteEuCustomsOfficeCriteria(request.CustomsOfficeId));

            // Successful is set to true whenever Delete returns; a failure can only reach the
            // caller as an exception thrown out of Delete.
            var response = new DeleteEuCustomsOfficeResponse
                        {
                            Successful = true
                        };

            // The response carries no details of what was removed.
            return response;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetProfileDescriptionForGuaranteeReferenceResponse Execute(GetProfileDescriptionForGuaranteeReferenceRequest request)
        {
            // Looks up the guarantee by both profile id and guarantee id, so a guarantee that
            // exists under another profile is treated the same as a missing one.
            var guaranteeEntity = GetGuaranteeEntityByIdCriteria(request.ProfileId, request.GuaranteeId);

            // The guarantee check runs before any further lookup, because the usage lookup below
            // needs this entity.
            if(guaranteeEntity == null)
            {
                // Only the guarantee id goes into the message, although the lookup also used the
                // profile id.
                throw new RecordNotFoundException(string.Format("The Guaranteee with id({0}) could not be found !", request.GuaranteeId));
            }

            // The usage record supplies the ReferenceNumber that starts the description.
            var guaranteeUsage = GetGuaranteeUsageByEntityIdCriteria(guaranteeEntity);

            // The profile is fetched separately so its Name can be appended; despite the plural
            // name, FindOne yields a single entity or null.
            var profileEntities = Repository.FindOne<NctsProfile>(new NctsProfileGetAllByIdCriteria(request.ProfileId));

            // A missing profile is reported only after the guarantee lookups have run.
            if (profileEntities == null)
            {
                // Thrown as RecordNotFoundException, like the guarantee case, so callers see one
                // kind of failure for either missing record.
                throw new RecordNotFoundException(string.Format("The profile with id({0}) could not be found !", request.ProfileId));
            }

            // The description joins usage reference and profile name with one space; for example
            // ReferenceNumber "GRN1" and profile name "Road" give "GRN1 Road".
            var response = new GetProfileDescriptionForGuaranteeReferenceResponse
            {
                ProfileDescription = guaranteeUsage.ReferenceNumber + " " + profileEntities.Name
            };

            // The response carries only the built string, not the entities it came from.
            return response;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public UpdateNctsDeclarationStatusResponse Execute(UpdateNctsDeclarationStatusRequest request)
        {
            // Loads the declaration with only IsEditable and Status requested, using the
            // declaration template relation both as the first argument and in the relation list.
            var declaration = Repository.FindOne<NctsDeclarationMessage>(NctsDeclarationMessage.Relations.NctsDeclarationTemplateEntityUsingDeclarationNctsDeclarationTemplate,
                                                                        new NctsDeclarationMessage.Fields[]
                                                                      {
                                                                         NctsDeclarationMessage.Fields.IsEditable,                                                                  
                                                                         NctsDeclarationMessage.Fields.Status
                                                                      },
                                                                        new NctsDeclarationMessage.Relations[] { NctsDeclarationMessage.Relations.NctsDeclarationTemplateEntityUsingDeclarationNctsDeclarationTemplate },
                                                                        new NctsDeclarationGetByDeclarationIdCriteria(request.DeclarationId));


            // Both guards must run before the Status assignment so a missing or foreign
            // declaration is never saved.
            if (declaration == null)
            {
                // The requested id, not an entity id, goes into the message because there is no
                // entity to read one from.
                throw new RecordNotFoundException(string.Format("Declaration with id [{0}] could not be found.", request.DeclarationId));
            }

            // IsEditable false means the declaration belongs to another office; the request is
            // refused as a business rule rather than a missing record.
            if (declaration.IsEditable == false)
            {
                // Uses declaration.Id from the loaded entity, which at this point is known to
                // exist.
                throw new BusinessException(string.Format("The selected declaration {0} can only be edited by it's owning Sent In Office", declaration.Id));
            }

            // Only Status is changed; the other loaded fields keep the values read above.
            declaration.Status = request.Status;

            // The save happens before the response is built, so a failing save throws and no
            // response is returned.
            Repository.Save(declaration);

            // Returns the same entity instance that was saved, carrying the new status.
            var response = new UpdateNctsDeclarationStatusResponse
                                {
                                    Declaration = declaration
                                };

            // The declaration object in the response is the one mutated in this call.
            return response;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public ToggleNctsDeclarationLockStateResponse Execute(ToggleNctsDeclarationLockStateRequest request)
        {
            // Same load as the status update, except Id is requested instead of Status, since this
            // handler changes IsLocked.
            var declaration = Repository.FindOne<NctsDeclarationMessage>(NctsDeclarationMessage.Relations.NctsDeclarationTemplateEntityUsingDeclarationNctsDeclarationTemplate,
                                                                        new NctsDeclarationMessage.Fields[]
                                                                      {
                                                                         NctsDeclarationMessage.Fields.IsEditable,                                                                  
                                                                         NctsDeclarationMessage.Fields.Id
                                                                      },
                                                                    new NctsDeclarationMessage.Relations[] { NctsDeclarationMessage.Relations.NctsDeclarationTemplateEntityUsingDeclarationNctsDeclarationTemplate },
                                                                    new NctsDeclarationGetByDeclarationIdCriteria(request.DeclarationId));

            // Guard order matches the status update: existence first, then editability, both
            // before any change.
            if (declaration == null)
            {
                // A missing declaration is reported with the requested id from the request.
                throw new RecordNotFoundException(string.Format("Declaration with id [{0}] could not be found.", request.DeclarationId));
            }

            // Declarations owned by another office cannot be locked or unlocked here.
            if (declaration.IsEditable == false)
            {
                // The message wording differs slightly from the status handler but it is the same
                // BusinessException.
                throw new BusinessException(string.Format("The selected declaration(id : {0}) can only be edited by it's owning Sent In Office", declaration.Id));
            }

            // IsLocked is set to the requested value rather than flipped, so sending the current
            // state again is harmless and saves an unchanged flag.
            declaration.IsLocked = request.IsLocked;

            // Persists the lock state before the response is built.
            Repository.Save(declaration);

            // Echoes back the saved declaration so the caller sees the applied lock value.
            var response = new ToggleNctsDeclarationLockStateResponse
                                {
                                    Declaration = declaration
                                };

            // The response type is specific to this lock request, unlike the arrival status
            // handler.
            return response;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public UpdateNctsDeclarationStatusResponse Execute(UpdateNctsArrivalStatusRequest request)
        {
            // Loads the arrival by id, requesting only the Status field, with the
            // request-action-query relation passed both singly and in the relation list.
            var arrival = Repository.FindOne<NctsArrival>(NctsArrival.Relations.NctsRequestActionQueryEntityUsingArrivalId,
                                                            new NctsArrival.Fields[] {NctsArrival.Fields.Status},
                                                            new NctsArrival.Relations[] {NctsArrival.Relations.NctsRequestActionQueryEntityUsingArrivalId},
                                                            new NctsArrivalGetByIdCriteria(request.ArrivalId));
            
            
            // Same guard pattern as the declaration status update: a missing arrival throws before
            // anything is changed.
            if (arrival == null)
            {
                // The requested arrival id appears in the message.
                throw new RecordNotFoundException(string.Format("Arrival with id {0} could not be found", request.ArrivalId));
            }

            // Arrivals owned by another office are refused as a business rule.
            if (arrival.IsEditable == false)
            {
                // Uses the loaded arrival's Id in the message.
                throw new BusinessException(string.Format("The selected arrival {0} can only be edited by it's owning Sent In Office", arrival.Id));
            }

            // Only the arrival's Status is replaced with the requested value.
            arrival.Status = request.Status;

            // Saved before the response is built, so a failed save returns no response.
            Repository.Save(arrival);

            // The declaration response type is reused for arrivals, with Declaration left null;
            // callers cannot read the updated arrival from it.
            var response = new UpdateNctsDeclarationStatusResponse
            {
                Declaration = null
            };

            // A returned response means the status change was saved.
            return response;
        }
        
        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetNctsArrivalResponse Execute(GetNctsArrivalRequest request)
        {
            // Loads the arrival and the listed fields, using the goods-item relation both as the
            // first argument and in the relation list, selected by arrival id.
            var arrival = Repository.FindOne<NctsArrival>(NctsArrival.Relations.NctsArrivalGoodsItemEntityUsingArrivalArrivalGoodsItem,
                                                   new NctsArrival.Fields[]
                                                                {
                                                                    NctsArrival.Fields.ArrivalPlaceId,
                                                                    NctsArrival.Fields.GuaranteeId,
                                                                    NctsArrival.Fields.GuaranteeValidityStatus,
                                                                    NctsArrival.Fields.IsEditable,
                                                                    NctsArrival.Fields.Status,
                                                                    NctsArrival.Fields.IsLocked,
                                                                    NctsArrival.Fields.LocalReferenceNumber,
                                                                    NctsArrival.Fields.MessageSubType,
                                                                    NctsArrival.Fields.MessageSubTypeId,
                                                                    NctsArrival.Fields.NumberOfItems,
                                                                    NctsArrival.Fields.ProfileId,
                                                                    NctsArrival.Fields.ReceivedDateTime
                                                                },
                                                   new NctsArrival.Relations[] { NctsArrival.Relations.NctsArrivalGoodsItemEntityUsingArrivalArrivalGoodsItem },
                                                   new NctsArrivalGetCriteria(request.ArrivalId));

            // The audit record is looked up with the same arrival id, so the arrival and its
            // NctsRequestActionQuery entry are expected to share an id.
            var arrivalAudit = Repository.FindOne<NctsRequestActionQuery>(NctsRequestActionQuery.Relations.NctsAuditEntityUsingAuditNctsAuditQuery,
                                                                          new NctsRequestActionQuery.Fields[]
                                                                              {
                                                                                  NctsRequestActionQuery.Fields.CreatedBy,
                                                                                  NctsRequestActionQuery.Fields.DateTimeCreated,
                                                                                  NctsRequestActionQuery.Fields.Language,
                                                                                  NctsRequestActionQuery.Fields.LastModifiedBy,
                                                                                  NctsRequestActionQuery.Fields.LastModifiedDateTimeStamp,
                                                                                  NctsRequestActionQuery.Fields.MovementReferenceNumber
                                                                              },
                                                                          new NctsRequestActionQuery.Relations[] { NctsRequestActionQuery.Relations.NctsAuditEntityUsingAuditNctsAuditQuery },
                                                                          new NctsRequestActionQueryGetByIdCriteria(request.ArrivalId));

            // Neither lookup is checked for null here; both results go into the response exactly
            // as Repository returned them.
            var response = new GetNctsArrivalResponse
                                {
                                    Arrival = arrival,
                                    ArrivalAudit = arrivalAudit
                                };

            // Callers of this handler must handle a null Arrival or ArrivalAudit themselves.
            return response;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetNctsUnloadingRemarksResponse Execute(GetNctsUnloadingRemarksRequest request)
        {
            // Loads the unloading remarks and the listed fields, with the goods-item relation used
            // both singly and in the relation list.
            var unloadingRemarks = Repository.FindOne<NctsUnloadingRemarks>(NctsUnloadingRemarks.Relations.NctsUnloadingRemarksGoodsItemEntityUsingUnloadingRemarksNctsUnloadingRemarksGoodsItem,
                                                                        new NctsUnloadingRemarks.Fields[]
                                                                            {
                                                                                NctsUnloadingRemarks.Fields.ArrivalId,
                                                                                NctsUnloadingRemarks.Fields.GuaranteeId,
                                                                                NctsUnloadingRemarks.Fields.GuaranteeValidityStatus,
                                                                                NctsUnloadingRemarks.Fields.IsEditable,
                                                                                NctsUnloadingRemarks.Fields.Status,
                                                                                NctsUnloadingRemarks.Fields.IsLocked,
                                                                                NctsUnloadingRemarks.Fields.LocalReferenceNumber,
                                                                                NctsUnloadingRemarks.Fields.MessageSubType,
                                                                                NctsUnloadingRemarks.Fields.MessageSubTypeId,
                                                                                NctsUnloadingRemarks.Fields.NumberOfItems,
                                                                                NctsUnloadingRemarks.Fields.ProfileId,
                                                                                NctsUnloadingRemarks.Fields.ReceivedDateTime
                                                                            },
                                                                        new NctsUnloadingRemarks.Relations[] { NctsUnloadingRemarks.Relations.NctsUnloadingRemarksGoodsItemEntityUsingUnloadingRemarksNctsUnloadingRemarksGoodsItem },
                                                                        new NctsUnloadingRemarksGetByIdCriteria(request.UnloadingRemarksId));

            // Unlike the arrival getter, a missing remarks record throws here before the audit
            // lookup is attempted.
            if (unloadingRemarks == null)
            {
                // The message carries the requested unloading remarks id.
                throw new RecordNotFoundException(string.Format("Unloading Remarks with id [{0}] could not be found.", request.UnloadingRemarksId));
            }

            // The audit is fetched with the same id as the remarks record, relying on the two
            // sharing an id.
            var unloadingRemarksAudit = Repository.FindOne<NctsRequestActionQuery>(NctsRequestActionQuery.Relations.NctsAuditEntityUsingAuditNctsAuditQuery,
                                                                            new NctsRequestActionQuery.Fields[]
                                                                                {
                                                                                    NctsRequestActionQuery.Fields.CreatedBy,
                                                                                    NctsRequestActionQuery.Fields.DateTimeCreated,
                                                                                    NctsRequestActionQuery.Fields.Language,
                                                                                    NctsRequestActionQuery.Fields.LastModifiedBy,
                                                                                    NctsRequestActionQuery.Fields.LastModifiedDateTimeStamp,
                                                                                    NctsRequestActionQuery.Fields.MovementReferenceNumber
                                                                                },
                                                                            new NctsRequestActionQuery.Relations[] { NctsRequestActionQuery.Relations.NctsAuditEntityUsingAuditNctsAuditQuery },
                                                                        new NctsRequestActionQueryGetByIdCriteria(request.UnloadingRemarksId));

            // The audit must also exist; a missing audit fails the whole request even though the
            // remarks were found.
            if (unloadingRemarksAudit == null)
            {
                // Reported as RecordNotFoundException, like a missing remarks record.
                throw new RecordNotFoundException(string.Format("Unloading remarks audit with id {0} could not be found.", request.UnloadingRemarksId));
            }

            // Both parts are non-null here because of the two guards above.
            var response = new GetNctsUnloadingRemarksResponse
                              {
                                  UnloadingRemarks = unloadingRemarks,
                                  UnloadingRemarksAudit = unloadingRemarksAudit
                              };

            // Returns the remarks entity with its audit record.
            return response;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetNctsArrivalByLocalReferenceNumberResponse Execute(GetNctsArrivalByLocalReferenceNumberRequest request)
        {
            // Same arrival load as the id-based getter, but selected by local reference number.
            var arrival = Repository.FindOne<NctsArrival>(NctsArrival.Relations.NctsArrivalGoodsItemEntityUsingArrivalArrivalGoodsItem,
                                                       new NctsArrival.Fields[]
                                                                {
                                                                    NctsArrival.Fields.ArrivalPlaceId,
                                                                    NctsArrival.Fields.GuaranteeId,
                                                                    NctsArrival.Fields.GuaranteeValidityStatus,
                                                                    NctsArrival.Fields.IsEditable,
                                                                    NctsArrival.Fields.Status,
                                                                    NctsArrival.Fields.IsLocked,
                                                                    NctsArrival.Fields.LocalReferenceNumber,
                                                                    NctsArrival.Fields.MessageSubType,
                                                                    NctsArrival.Fields.MessageSubTypeId,
                                                                    NctsArrival.Fields.NumberOfItems,
                                                                    NctsArrival.Fields.ProfileId,
                                                                    NctsArrival.Fields.ReceivedDateTime
                                                                },
                                                       new NctsArrival.Relations[] { NctsArrival.Relations.NctsArrivalGoodsItemEntityUsingArrivalArrivalGoodsItem },
                                                       new NctsArrivalGetByLocalReferenceNumberCriteria(request.LocalReferenceNumber));



            // Here a missing arrival throws, because its Id is needed for the audit lookup that
            // follows.
            if (arrival == null)
            {
                // The message names the local reference number, since no id is known yet.
                throw new RecordNotFoundException(string.Format("The arrival with local reference number {0} was not found", request.LocalReferenceNumber));
            }

            // The audit is found by the loaded arrival's Id, not by anything in the request.
            var arrivalAudit = Repository.FindOne<NctsRequestActionQuery>(NctsRequestActionQuery.Relations.NctsAuditEntityUsingAuditNctsAuditQuery,
                                                                          new NctsRequestActionQuery.Fields[]
                                                                              {
                                                                                  NctsRequestActionQuery.Fields.CreatedBy,
                                                                                  NctsRequestActionQuery.Fields.DateTimeCreated,
                                                                                  NctsRequestActionQuery.Fields.Language,
                                                                                  NctsRequestActionQuery.Fields.LastModifiedBy,
                                                                                  NctsRequestActionQuery.Fields.LastModifiedDateTimeStamp,
                                                                                  NctsRequestActionQuery.Fields.MovementReferenceNumber
                                                                              },
                                                                          new NctsRequestActionQuery.Relations[] { NctsRequestActionQuery.Relations.NctsAuditEntityUsingAuditNctsAuditQuery },
                                                                          new NctsRequestActionQueryGetByIdCriteria(arrival.Id));

            // The audit result is not null-checked, so ArrivalAudit may be null while Arrival is
            // always set.
            var response = new GetNctsArrivalByLocalReferenceNumberResponse
                                {
                                    Arrival = arrival,
                                    ArrivalAudit = arrivalAudit
                                };

            // Returns the arrival found by local reference number with its audit.
            return response;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetNctsUnloadingRemarksByLocalReferenceNumberResponse Execute(GetNctsUnloadingRemarksByLocalReferenceNumberRequest request)
        {
            // Same unloading remarks load as the id-based getter, but selected by local reference
            // number.
            var unloadingRemarks = Repository.FindOne<NctsUnloadingRemarks>(NctsUnloadingRemarks.Relations.NctsUnloadingRemarksGoodsItemEntityUsingUnloadingRemarksNctsUnloadingRemarksGoodsItem,
                                                                          new NctsUnloadingRemarks.Fields[]
                                                                                 {
                                                                                     NctsUnloadingRemarks.Fields.ArrivalId,
                                                                                     NctsUnloadingRemarks.Fields.GuaranteeId,
                                                                                     NctsUnloadingRemarks.Fields.GuaranteeValidityStatus,
                                                                                     NctsUnloadingRemarks.Fields.IsEditable,
                                                                                     NctsUnloadingRemarks.Fields.Status,
                                                                                     NctsUnloadingRemarks.Fields.IsLocked,
                                                                                     NctsUnloadingRemarks.Fields.LocalReferenceNumber,
                                                                                     NctsUnloadingRemarks.Fields.MessageSubType,
                                                                                     NctsUnloadingRemarks.Fields.MessageSubTypeId,
                                                                                     NctsUnloadingRemarks.Fields.NumberOfItems,
                                                                                     NctsUnloadingRemarks.Fields.ProfileId,
                                                                                     NctsUnloadingRemarks.Fields.ReceivedDateTime
                                                                                 },
                                                                          new NctsUnloadingRemarks.Relations[] { NctsUnloadingRemarks.Relations.NctsUnloadingRemarksGoodsItemEntityUsingUnloadingRemarksNctsUnloadingRemarksGoodsItem },
                                                                          new NctsUnloadingRemarksByLocalReferenceNumberCriteria(request.LocalReferenceNumber));

            // A missing record throws before its Id is used in the audit lookup below.
            if (unloadingRemarks == null)
            {
                // The message names the local reference number that was searched.
                throw new RecordNotFoundException(string.Format("Unloading Remarks with local reference number [{0}] could not be found.", request.LocalReferenceNumber));
            }

            // The audit is found by the loaded remarks' Id.
            var unloadingRemarksAudit = Repository.FindOne<NctsRequestActionQuery>(NctsRequestActionQuery.Relations.NctsAuditEntityUsingAuditNctsAuditQuery,
                                                                                   new NctsRequestActionQuery.Fields[]
                                                                               {
                                                                                   NctsRequestActionQuery.Fields.CreatedBy,
                                                                                   NctsRequestActionQuery.Fields.DateTimeCreated,
                                                                                   NctsRequestActionQuery.Fields.Language,
                                                                                   NctsRequestActionQuery.Fields.LastModifiedBy,
                                                                                   NctsRequestActionQuery.Fields.LastModifiedDateTimeStamp,
                                                                                   NctsRequestActionQuery.Fields.MovementReferenceNumber
                                                                               },
                                                                                   new NctsRequestActionQuery.Relations[] { NctsRequestActionQuery.Relations.NctsAuditEntityUsingAuditNctsAuditQuery },
                                                                        new NctsRequestActionQueryGetByIdCriteria(unloadingRemarks.Id));

            // Unlike the id-based getter, a missing audit is not checked, so UnloadingRemarksAudit
            // may be null here.
            var response = new GetNctsUnloadingRemarksByLocalReferenceNumberResponse
            {
                UnloadingRemarks = unloadingRemarks,
                UnloadingRemarksAudit = unloadingRemarksAudit
            };

            // Returns the remarks found by local reference number with its audit.
            return response;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public AddDeclarationErrorResponse Execute(AddDeclarationErrorRequest request)
        {
            // Saves the error entity supplied in the request as is; this handler does no lookup or
            // validation of its own.
            Repository.Save(request.DeclarationError);

            // The response hands back the same object that was passed to Save.
            var response = new AddDeclarationErrorResponse
                               {
                                   DeclarationError = request.DeclarationError
                               };

            // Whatever Save changes on that object is visible to the caller through this response.
            return response;

        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public AddArrivalErrorResponse Execute(AddArrivalErrorRequest request)
        {
            // Saves the arrival error entity from the request without further checks.
            Repository.Save(request.ArrivalError);

            // Echoes back the saved arrival error object.
            var response = new AddArrivalErrorResponse
                           {
                               ArrivalError = request.ArrivalError
                           };

            // A save failure surfaces as an exception instead of a response.
            return response;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public AddUnloadingRemarksErrorResponse Execute(AddUnloadingRemarksErrorRequest request)
        {
            // The request's AddUnloadingRemarksError entity is saved directly.
            Repository.Save(request.AddUnloadingRemarksError);

            // The response exposes it under UnloadingRemarksError.
            var response = new AddUnloadingRemarksErrorResponse
                                {
                                    UnloadingRemarksError = request.AddUnloadingRemarksError
                                };

            // Returns the same object that was saved.
            return response;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetDefaultPrincipleResponse Execute(GetDefaultPrincipleRequest request)
        {
            // Reads the business rule holding the default principle name; its Value is read below
            // without a null check, so the rule must exist.
            var businessRule = Repository.FindOne<BusinessRule>(new BusinessRuleGetByNameCriteria(BusinessRuleEnum.Nctsdefaultprinciplename));

            // Finds the link between the requested user and profile; if there is none, the name
            // adjustments below are skipped and UserProfile is returned as null.
            var profileAssociatedToUser = Repository.FindFirst<NctsUserProfile>(new NctsUserProfileGetByUserIdAndProfileIdCriteria(request.UserId, request.ProfileId));


            // Everything inside this block changes only the display name of the associated
            // profile.
            if (profileAssociatedToUser != null)
            {
                // Loads the user behind the link; its User.Id feeds the default-profile lookup and
                // is assumed to be present.
                var nctsUser = Repository.FindFirst<NctsUser>(new NctsUserGetByIdCriteria(profileAssociatedToUser.User.Id),
                                                              NctsUser.Relations.UserEntityUsingUserId);

                // Finds the profile that the user has marked as default, if any.
                var defaultProfileForUser = Repository.FindFirst<NctsUserProfile>(new NctsUserProfileGetFirstIsDefaultTrueCriteria(nctsUser.User.Id),
                                                                                  NctsUserProfile.Relations.NctsProfileEntityUsingProfileId);

                // When the default and the requested profile share a transport method code, the
                // requested profile simply takes the default's name.
                if (defaultProfileForUser != null &&
                    (defaultProfileForUser.Profile.DeclarationTransportMethodCode == profileAssociatedToUser.Profile.DeclarationTransportMethodCode)
                    )
                {
                    // The associated profile now shows the default profile's name, not its own.
                    profileAssociatedToUser.Profile.Name = defaultProfileForUser.Profile.Name;
                }
                else if (defaultProfileForUser != null)
                {
                    // Otherwise the name is decorated with both routes, default profile first; for
                    // example name "P" with default route BE to FR and own route DE to IT gives
                    // "P(BE-->FR/DE-->IT)".
                    var concatonatedString = string.Format("{0}({1}-->{2}/{3}-->{4})",
                                                           profileAssociatedToUser.Profile.Name,
                                                           defaultProfileForUser.Profile.CountryOfDepartureReferenceData.ShortDescriptor,
                                                           defaultProfileForUser.Profile.CountryOfDestinationReferenceData.ShortDescriptor,
                                                           profileAssociatedToUser.Profile.CountryOfDepartureReferenceData.ShortDescriptor,
                                                           profileAssociatedToUser.Profile.CountryOfDestinationReferenceData.ShortDescriptor);

                    // This only renames the entity in memory for the response; nothing in this
                    // method saves it.
                    profileAssociatedToUser.Profile.Name = concatonatedString;
                }
            }

            // PriniciplenName comes from the business rule regardless of whether a user profile
            // was found.
            var response = new GetDefaultPrincipleResponse
                               {
                                   PriniciplenName = businessRule.Value,
                                   UserProfile = profileAssociatedToUser

                               };

            // The response carries the renamed profile link, or null when the user and profile are
            // not linked.
            return response;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetNctsFallbackProfilesAssociatedToUserResponse Execute(GetNctsFallbackProfilesAssociatedToUserRequest request)
        {

            // Loads the NCTS user for the requested user id; it is dereferenced on the next line,
            // so the user must exist.
            var nctsUser = Repository.FindFirst<NctsUser>(new NctsUserGetByUserIdCriteria(request.UserId),
                NctsUser.Relations.UserEntityUsingUserId);

            // The user's default profile is required: its transport method code selects the
            // fallback profiles and its route decorates each name.
            var defaultProfileForUser = Repository.FindFirst<NctsUserProfile>(new NctsUserProfileGetFirstIsDefaultTrueCriteria(nctsUser.User.Id),
                NctsUserProfile.Relations.NctsProfileEntityUsingProfileId);

            // Lists the user's profiles, restricted to fallback profiles with the default's
            // transport method code and sorted by profile name ascending.
            var fallbackProfiles = Repository.Find<NctsUserProfile>(NctsUserProfile.Relations.NctsProfileEntityUsingProfileId,
                new[]
                {
                    NctsUserProfile.Fields.Id,
                    NctsUserProfile.Fields.ProfileId,
                    NctsUserProfile.Fields.UserId 
                },
                new NctsUserProfile.Relations[]
                {
                    NctsUserProfile.Relations.NctsProfileEntityUsingProfileId,
                    NctsUserProfile.Relations.UserEntityUsingUserId 
                },
                new NctsUserProfileGetByUserIdCriteria(request.UserId), 
                new NctsProfileGetFallbackProfilesOnlyCriteria(defaultProfileForUser.Profile.DeclarationTransportMethodCode),
                new SortCriteria(new[] {Tuple.Create(NctsProfile.Fields.Name.ToString(), SortDirection.Asc)}));



            // Reads the default principle name rule; its Value is used without a null check, so
            // the rule must exist.
            var businessRule = Repository.FindOne<BusinessRule>(new BusinessRuleGetByNameCriteria(BusinessRuleEnum.Nctsdefaultprinciplename));

            // Each fallback profile is renamed in memory; an empty list leaves the loop and the
            // response list empty.
            foreach (NctsUserProfile n in fallbackProfiles)
            {
                // Same decoration as the default-principle handler: own name, then the default's
                // route, then this profile's route, e.g. "F(BE-->FR/NL-->DE)".
                var concatonatedString = string.Format("{0}({1}-->{2}/{3}-->{4})",
                                                           n.Profile.Name,
                                                           defaultProfileForUser.Profile.CountryOfDepartureReferenceData.ShortDescriptor,
                                                           defaultProfileForUser.Profile.CountryOfDestinationReferenceData.ShortDescriptor,
                                                           n.Profile.CountryOfDepartureReferenceData.ShortDescriptor,
                                                           n.Profile.CountryOfDestinationReferenceData.ShortDescriptor);

                // The renamed profile entities are returned but not saved in this method.
                n.Profile.Name = concatonatedString;

            }

            // The sorted and renamed list goes back with the principle name.
            var response = new GetNctsFallbackProfilesAssociatedToUserResponse
            {
                UserProfiles = fallbackProfiles,
                PriniciplenName = businessRule.Value
            };

            // Order of UserProfiles follows the name sort requested in the query, which used names
            // from before the renaming.
            return response;
        }

        #endregion
    }
}
