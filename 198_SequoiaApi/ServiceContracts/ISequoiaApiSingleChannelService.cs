/*
 * Extends the base service contract with an operation that returns events over a session-bound
 * channel.
 */
#region Namespace Definition

namespace CYRETIX.Sequoia.Api.Contracts.ServiceContracts
{
    #region Using Directives

    using System.ServiceModel;

    using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;

    #endregion

    /// <summary>
    /// SessionMode.Required means the binding must support sessions, so calls from one client proxy
    /// share a session.
    /// </summary>
    [ServiceContract(Namespace = "http://CYRETIX.Sequoia.SequoiaApi/2012/4/25", SessionMode = SessionMode.Required)]
    public interface ISequoiaApiSingleChannelService : ISequoiaApiService
    {
        #region Public Methods and Operators
        /// <summary>
        /// This call cannot start a session, so another operation must open it first; it leaves the
        /// session open and waits for a response.
        /// </summary>
        [OperationContract(IsInitiating = false, IsOneWay = false, IsTerminating = false)]
        SequoiaApiResponse GetEvents();

        #endregion
    }
}

#endregion
