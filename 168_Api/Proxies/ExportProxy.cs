/*
 * Forwards export association, disassociation and MUCR closure requests from the API layer to the
 * export message processing service over WCF. Each public method builds a request around an
 * ExportAssociationDto, creates a new client for the named endpoint with the caller's credential,
 * and makes one service call. Typed service faults are handled in two ways: badge-configuration
 * and missing-UCR faults become local exceptions, while invalid-UCR faults are logged and reported
 * as a false return. Every exception leaving the inner block, including the ones raised by those
 * fault translations, passes through an outer handler that logs it and rethrows it.
 */
using System.Reflection;
using System.ServiceModel;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Service.Contracts.ExportService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.Dto.Export;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using MessagingFaults = CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;

namespace CYRETIX.Sequoia.Api.Proxies
{
    /// <summary>
    /// Proxy to marshal export messaging calls
    /// </summary>
    public class ExportProxy: IExportProxy
    {
        /// <summary>
        /// Shared by all instances. Inside a static field initializer GetCurrentMethod returns the
        /// type initializer, so DeclaringType resolves to ExportProxy and log entries are tagged
        /// with this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region IExport Members

        /// <summary>
        /// Sends the association message.
        /// </summary>
        /// <param name="declarationUcr">The declaration UCR.</param>
        /// <param name="declarationUcrPart">The declaration UCR part.</param>
        /// <param name="masterUcr">The master UCR.</param>
        /// <param name="credential">The requesting API user credential.</param>
        /// <returns></returns>
        public bool SendAssociation(string declarationUcr, string declarationUcrPart, string masterUcr, ICredential credential)
        {
            // The outer handler catches both unexpected failures and the exceptions thrown by the
            // fault translations below, so a missing DUCR, for example, is logged as an error here
            // before it reaches the caller.
            try
            {
                Logger.Debug(x => x.Message("Abount to invoke Export Message Processing Service Client and send a association message "));

                // Endpoint configuration name that the client constructor resolves. The same name
                // is used by all three methods.
                const string endPointType = "endPointExportMessageProcessing";

                try
                {
                    // An association request carries the declaration UCR, its part and the master
                    // UCR together in one DTO.
                    var request = new SendAssociationRequest
                                      {
                                          AssociationInformation = new ExportAssociationDto
                                                                       {
                                                                           DeclarationUcr = declarationUcr,
                                                                           DeclarationUcrPart = declarationUcrPart,
                                                                           Mucr = masterUcr
                                                                       }
                                      };

                    // A new client is created for every call, and the credential identifies the
                    // API user to the messaging service.
                    var client = new ExportMessageProcessingServiceClient(endPointType, credential);
                    // Nothing is read back from the call. Success is signalled only by the absence
                    // of a fault, which lets control reach the final return true.
                    client.SendAssociation(request);
                }
                catch (FaultException<MessagingFaults.MessagingBadgeNotConfiguredFault>)
                {
                    // The fault detail is discarded, so callers see only the domain exception
                    // type.
                    throw new AssociationBadgeNotAvailableException();
                }
                catch (FaultException<MessagingFaults.DucrNotSpecifiedFault>)
                {
                    throw new DucrNotSpecifiedException();
                }
                catch (FaultException<MessagingFaults.MucrNotSpecifiedFault>)
                {
                    throw new MucrNotSpecifiedException();
                }
                catch (FaultException<MessagingFaults.InvalidDucrSpecifiedFault>)
                {
                    // An invalid DUCR is treated as a normal rejection. It is logged with the
                    // offending value and reported as false, and because it returns rather than
                    // throws, it never reaches the outer handler.
                    Logger.Error(x => x.Message(string.Format("Cannot send association message, invaild DUCR: [{0}]",
                                                declarationUcr)));
                    return false;
                }
                catch (FaultException<MessagingFaults.InvalidMucrSpecifiedFault>)
                {
                    // Handled the same way as an invalid DUCR, but the log entry carries the
                    // master UCR that was rejected.
                    Logger.Error(x => x.Message(string.Format("Cannot send association message, invaild MUCR: [{0}]",
                                                masterUcr)));
                    return false;
                }
            }
            catch (System.Exception ex)
            {

                Logger.Error
                ( x => x.Message("An unexpected exception occurred when sending an export association message").Exception(ex));
                // A bare throw rethrows the same exception with its original stack trace after
                // logging.
                throw;
            }

            // Reached only when the service call and request building completed without any
            // exception.
            return true;
        }

