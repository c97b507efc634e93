namespace CYRETIX.Sequoia.Interop.Http
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Service.Contracts.Interop.Dto;

    /// <summary>
    /// See - http://msdn.microsoft.com/en-gb/library/ff649839.aspx
    /// 
    /// A Context Boundry is used to provide an abstraction to use state local to the service host appdomain
    /// but not hosted with the service simple host class itself. Takes prevention against bloating the
    /// service hosting class and therefore keeps this entry-point class nice 'n' simple.
    /// </summary>
    public interface IHttpServerHostingContext
    {
        string UniqueServiceName { get; }

        IInvocationSynchronizer GetNewInvocationSynchronizer(Guid correlationId);

        void UnhookInvocationSynchronizer(IInvocationSynchronizer synchronizer);

        /// <summary>
        /// Initialises the Hosting Context (Appdomain) - initialises CrossAppDomain Channel
        /// </summary>
        void Initialise();

        void CleanUp();

        InteropDto MakeInteropDto(object payload);

        /// <summary>
        /// Get a list of all users
        /// </summary>
        IList<IUserInformation> GetAllUsers();
    }
}
