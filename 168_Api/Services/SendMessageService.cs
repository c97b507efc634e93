/*
 * Starts a server-side orchestration process for a business object by passing a
 * StartProcessWithCyretixBusinessObjectRequest through the persistence manager's
 * InvokeServerMethod. The public Send overloads differ only in how they name the process and the
 * object. A message type, an optional subtype and a gateway can be turned into a process URI by
 * BuildProcessUri, or a URI string can be given directly. A primary key and a type can stand in
 * for a loaded object. Exceptions from the server call are logged and returned as false.
 * Exceptions raised while building the request happen before the try and still reach the caller.
 */
using System;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.Service.Common.Services;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services
{
    // ReSharper disable UnusedMember.Global
    public class SendMessageService : ISendMessageService
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService( MethodInfo.GetCurrentMethod( ).DeclaringType );

        protected IUnityContainer UnityContainer
        {
            get;
            set;
        }

        public IClientIdentityService ClientIdentityService
        {
            get;
            set;
        }

        #region public SendMessageService( IUnityContainer unityContainer, IClientIdentityService clientIdentityService )

        /// <summary>
        /// Both dependencies are kept as given, and ClientIdentityService supplies the client name
        /// placed in every request.
        /// </summary>
        public SendMessageService( IUnityContainer unityContainer, IClientIdentityService clientIdentityService )
        {
            UnityContainer = unityContainer;
            ClientIdentityService = clientIdentityService;
        } 

        #endregion

        #region public bool Send( CYRETIXBusinessObject businessObject, string gateway, string messageType, PersistenceManager persistenceManager )

        /// <summary>
        /// Behaves like the overload with a subtype, given an empty one, so the URI has no subtype
        /// segment.
        /// </summary>
        public bool Send( CYRETIXBusinessObject businessObject, string gateway, string messageType, PersistenceManager persistenceManager )
        {
            return Send( businessObject, gateway, messageType, "", persistenceManager );
        }      
        
        #endregion

        #region public bool Send( CYRETIXBusinessObject businessObject, string gateway, string messageType, string messageSubType, PersistenceManager persistenceManager )

        public bool Send( CYRETIXBusinessObject businessObject, string gateway, string messageType, string messageSubType, PersistenceManager persistenceManager )
        {
            #region var processUri = BuildProcessUri( messageType, messageSubType, gateway )

            var processUri = BuildProcessUri( messageType, messageSubType, gateway );

            #endregion
            return Send(businessObject, processUri, persistenceManager);

        }

        #endregion

        #region public bool Send( Guid primaryKey, Type businessObjectType, string processUri, PersistenceManager persistenceManager )

        /// <summary>
        /// Unlike the other overloads, this one takes the user from the given persistenceManager
        /// and describes the object by key and type only, so the object need not be loaded.
        /// </summary>
        public bool Send(Guid primaryKey, Type businessObjectType, string processUri, PersistenceManager persistenceManager)
        {
            #region var startProcessWithCyretixBusinessObjectRequest = new StartProcessWithCyretixBusinessObjectRequest()

            var startProcessWithCyretixBusinessObjectRequest = new StartProcessWithCyretixBusinessObjectRequest()
            {
                Client = ClientIdentityService.ClientName,
                UserId = persistenceManager.GetLoggedInUserId(),
                Entity = BusinessObjectSummary.Create(primaryKey, businessObjectType),
                ProcessUri = new ProcessUri(processUri),
            };

            #endregion
            // Each failure kind is logged with its type in the text, and all of them return false.
            // The three specific catches must precede the general Exception catch, or the compiler
            // rejects them as unreachable.
            try
            {
                #region persistenceManager.InvokeServerMethod( OrchestrationContractMethodNamesConstants.OrchestrationEngineProxyAssemblyQualifiedName, OrchestrationContractMethodNamesConstants.StartProcessWithBusinessObjectMethodName, startProcessWithCyretixBusinessObjectRequest )

                persistenceManager.InvokeServerMethod(OrchestrationContractMethodNamesConstants.OrchestrationEngineProxyAssemblyQualifiedName,
                                  OrchestrationContractMethodNamesConstants.StartProcessWithBusinessObjectMethodName,
                                  startProcessWithCyretixBusinessObjectRequest);

                #endregion
            }
            #region catch ArgumentException

            catch (ArgumentException argumentException)
            {
                Logger.ErrorFormat("Message service unable to communicate with server - ArgumentException: {0}", argumentException);
                return false;

            } 

            #endregion
            #region catch SecurityException

            catch (System.Security.SecurityException securityException)
            {
                Logger.ErrorFormat("Message service unable to communicate with server - SecurityException: {0}", securityException);
                return false;
            } 

            #endregion
            #region catch TargetInvocationException

            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                Logger.ErrorFormat("Message service unable to communicate with server - TargetInvocationException: {0}", targetInvocationException);
                return false;
            } 

            #endregion
            #region catch Exception

            catch (Exception exception)
            {
                Logger.ErrorFormat("Message service unable to communicate with server - Exception: {0}", exception);
                return false;
            } 

            #endregion
            // Reached only when InvokeServerMethod returns without throwing; nothing it returns is
            // used.
            return true;
        }

        #endregion


        #region public bool Send( CYRETIXBusinessObject businessObject, string processUri, PersistenceManager persistenceManager )

        /// <summary>
        /// Wraps the string in a ProcessUri without the trimming and lowercasing that
        /// BuildProcessUri applies, so the string is used as given.
        /// </summary>
        public bool Send( CYRETIXBusinessObject businessObject, string processUri, PersistenceManager persistenceManager )
        {
            return Send( businessObject, new ProcessUri( processUri ), persistenceManager );
        }

        #endregion

        #region private bool Send( CYRETIXBusinessObject businessObject, ProcessUri processUri, PersistenceManager persistenceManager )

        /// <summary>
        /// The user is read from the business object's own persistence manager, while the call goes
        /// through the persistenceManager argument; the two need not be the same.
        /// </summary>
        private bool Send( CYRETIXBusinessObject businessObject, ProcessUri processUri, PersistenceManager persistenceManager )
        {
            #region var startProcessWithCyretixBusinessObjectRequest = new StartProcessWithCyretixBusinessObjectRequest()

            var startProcessWithCyretixBusinessObjectRequest = new StartProcessWithCyretixBusinessObjectRequest()
            {
                    Client = ClientIdentityService.ClientName,
                    UserId = businessObject.PersistenceManager.GetLoggedInUserId(),
                    Entity = BusinessObjectSummary.Create( businessObject ),
                    ProcessUri = processUri,
            }; 

            #endregion
            // The same catch sequence as the key-based overload: every exception from the call is
            // logged and becomes false.
            try
            {
                #region persistenceManager.InvokeServerMethod( OrchestrationContractMethodNamesConstants.OrchestrationEngineProxyAssemblyQualifiedName, OrchestrationContractMethodNamesConstants.StartProcessWithBusinessObjectMethodName, startProcessWithCyretixBusinessObjectRequest )

                persistenceManager.InvokeServerMethod( OrchestrationContractMethodNamesConstants.OrchestrationEngineProxyAssemblyQualifiedName,
                                  OrchestrationContractMethodNamesConstants.StartProcessWithBusinessObjectMethodName,
                                  startProcessWithCyretixBusinessObjectRequest ); 

                #endregion
            }
            #region catch ArgumentException

            catch (ArgumentException argumentException)
            {
                Logger.ErrorFormat( "Message service unable to communicate with server - ArgumentException: {0}", argumentException );
                return false;

            } 

            #endregion
            #region catch SecurityException

            catch (System.Security.SecurityException securityException)
            {
                Logger.ErrorFormat( "Message service unable to communicate with server - SecurityException: {0}", securityException );
                return false;
            }

            #endregion
            #region catch TargetInvocationException

            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                Logger.ErrorFormat( "Message service unable to communicate with server - TargetInvocationException: {0}", targetInvocationException );
                return false;
            } 

            #endregion
            #region catch Exception

            catch (Exception exception)
            {
                Logger.ErrorFormat( "Message service unable to communicate with server - Exception: {0}", exception );
                return false;
            }
            #endregion
            return true;
        }

        #endregion

        #region private static ProcessUri BuildProcessUri( string messageType, string messageSubType, string gateway )
        private static ProcessUri BuildProcessUri( string messageType, string messageSubType, string gateway )
        {
            #region var builder = new StringBuilder( "process://" )

            var builder = new StringBuilder( "process://" );

            #endregion
            #region builder.Append( messageType.Trim().ToLower( CultureInfo.InvariantCulture ) )

            // A null messageType throws here, before the try in Send, so the exception reaches the
            // caller instead of becoming false.
            builder.Append( messageType.Trim( ).ToLower( System.Globalization.CultureInfo.InvariantCulture ) );
            builder.Append( "." );
            #endregion
            #region  if ( !String.IsNullOrEmpty( messageSubType ) )

            if ( !String.IsNullOrEmpty( messageSubType ) )
            {
                #region builder.Append( messageSubType.Trim( ).ToLower( CultureInfo.InvariantCulture ) )

                builder.Append( messageSubType.Trim( ).ToLower( System.Globalization.CultureInfo.InvariantCulture ) );
                builder.Append( "." );

                #endregion
            } 

            #endregion
            #region Build Uri

            // A null gateway also throws here, outside any catch.
            builder.Append(gateway.Trim().ToLower(System.Globalization.CultureInfo.InvariantCulture ));
            #endregion


            #region var processUri = new ProcessUri( builder.ToString( ) )

            var processUri = new ProcessUri( builder.ToString( ) );

            #endregion
            return processUri;
        } 
        #endregion
        // ReSharper restore UnusedMember.Global
    }
 }