        /// <summary>
        /// Sends the disassociation.
        /// </summary>
        /// <param name="declarationUcr">The declaration UCR.</param>
        /// <param name="declarationUcrPart">The declaration UCR part.</param>
        /// <param name="credential">The requesting API user credential.</param>
        /// <returns></returns>
        public bool SendDisassociation(string declarationUcr, string declarationUcrPart, ICredential credential)
        {
            try
            {
                Logger.Debug(x => x.Message("Abount to invoke Export Message Processing Service Client and send a Disassociation message "));

                const string endPointType = "endPointExportMessageProcessing";

                try
                {
                    // Only the DUCR and its part are set and Mucr stays unassigned. For that
                    // reason this method translates no MUCR-specific faults.
                    var request = new SendDisassociationRequest
                    {
                        DisassociationInformation = new ExportAssociationDto
                        {
                            DeclarationUcr = declarationUcr,
                            DeclarationUcrPart = declarationUcrPart
                        }
                    };

                    var client = new ExportMessageProcessingServiceClient(endPointType, credential);
                    client.SendDisassociation(request);
                }
                catch (FaultException<MessagingFaults.MessagingBadgeNotConfiguredFault>)
                {
                    throw new AssociationBadgeNotAvailableException();
                }
                catch (FaultException<MessagingFaults.DucrNotSpecifiedFault>)
                {
                    // Any fault type not listed here, such as a MUCR fault, falls through to the
                    // outer handler and is rethrown as the original FaultException.
                    throw new DucrNotSpecifiedException();
                }
                catch (FaultException<MessagingFaults.InvalidDucrSpecifiedFault>)
                {
                    Logger.Error(x => x.Message(string.Format("Cannot send disassociation message, invaild DUCR: [{0}]",
                                                declarationUcr)));
                    // Returns false without throwing, so this case is not logged a second time by
                    // the outer handler.
                    return false;
                }
            }
            catch (System.Exception ex)
            {

                Logger.Error
                ( x => x.Message("An unexpected exception occurred when creating Quanebex inventory").Exception(ex));
                // Rethrows after logging, so callers still receive the original exception or the
                // translated one.
                throw;
            }

            return true;
        }

        /// <summary>
        /// Sends the closure message.
        /// </summary>
        /// <param name="masterUcr">The master UCR.</param>
        /// <param name="credential">The requesting API user credential.</param>
        /// <returns></returns>
        public bool SendClosureMessage(string masterUcr, ICredential credential)
        {
            try
            {
                Logger.Debug(x => x.Message("Abount to invoke Export Message Processing Service Client and send a Mucr Closure message "));

                const string endPointType = "endPointExportMessageProcessing";

                try
                {
                    // A closure request carries only the master UCR. The DUCR fields are left
                    // unset and no DUCR faults are handled in this method.
                    var request = new SendMucrClosureRequest
                    {
                        MucrClosureInformation = new ExportAssociationDto
                        {
                            Mucr = masterUcr,
                        }
                    };

                    var client = new ExportMessageProcessingServiceClient(endPointType, credential);
                    // A completed call means the closure was accepted by the service, and the
                    // method returns true.
                    client.SendMucrClosure(request);
                }
                catch (FaultException<MessagingFaults.MessagingBadgeNotConfiguredFault>)
                {
                    throw new AssociationBadgeNotAvailableException();
                }
                catch (FaultException<MessagingFaults.MucrNotSpecifiedFault>)
                {
                    throw new MucrNotSpecifiedException();
                }
                catch (FaultException<MessagingFaults.InvalidMucrSpecifiedFault>)
                {
                    Logger.Error(x => x.Message(string.Format("Cannot send closure message, invaild MUCR: [{0}]",
                                                masterUcr)));
                    // An invalid MUCR produces a logged false rather than an exception.
                    return false;
                }
            }
            catch (System.Exception ex)
            {

                Logger.Error
                ( x => x.Message("An unexpected exception occurred when creating Quanebex inventory").Exception(ex));
                throw;
            }

            return true;
        }

        #endregion IExport Members

    }
}
