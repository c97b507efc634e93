using System;
using System.Threading;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// Abstract List DataProvider.
    /// Use Signature With Default Dat Values As This Allows For Code Regeneration
    /// </summary>
    public interface IListDataProvider : IListDataRepositoryDataProvider
    {
        #region List Caching Support Signatures
        /// <summary>
        /// Start Caching Support
        /// </summary>
        /// <exception cref="ExceptionContainer">A Parent Exception Thrown When An Operation Fails, The Child Property Of
        /// This Exception Should Contain The Full Stack Trace Of An Error That Was Encountered During Execution
        /// </exception>
        /// <exception cref="System.NullReferenceException">
        /// Internal Error Occurred When Attempting To Start List Caching Support
        /// </exception>
        /// <exception cref="TimeoutException">Timed Out Waiting For Start Of List Cache Support To Complete</exception>
        /// <exception cref="ThreadInterruptedException">List Cache Support Was Interrupted</exception>
        /// <exception cref="ObjectDisposedException">
        /// A Critical Error Has Occurred And This Object Has Be Prematurely Disposed Of
        /// Please Contact CYRETIX And Supply The Stack Trace So They Can Determine The Cause Of The Error And Resolve It
        /// </exception>
        /// <exception cref="ThreadAbortException">List Cache Thread Was Aborted</exception>
        void Start();

        /// <summary>
        /// Stop Caching Support
        /// </summary>
        /// <exception cref="ExceptionContainer">A Parent Exception Thrown When An Operation Fails, The Child Property Of
        /// This Exception Should Contain The Full Stack Trace Of An Error That Was Encountered During Execution
        /// </exception>
        /// <exception cref="System.NullReferenceException">
        /// Internal Error Occurred When Attempting To Stop List Caching Support
        /// </exception>
        /// <exception cref="ObjectDisposedException">
        /// A Critical Error Has Occurred And This Object Has Be Prematurely Disposed Of
        /// Please Contact CYRETIX And Supply The Stack Trace So They Can Determine The Cause Of The Error And Resolve It
        /// </exception>
        void Stop();

        /// <summary>
        /// Purge From Cache With EntityID
        /// </summary>
        /// <typeparam name="TContract">Contract Type</typeparam>
        /// <param name="entityIdentifier">The Entity Identifier Associated To The List</param>
        /// <returns>True If The List Was Removed, False Of Not</returns>
        /// <exception cref="System.NullReferenceException">
        /// Internal Error Occurred While Processing, Please Contact CYRETIX And Supply The Stack Trace
        /// </exception>
        bool RemoveFromCache<TContract>(EntityIdentifierDto entityIdentifier)
            where TContract : class, IRecordIdentifier;
        #endregion //List Caching Support
    }
}
