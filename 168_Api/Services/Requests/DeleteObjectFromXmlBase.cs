/*
 * Reuses the save pipeline for deletions. It replaces the process description used in log and
 * error texts, and exposes DeleteRecord as a pass-through to the inherited three-argument
 * SaveRecord. Each response starts with a return value of "False".
 */
using System;
using System.Globalization;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Validation;
using Microsoft.Practices.Unity;
using S = CYRETIX.Sequoia.Api.Properties;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal abstract class DeleteObjectFromXmlBase<TBusinessObject> : SaveObjectFromXmlBase<TBusinessObject>
        where TBusinessObject : CYRETIXBusinessObject
    {
        protected DeleteObjectFromXmlBase(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
            ProcessDescription = S.Resources.DeleteProcessDescription;
        }
        /// <summary>
        /// The three-argument call cannot bind to the one-argument SaveRecord declared below, so it
        /// reaches the inherited overload.
        /// </summary>
        public SequoiaApiResponse DeleteRecord(string request, string transactionId = "", string impersonationContextId = "")
        {
            return SaveRecord(request, transactionId, impersonationContextId);
        }

        /// <summary>
        /// With new, the one-argument overload throws only when called through this type. A call
        /// through a base-typed reference still runs the base method, because new hides it rather
        /// than overriding it.
        /// </summary>
        public new SequoiaApiResponse SaveRecord(string request)
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// The response reads "False" until the pipeline writes another value.
        /// </summary>
        protected override SequoiaApiResponse MakeApiResponse()
        {
            return new SequoiaApiResponse { ReturnValue = false.ToString(CultureInfo.InvariantCulture) };
        }
    }
}
