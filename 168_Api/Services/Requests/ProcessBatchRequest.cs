/*
 * Runs a batch of service requests, supplied as an XML document, against a SequoiaApiServiceBase
 * one message at a time, optionally inside a transaction. The content is checked against a schema
 * and deserialized. Each message names a public one-parameter method on the service base. That
 * method is found by reflection, given a request object built from the message payload, and
 * invoked. Values taken from one message's result, either whole or through XPath, are stored by
 * variable name and substituted into later payloads. Progress accumulates in the response's
 * ReturnValue as a serialized batchResponse, and the first failing message stops the batch and, in
 * transactional mode, triggers a rollback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Transactions;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    /// <summary>
    /// Keeps captured variables in instance state that nothing clears, so reusing an instance would
    /// carry variables from one batch into the next.
    /// </summary>
    internal class ProcessBatchRequest
    {
        private readonly ILoggingService m_Logger;
        private readonly IUnityContainer m_InjectionContainer;
        /// <summary>
        /// Maps a variable name to the value captured by a parse instruction. GetMessagePayload
        /// reads it for replace instructions, and a later capture under the same name overwrites
        /// the earlier one.
        /// </summary>
        readonly IDictionary<string, string> m_ProcessVariables = new Dictionary<string, string>();


        public ProcessBatchRequest(ILoggingService logger, IUnityContainer injectionContainer)
        {
            m_Logger = logger;
            m_InjectionContainer = injectionContainer;
        }

        #region Public

        /// <summary>
        /// Schema or deserialization problems end processing before any message runs. Callers tell
        /// success from failure through response.Errors, and ReturnValue carries the per-message
        /// detail either way.
        /// </summary>
        public SequoiaApiResponse Process(string content, string transactionId, string impersonationContextId, SequoiaApiServiceBase sequoiaApiServiceBase)
        {
            SequoiaApiResponse response = new SequoiaApiResponse();
            // DeserializeBatch returns null on failure after adding its errors, so Errors must be
            // checked before the batch is used.
            batch processBatch = DeserializeBatch(content, response);
            if (response.Errors.Any())
            {
                return response;
            }

            DoProcessBatch(processBatch, transactionId, impersonationContextId, response, sequoiaApiServiceBase);

            return response;
        }

        #endregion

        #region Process Batch

        /// <summary>
        /// A non-empty transactionId switches on transactional mode. Otherwise realTransactionId
        /// stays null, a stub transaction is used, messages receive a null TransactionId, and no
        /// begin, commit or rollback call reaches the service.
        /// </summary>
        private void DoProcessBatch(batch processBatch, string transactionId, string impersonationContextId, SequoiaApiResponse response, SequoiaApiServiceBase sequoiaApiServiceBase)
        {
            using (ITransaction transaction = GetTransaction(transactionId) )
            {
                string realTransactionId = null;
                if (!string.IsNullOrEmpty(transactionId))
                {
                    // The id sent to the service is the local identifier of a new
                    // TransactionWrapper, not the caller's transactionId, which only serves as the
                    // switch.
                    realTransactionId = new TransactionWrapper().LocalIdentifier;
                    // Checked before BeginTransaction so the service never opens a transaction for
                    // a batch it would refuse. Returning early disposes the local transaction
                    // without Complete.
                    if (!CanAllMessagesBeUsedWithinTransaction(processBatch, response))
                    {
                        return;
                    }
                    if (!StartTransaction(realTransactionId, sequoiaApiServiceBase, response))
                    {
                        return;
                    }
                }
                // Messages run in document order, and a message can only use variables captured by
                // messages before it, so reordering messages changes payloads.
                foreach (batchMessage processMessage in processBatch.messages)
                { 
                    try
                    {
                        // ProcessMessage adds its own error before returning false. The local
                        // rollback happens here, and break skips every remaining message.
                        if (ProcessMessage(processMessage, realTransactionId, impersonationContextId, response, sequoiaApiServiceBase))
                        {
                            continue;
                        }
                        transaction.RollBack();
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Reflection and invocation failures, such as an overloaded method name or
                        // an exception thrown by the service method, land here. They become one
                        // generic error, with the same rollback and stop as a failed message.
                        m_Logger.Error(x => x.Message("An unexpected message occured when processing a batch message").Exception(ex));
                        response.Errors.Add(new ErrorResponse("An unexpected exception occured when processing the batch. Please check the server error logs."));
                        transaction.RollBack();
                        break;
                    }
                }
                // Any error collected from the messages leads to a service rollback followed by a
                // local rollback. The local transaction may already have been rolled back inside
                // the loop, which is why RollbackTransaction tolerates a second RollBack failing.
                if (!string.IsNullOrEmpty(realTransactionId))
                {
                    if (response.Errors.Any())
                    {
                        RollbackTransaction(response, sequoiaApiServiceBase, realTransactionId, transaction);
                        return;
                    }
                    CommitTransaction(response, transaction);
                }
            }
        }


        /// <summary>
        /// A failed Complete is recorded twice: once as a batch detail entry and once as an error
        /// carrying a fresh code that can be matched against the logged exception.
        /// </summary>
        private void CommitTransaction(SequoiaApiResponse response, ITransaction transaction)
        {
            try
            {
                transaction.Complete();
                AddDetailToResponse("Transaction committed", "CommitTransaction", response);
            }
            catch (Exception exception)
            {
                AddDetailToResponse("Unable to commit transaction", "CommitTransaction", response);
                Guid errorCode = LogError(m_Logger, exception ); 
                ErrorResponse errorResponse = new ErrorResponse(string.Format(Resources.ProcessFailedWithCodeMessage, "CommitTransactions", errorCode));
                errorResponse.AddError( string.Format(Resources.ProcessExceptionOccuredMessage, "CommitTransactions"));
                response.Errors.Add(errorResponse);
            }
        }

        /// <summary>
        /// Generates a new Guid for each call and logs it with the exception message, so the code
        /// returned to the client identifies this particular log entry.
        /// </summary>
        protected Guid LogError(ILoggingService logger, Exception ex)
        {
            Guid errorCode = Guid.NewGuid();
            string error = string.Format(Resources.ExceptionOccured, errorCode, ex.Message );
            logger.Error(error, ex);
            return errorCode;
        }


        /// <summary>
        /// Asks the service to roll back first, then rolls back the local transaction. An exception
        /// from the local rollback is only logged as a warning, because the loop in DoProcessBatch
        /// may already have rolled it back.
        /// </summary>
        private void RollbackTransaction(SequoiaApiResponse response, SequoiaApiServiceBase sequoiaApiServiceBase, string realTransactionId, ITransaction transaction)
        {
            RollbackTransaction(realTransactionId, sequoiaApiServiceBase, response);
            try
            {
                transaction.RollBack();
            }
            catch (Exception e)
            {
                m_Logger.Warn(x => x.Message("Transaction already rolled back").Exception(e));
            }
        }

        /// <summary>
        /// Returns the ambient transaction only in transactional mode. Otherwise it returns a
        /// StubTransaction, so DoProcessBatch can call RollBack and dispose without checking the
        /// mode.
        /// </summary>
        private ITransaction GetTransaction(string transactionId)
        {
            if (!string.IsNullOrEmpty(transactionId))
            {
                return new TransactionFactory().GetTransaction(TransactionType.Ambient);
            }
            ITransaction transaction = new StubTransaction();
            return transaction;
        }

        /// <summary>
        /// Returns true only when the service reports success. In either case a detail entry is
        /// added, and on failure the service's errors are copied into the batch response.
        /// </summary>
        private bool StartTransaction(string transactionId, SequoiaApiServiceBase sequoiaApiServiceBase, SequoiaApiResponse response)
        {
            TransactionResponse transactionResponse = sequoiaApiServiceBase.BeginTransaction(new TransactionRequest
                    {
                        TransactionId = transactionId
                    });
            if (transactionResponse.Success)
            {
                AddDetailToResponse("Transaction started", "BeginTransaction", response);
                return true;
            }
            
            AddDetailToResponse("Unable to start transaction", "BeginTransaction", response);
            response.Errors.AddRange(transactionResponse.Errors);
            return false;
        }

        /// <summary>
        /// Records the outcome but returns nothing, so the caller goes on to the local rollback
        /// even when the service rollback fails.
        /// </summary>
        private void RollbackTransaction(string transactionId, SequoiaApiServiceBase sequoiaApiServiceBase, SequoiaApiResponse response)
        {
            
            TransactionResponse transactionResponse = sequoiaApiServiceBase.RollbackTransaction(new TransactionRequest
            {
                TransactionId = transactionId
            });
            if (transactionResponse.Success)
            {
                AddDetailToResponse("Transaction rolled back", "RollbackTransaction", response);
                return;
            }

            AddDetailToResponse("Unable to rollback transaction", "RollbackTransaction", response);
            response.Errors.AddRange(transactionResponse.Errors);
        }

        #endregion

        #region Message Processing

        /// <summary>
        /// message.request must match a public method name on SequoiaApiServiceBase exactly,
        /// because GetMethod is case-sensitive. Only methods with a single parameter are accepted,
        /// since that parameter's type becomes the request object.
        /// </summary>
        private bool ProcessMessage(batchMessage message, string transactionId, string impersonationContextId, SequoiaApiResponse response, SequoiaApiServiceBase sequoiaApiServiceBase)
        {
            MethodInfo serviceMethod = typeof(SequoiaApiServiceBase).GetMethod(message.request);
            if (serviceMethod == null)
            {
                response.Errors.Add(new ErrorResponse(string.Format("Service request {0} does not exist.", message.request)));
                return false;
            }

            if (serviceMethod.GetParameters().Count() != 1)
            {
                response.Errors.Add(new ErrorResponse(string.Format("Service request {0} not supported.", message.request)));
                return false;
            }

            // The payload passed in already has variable substitutions applied.
            RequestFacade processMessageRequest = BuildRequest(GetMessagePayload(message), transactionId, impersonationContextId, sequoiaApiServiceBase, serviceMethod);
            ResponseFacade result = processMessageRequest.Invoke();

            return HandleMessageResult(result, response, message);
        }


        /// <summary>
        /// Errors take precedence over a return value. A result with no errors and an empty
        /// ReturnValue still counts as success, but its parse instructions are never run, so it
        /// captures no variables.
        /// </summary>
        private bool HandleMessageResult(ResponseFacade result, SequoiaApiResponse response, batchMessage message)
        {
            if (result.ErrorResponses.Any())
            {
                return HandleErrorResult(result, response, message);
            }

            if (!string.IsNullOrEmpty(result.ReturnValue))
            {
                return HandleValidMessageResult(result, response, message);
            }
            return HandleUnknownMessageResult(result, response, message);
        }

        private bool HandleUnknownMessageResult(ResponseFacade result, SequoiaApiResponse response, batchMessage message)
        {
            AddDetailToResponse("Process completed", message.request, response);
            return true;
        }

        /// <summary>
        /// Serializes the error list into the batch detail so the client sees the service's own
        /// errors, then adds an abort error and returns false to stop the batch.
        /// </summary>
        private bool HandleErrorResult(ResponseFacade result, SequoiaApiResponse response, batchMessage message)
        {
            string errors = Utilities.SerializeObjectToXml(result.ErrorResponses );
            AddDetailToResponse(errors, message.request, response);
            m_Logger.Warn(x => x.Message("Batch failed: {0}", errors));
            response.Errors.Add(new ErrorResponse(string.Format("Process '{0}' failed - batch aborted.", message.request)));
            return false;
        }


        /// <summary>
        /// For each parse instruction, an empty xPath stores the whole ReturnValue. Otherwise
        /// ReturnValue is parsed as XML and the value is taken only when exactly one node matches.
        /// For example, xPath "/r/id" over "&lt;r&gt;&lt;id&gt;7&lt;/id&gt;&lt;/r&gt;" stores "7",
        /// but two id elements would store nothing and log a warning.
        /// </summary>
        private bool HandleValidMessageResult(ResponseFacade result, SequoiaApiResponse response, batchMessage message)
        {
            try
            {
                foreach (batchMessageVariablesParseInstruction parseInstruction in message.variables.parseInstruction)
                {
                    string variableName = parseInstruction.variableName;
                    string valueToPersist = null;
                    if (string.IsNullOrEmpty(parseInstruction.xPath))
                    {
                        valueToPersist = result.ReturnValue;
                    }
                    else
                    {
                        // DTDs are ignored and no resolver is set, so a DOCTYPE in the service
                        // result is not processed and no external resource is fetched while it is
                        // parsed.
                        XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                        XPathNavigator responseNavigator = new XPathDocument(XmlReader.Create(new StringReader(result.ReturnValue), readerSettings)).CreateNavigator();
                        XPathExpression expression = responseNavigator.Compile(parseInstruction.xPath);
                        XPathNodeIterator returnValue = responseNavigator.Select(expression);
                        // Zero matches or several matches both leave valueToPersist null, which is
                        // handled as a failed instruction below.
                        if (returnValue.Count == 1)
                        {
                            returnValue.MoveNext();
                            if (returnValue.Current != null)
                            {
                                valueToPersist = returnValue.Current.Value;
                            }
                        }
                    }

                    // An empty or missing value leaves any earlier value under this name in place
                    // rather than clearing it.
                    if (string.IsNullOrEmpty(valueToPersist))
                    {
                        m_Logger.Warn(x => x.Message("Processing of parse instruction for variable [{0}] failed.", variableName));
                        continue;
                    }

                    // Updates or adds, so the most recent successful capture for a name is the one
                    // later messages see.
                    string previousValue;
                    if (m_ProcessVariables.TryGetValue(variableName, out previousValue))
                    {
                        m_ProcessVariables[variableName] = valueToPersist;
                    }
                    else
                    {
                        m_ProcessVariables.Add(variableName, valueToPersist);
                    }

                }
                // The full return value of the message becomes its detail entry in the batch
                // response.
                AddSuccessDetailToResponse(result, response, message);
                return true;
            } 
            catch (Exception ex)
            {
                string errorMessage = string.Format("Unexpected error occured reading result of message {0}.", message.request); 
                m_Logger.Error(x => x.Message(errorMessage).Exception(ex));
                response.Errors.Add(new ErrorResponse(errorMessage));
                return false;
            }
        }

        private void AddSuccessDetailToResponse(ResponseFacade result, SequoiaApiResponse response, batchMessage message)
        {
            AddDetailToResponse(result.ReturnValue, message.request, response);
        }

        /// <summary>
        /// ReturnValue always holds a serialized batchResponse. Each call deserializes it, appends
        /// one entry and serializes it again, so entries keep call order and the cost grows with
        /// the number of entries. Anything else that writes ReturnValue must leave it
        /// deserializable as batchResponse.
        /// </summary>
        private void AddDetailToResponse(string detailToReport, string requestName, SequoiaApiResponse response)
        {
            batchResponse batchResponse = string.IsNullOrEmpty(response.ReturnValue) ? new batchResponse() : Utilities.DeserializeFromXml<batchResponse>(response.ReturnValue);
            batchResponse.messages.Add(new batchResponseMessage{ result = detailToReport, request = requestName});
            response.ReturnValue = Utilities.SerializeObjectToXml(batchResponse);
        }

        /// <summary>
        /// Replacement is plain text substitution of the variable name itself wherever it appears,
        /// not a marked placeholder. For example, variable "ORDERID" with value "42" turns
        /// "&lt;Id&gt;ORDERID&lt;/Id&gt;" into "&lt;Id&gt;42&lt;/Id&gt;", and also any other
        /// occurrence of ORDERID. Instructions apply in order, so a substituted value that contains
        /// a later variable's name is replaced again.
        /// </summary>
        private string GetMessagePayload(batchMessage message) 
        {
            // An empty payload skips every replace instruction and sends an empty string.
            if (string.IsNullOrEmpty(message.payload))
            {
                return string.Empty;
            }
            StringBuilder payload = new StringBuilder(message.payload);

            foreach (batchMessageVariablesReplaceInstruction replaceInstruction in message.variables.replaceInstruction)
            {
                string variableName = replaceInstruction.variableName;
                string valueToReplace;
                // An unknown variable is only logged, and its name stays in the payload unchanged.
                if (!m_ProcessVariables.TryGetValue(variableName, out valueToReplace))
                {
                    m_Logger.Warn(x => x.Message("Unable to locate content for variable name {0}", variableName));
                    continue;
                }
                payload.Replace(variableName, valueToReplace);
            }
            return payload.ToString();
        }

        /// <summary>
        /// The impersonation and transaction ids are set only when the request type has matching
        /// properties. The payload goes into the first property that exists among Content,
        /// NaturalKey and RecordToValidate, in that order, and is dropped when none exists.
        /// </summary>
        private static RequestFacade BuildRequest(string payload, string transactionId, string impersonationContextId, SequoiaApiServiceBase sequoiaApiServiceBase, MethodInfo methodInfo)
        {
            RequestFacade request = new RequestFacade(methodInfo, sequoiaApiServiceBase);
            if (request.CanSendImpersonationContextId)
            {
                request.ImpersonationContextId = impersonationContextId;
            }
            if (request.CanSendTransactionId)
            {
                request.TransactionId = transactionId;
            }
            if (request.CanSendContent)
            {
                request.Content = payload;
            }
            else if (request.CanSendNaturalKey)
            {
                request.NaturalKey = payload;
            }
            else if (request.CanSendRecordToValidate)
            {
                request.RecordToValidate = payload;
            }
            return request;
        }
        #endregion

        #region Supporting Methods

        /// <summary>
        /// Records named arguments in a dictionary, and Invoke copies them onto a fresh instance of
        /// the target method's parameter type. Each CanSend property reports whether that type has
        /// a public property named after the facade property, as returned by GetMemberName, so the
        /// facade and the request type must share property names.
        /// </summary>
        internal class RequestFacade
        {
            public bool CanSendPassword
            {
                get { return CanSendPropertyInMessage(this.GetMemberName(x => x.Password)); }
            }

            public bool CanSendNaturalKey
            {
                get { return CanSendPropertyInMessage(this.GetMemberName(x => x.NaturalKey)); }
            }

            public bool CanSendUserName
            {
                get { return CanSendPropertyInMessage(this.GetMemberName(x => x.UserName)); }
            }

            public bool CanSendRecordToValidate
            {
                get { return CanSendPropertyInMessage(this.GetMemberName(x => x.RecordToValidate)); }
            }

            public bool CanSendModifiedSince
            {
                get { return CanSendPropertyInMessage(this.GetMemberName(x => x.ModifiedSince)); }
            }

            public bool CanSendBadgeList
            {
                get { return CanSendPropertyInMessage(this.GetMemberName(x => x.BadgeList)); }
            }

            public bool CanSendQueryToken
            {
                get { return CanSendPropertyInMessage(this.GetMemberName(x => x.QueryToken)); }
            }

            public bool CanSendTransactionId
            {
                get { return CanSendPropertyInMessage(this.GetMemberName(x => x.TransactionId)); }
            }

            public bool CanSendImpersonationContextId
            {
                get { return CanSendPropertyInMessage(this.GetMemberName(x => x.ImpersonationContextId)); }
            }

            public bool CanSendContent
            {
                get { return CanSendPropertyInMessage( this.GetMemberName(x => x.Content)); }
            }

            public string UserName
            {
                get { return (string) GetMessageArguments(this.GetMemberName(x => x.UserName)); }
                set { SetMessageArguments(this.GetMemberName(x => x.UserName), value); }
            }

            public string Password
            {
                get { return (string)GetMessageArguments(this.GetMemberName(x => x.Password)); }
                set { SetMessageArguments(this.GetMemberName(x=>x.Password), value); }
            }

            public string NaturalKey
            {
                get { return (string)GetMessageArguments(this.GetMemberName(x => x.NaturalKey)); }
                set { SetMessageArguments(this.GetMemberName(x=>x.NaturalKey), value); }
            }

            public string RecordToValidate
            {
                get { return (string)GetMessageArguments(this.GetMemberName(x => x.RecordToValidate) ); }
                set { SetMessageArguments(this.GetMemberName(x=>x.RecordToValidate), value); }
            }

            public DateTime ModifiedSince
            {
                get { return (DateTime) GetMessageArguments(this.GetMemberName(x => x.ModifiedSince)); }
                set { SetMessageArguments(this.GetMemberName(x => x.ModifiedSince), value); }
            }

            public string[] BadgeList
            {
                get { return (string[]) GetMessageArguments(this.GetMemberName(x => x.BadgeList)); }
                set { SetMessageArguments(this.GetMemberName(x => x.BadgeList), value); }
            }

            public string QueryToken
            {
                get { return (string) GetMessageArguments(this.GetMemberName(x => x.QueryToken)); }
                set { SetMessageArguments(this.GetMemberName(x => x.QueryToken), value); }
            }

            public string TransactionId
            {
                get { return (string) GetMessageArguments(this.GetMemberName(x => x.TransactionId)); }
                set { SetMessageArguments(this.GetMemberName(x => x.TransactionId), value); }
            }

            public string ImpersonationContextId
            {
                get { return (string) GetMessageArguments( this.GetMemberName(x => x.ImpersonationContextId) ); }
                set { SetMessageArguments( this.GetMemberName(x => x.ImpersonationContextId), value); }
            }

            public string Content
            {
                get { return (string)GetMessageArguments(this.GetMemberName(x => x.Content)); }
                set { SetMessageArguments(this.GetMemberName(x => x.Content), value); }
            }

            /// <summary>
            /// Only the arguments actually set are copied into the request object, and every other
            /// property keeps the value its constructor gives it.
            /// </summary>
            private readonly Dictionary<string, object> m_MethodArguments;
            private readonly MethodInfo m_MethodInfo;
            private readonly object m_Proxy;

            public RequestFacade(MethodInfo methodInfo, object proxy)
            {
                m_MethodInfo = methodInfo;
                m_Proxy = proxy;
                m_MethodArguments = new Dictionary<string, object>();
            }

            private object GetMessageArguments(string key)
            {
                return m_MethodArguments.ContainsKey(key) ? m_MethodArguments[key] : null;
            }

            /// <summary>
            /// Removing before adding turns the call into an overwrite, so the last value set for a
            /// key wins.
            /// </summary>
            private void SetMessageArguments(string key, object obj)
            {
                if (m_MethodArguments.ContainsKey(key))
                {
                    m_MethodArguments.Remove(key);
                }
                m_MethodArguments.Add(key, obj);
            }

            /// <summary>
            /// Compares exact, case-sensitive names against the public properties of the first
            /// parameter's type, and returns false for a method with no parameters.
            /// </summary>
            private bool CanSendPropertyInMessage(String name)
            {
                ParameterInfo[] parameters = m_MethodInfo.GetParameters(); 
                if (parameters.Length == 0)
                {
                    return false;
                }
                return parameters[0].ParameterType.GetProperties().Any(x => x.Name == name);
            }

            /// <summary>
            /// With one parameter, the type must have a public parameterless constructor, otherwise
            /// InvalidOperationException is thrown. Each recorded key must name a settable property
            /// on that type, which BuildRequest ensures by checking CanSend first. For any other
            /// parameter count the method is called with no arguments.
            /// </summary>
            public ResponseFacade Invoke()
            {
                ParameterInfo[] parameters = m_MethodInfo.GetParameters();
                object[] dtoRequest;
                if (parameters.Length == 1)
                {
                    ConstructorInfo constructorInfo = parameters[0].ParameterType.GetConstructor( new Type[0]);
                    if (constructorInfo == null)
                    {
                        throw new InvalidOperationException("Cannot resolve argument constructor!");
                    }
                    object dtoInstance = constructorInfo.Invoke(new object[0]);
                    foreach (KeyValuePair<string, object> argument in m_MethodArguments)
                    {
                        dtoInstance.GetType().GetProperty(argument.Key).SetValue(dtoInstance, argument.Value, null);
                    }
                    dtoRequest = new[] { dtoInstance };
                }
                else
                {
                    dtoRequest = new object[0];
                }
                // Exceptions thrown inside the service method arrive wrapped by reflection and are
                // caught by the batch loop.
                object sourceObject = m_MethodInfo.Invoke(m_Proxy, dtoRequest);
                return MapServiceMethodReturnObject(sourceObject);
            }


            /// <summary>
            /// Copies each source property onto the writable ResponseFacade property of the same
            /// name and skips names the facade lacks. Errors and ValidationResponse arrays are
            /// handled separately so they are appended to the facade's lists instead of being
            /// assigned.
            /// </summary>
            private ResponseFacade MapServiceMethodReturnObject(object source)
            {
                ResponseFacade targetObject = new ResponseFacade(source);
                foreach (PropertyInfo sourceProperty in source.GetType().GetProperties())
                {
                    // Errors are added to the list created in the ResponseFacade constructor
                    // rather than replacing it.
                    if (sourceProperty.Name == "Errors")
                    {
                        ProcessErrors(sourceProperty.GetValue(source, null ) as List<ErrorResponse>, targetObject);
                        continue;
                    }
                    // The property is matched by the name of its type only, so ValidationResponse
                    // arrays from any namespace are handled and read through reflection.
                    if (sourceProperty.PropertyType.Name == "ValidationResponse[]") 
                    {
                        ProcessValidationResponse(sourceProperty.GetValue(source, null) as object[], targetObject);
                        continue;
                    }

                    PropertyInfo targetProperty = targetObject.GetType().GetProperty(sourceProperty.Name); 
                    if (targetProperty == null)
                    {
                        continue;
                    }
                    if (!targetProperty.CanWrite)
                    {
                        continue;
                    }
                    targetProperty.SetValue(targetObject, sourceProperty.GetValue(source, null), null);
                }
                return targetObject;
            }

            /// <summary>
            /// Reads Message and ValidationType by name from each element and stores their string
            /// forms in this class's own ValidationResponse.
            /// </summary>
            private void ProcessValidationResponse(object[] validationResponses, ResponseFacade targetObject)
            {
                foreach (object o in validationResponses)
                {
                    targetObject.ValidationResponses.Add(new ValidationResponse{ Message = o.GetType().GetProperty("Message").GetValue(o, null).ToString(), ValidationType = o.GetType().GetProperty("ValidationType").GetValue(o, null).ToString()});
                }
            }

            private void ProcessErrors(List<ErrorResponse> errorResponses, ResponseFacade targetObject)
            {
                foreach (ErrorResponse errorResponse in errorResponses)
                {
                    targetObject.ErrorResponses.Add(errorResponse);
                }
            }
        }


        /// <summary>
        /// Gives every service response type a common shape for HandleMessageResult, which reads
        /// only ErrorResponses and ReturnValue. The constructor creates both lists so the mapping
        /// can always append to them.
        /// </summary>
        internal class ResponseFacade
        {
            public bool Authenticated { get; set; }

            public string ReturnValue { get; set; }

            public List<ErrorResponse> ErrorResponses { get; set; }

            public List<ValidationResponse> ValidationResponses { get; set; }

            public int RecordsReturned { get; set; }

            public string QueryToken { get; set; }

            public bool Success { get; set; }

            /// <summary>
            /// Keeps the untouched service response alongside the values copied out of it.
            /// </summary>
            public object ActualResult { get; private set; }

            public ResponseFacade(object actualResult)
            {
                ActualResult = actualResult;
                ErrorResponses = new List<ErrorResponse>();
                ValidationResponses = new List<ValidationResponse>();
            }
        }



        /// <summary>
        /// A string-only copy of a service validation entry, filled through reflection by
        /// ProcessValidationResponse.
        /// </summary>
        internal class ValidationResponse
        {
            public string Message { get; set; }
            public string ValidationType { get; set; }
        }

        #endregion

        #region Deserialization

        /// <summary>
        /// Schema validation against BatchProcess.Xsd runs before deserialization. Both failure
        /// paths return null, and the caller tells them apart from success only through
        /// response.Errors.
        /// </summary>
        private batch DeserializeBatch(string content, SequoiaApiResponse response)
        {
            try
            {
                if (!ValidateXmlInput(content, "BatchProcess.Xsd", response))
                {
                    return null;
                }
                return Utilities.DeserializeFromXml<batch>(content);
            }
            catch (Exception ex)
            {
                m_Logger.Error("Unexpected exception occured deserializing process batch content", ex);
                response.Errors.Add(new ErrorResponse("Error occured deserializing request content."));
            }
            return null;
        }

        /// <summary>
        /// The validator is resolved from the container on each call. All schema messages are
        /// grouped as sub-errors under one titled ErrorResponse, and the method returns true only
        /// when the validator reports none.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            IXmlDocumentValidator xmlValidator = m_InjectionContainer.Resolve<IXmlDocumentValidator>();
            List<string> errorsInXml = xmlValidator.ValidateXml(xmlInput, xsdDocumentFileName);
            bool anyErrors = errorsInXml.Count > 0;
            if (anyErrors)
            {
                ErrorResponse errors = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (string message in errorsInXml)
                {
                    errors.AddError(message);
                }
                response.Errors.Add(errors);
            }
            return !anyErrors;
        }
        #endregion

        /// <summary>
        /// Request names are trimmed and upper-cased before comparison, so this check ignores case
        /// and surrounding spaces even though the later GetMethod lookup does not. Intersect
        /// removes duplicates, so each disallowed name is reported once, in upper case. For
        /// example, " beginTransaction" is reported as BEGINTRANSACTION.
        /// </summary>
        private bool CanAllMessagesBeUsedWithinTransaction( batch processBatch, SequoiaApiResponse response )
        {
            List<string> illegalMessages = new List<string>
                                               {
                                                   "SendGbDeclaration".ToUpper(),
                                                   "SendGbDeclarationCancellation".ToUpper(),
                                                   "ProcessBatch".ToUpper(),
                                                   "BeginTransaction".ToUpper(),
                                                   "CommitTransaction".ToUpper(),
                                                   "RollbackTransaction".ToUpper()
                                               };
            List<string> detectedMessages = processBatch.messages.Select( x => x.request.Trim().ToUpper()).Intersect( illegalMessages).ToList();
            if (!detectedMessages.Any())
            {
                return true;
            }
            
            ErrorResponse errorResponse = new ErrorResponse("One or more messages not valid within a transaction.");
            foreach (string detectedMessage in detectedMessages)
            {
                errorResponse.AddError(string.Format("Cannot process {0} within a transactional batch.", detectedMessage));
            }
            response.Errors.Add(errorResponse);
            return false;
        }
    }
}
