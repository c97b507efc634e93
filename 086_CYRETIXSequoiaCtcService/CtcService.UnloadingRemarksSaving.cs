/*
 * Saves CTC unloading remarks by mapping the request DTO to a domain object, then stamping the
 * modification time, a default status and the user names. The remarks go to Helios, and only if
 * Helios reports no errors are they upserted through the data provider. The id returned by the
 * upsert is written back onto the domain object, used in the published saved event and returned to
 * the caller. A failure in the Helios stage or the data stage is logged and rethrown, so later
 * stages do not run.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.UnloadingRemarks;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using CYRETIX.Sequoia.CtcService.Model;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using SaveCtcUnloadingRemarksRequest = CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts.SaveCtcUnloadingRemarksRequest;




namespace CYRETIX.Sequoia.CtcService
{
    /// <summary>
    /// Implementation of <see cref="ICtcService"/>
    /// </summary>
    public partial class CtcService : ICtcService
    {
        #region Implementation of ICtcService

        /// <summary>
        /// Method to save a CTC Unloading Remarks
        /// </summary>
        /// <param name="request">Instance of <see cref="SaveCtcUnloadingRemarksRequest"/></param>
        /// <returns>Instance of <see cref="SaveCtcUnloadingRemarksResponse"/></returns>
        public SaveCtcUnloadingRemarksResponse SaveCtcUnloadingRemarks(SaveCtcUnloadingRemarksRequest request)
        {
            // A null request and a request without remarks are both rejected with
            // InvalidOperationException before any mapping or remote call happens.
            if (request?.CtcUnloadingRemarks == null)
            {
                Logger.Error(x => x.Message("Recieved null request to save Ctc Unloading Remarks"));
                throw new InvalidOperationException("Recieved null request to save CTC Unloading remarks");
            }

            Logger.Debug(x => x.Message("Recieved request to save Ctc Unloading Remarks. MRN: [{0}], TraderRef: [{1}]", request.CtcUnloadingRemarks.MovementReferenceNumber, request.CtcUnloadingRemarks.TraderReference));
            var ctcUnloadingRemarks = CtcUnloadingRemarksDtoMapper.ToDomain(request.CtcUnloadingRemarks, m_DomainEntitiesProvider);
            // ModifiedOn takes server local time, and it is set before the status check so that a
            // defaulted status time equals it exactly.
            ctcUnloadingRemarks.ModifiedOn = DateTime.Now;
            // A status description is filled in from the lookup for the unloading-remarks-created
            // code only when the caller sent none; a supplied description and its time are kept as
            // they are.
            if (string.IsNullOrEmpty(ctcUnloadingRemarks.LatestStatusDescription))
            {
                ctcUnloadingRemarks.LatestStatusDescription = m_LookupService.GetSingleLookup<ICtcStatusLookup>($"Code = {CtcStatusCodes.UnloadingRemarksCreated}").Description;
                ctcUnloadingRemarks.LatestStatusTimeUtc = ctcUnloadingRemarks.ModifiedOn;
            }

            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            // Without a credential in the request headers, CreatedBy and ModifiedBy keep whatever
            // values came with the request.
            if (credential != null)
            {
                var user = UserServiceClient.GetUserInformationById(credential.UserId);
                // CreatedBy is set only when it is empty, so re-saving existing remarks keeps the
                // original creator, while ModifiedBy always becomes the current user's full name.
                if (string.IsNullOrEmpty(ctcUnloadingRemarks.CreatedBy))
                {
                    ctcUnloadingRemarks.CreatedBy = user.FullName;
                }
                ctcUnloadingRemarks.ModifiedBy = user.FullName;
            }

            try
            {
                SaveCtcUnloadingRemarksResult saveResult;
                // Helios is called before the local upsert, and the out value is discarded. Any
                // error Helios reports stops the save before the data provider is touched.
                saveResult = HeliosGatewayServiceClient.SaveCtcUnloadingRemarks(ctcUnloadingRemarks, out _);
                if (saveResult.Errors.Any())
                {
                    Logger.Error(x => x.Message("The following Helios Validation errors occurred for CTC Unloading Remarks with MRN: [{0}] {1}{2}", ctcUnloadingRemarks.MovementReferenceNumber, Environment.NewLine, string.Join(Environment.NewLine, saveResult.Errors)));
                    throw new FaultException<CtcUnloadingRemarksValidationFault>(new CtcUnloadingRemarksValidationFault() { ValidationErrors = saveResult.Errors});
                }
            }
            catch (Exception ex)
            {
                // The validation fault thrown above also lands here; it is logged again and
                // rethrown unchanged.
                Logger.Error(x => x.Message("An unexpected error occurred while invoking Helios Gateway to save Ctc Unloading Remarks with MRN [{0}], TraderRed [{1}]", request.CtcUnloadingRemarks.MovementReferenceNumber, request.CtcUnloadingRemarks.TraderReference).Exception(ex));
                throw;
            }


            try
            {
                ICtcUnloadingRemarksData ctcUnloadingRemarksData = ctcUnloadingRemarks.ToData();
                // The data record's ModifiedBy holds the user id from the credential, or null when
                // there is none, whereas the domain object holds the user's full name.
                ctcUnloadingRemarksData.ModifiedBy = credential?.UserId;

                Logger.Debug(x => x.Message("Invoking data provider to upsert CTC unloading remarks with MRN: [{0}], TraderRef: [{1}]", ctcUnloadingRemarks.MovementReferenceNumber, ctcUnloadingRemarks.TraderReference));

                // The upsert returns the stored id, which is copied back so that the event and the
                // response carry it.
                var ctcUnloadingRemarksId = m_DataProvider.UpsertCtcUnloadingRemarks(ctcUnloadingRemarksData);
                ctcUnloadingRemarks.Id = ctcUnloadingRemarksId;

            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred while upserting Ctc Unloading Remarks Data with MRN [{0}], TraderRed [{1}]", request.CtcUnloadingRemarks.MovementReferenceNumber, request.CtcUnloadingRemarks.TraderReference).Exception(ex));
                throw;
            }

            Logger.Debug(x => x.Message("Publishing CTC unloading remarks saved event with ID: [{0}], MRN: [{1}]", (object)ctcUnloadingRemarks.Id, ctcUnloadingRemarks.MovementReferenceNumber));
            // The event is published only after both the Helios save and the upsert have
            // succeeded.
            PublishUnloadingRemarksSavedEvent(ctcUnloadingRemarks.Id, ctcUnloadingRemarks);
            return new SaveCtcUnloadingRemarksResponse() { UnloadingRemarksId = ctcUnloadingRemarks.Id };
        }



        #endregion
    }
}
