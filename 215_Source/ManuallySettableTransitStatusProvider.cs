namespace CYRETIX.Sequoia.NctsService
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    /// <summary>
    /// Provides information on which <see cref="INctsStatusLookup"/> instances can be manually selected by the user.
    /// </summary>
    internal class ManuallySettableTransitStatusProvider
    {
        #region Status Ids
        /// <summary>
        /// The Id of the status for entering in a departure goods item has departed message.
        /// </summary>
        private const string DeclarationUnderControlId = "4A596A10-44A2-4553-A0C4-9FC00085D24A";

        /// <summary>
        /// The Id of the status for entering in a release for transit goods item has released message.
        /// </summary>
        private const string DeclarationReleasedForTransitId = "8F704223-07AD-4DCB-9BA6-9FC00086390D";

        /// <summary>
        /// The Id of the status for entering in that the goods have been released from transit.
        /// </summary>
        private const string GoodsReleasedFromTransitId = "116C053E-91DF-4E08-AAF8-9FC000867200";

        /// <summary>
        /// The Id of the status for entering in that the receiving occurred at destination.
        /// </summary>
        private const string UnloadingPermissionGrantedId = "0DD2504D-C640-4053-9FD4-9FC00086B841";

        /// <summary>
        /// The Id of the status for entering in unloading remarks have been sent.
        /// </summary>
        private const string UnloadingRemarksTransmittedId = "D11F67D6-5A75-49F8-B451-9FC000871E5B";

        /// <summary>
        /// The Id of the status for entering in declaration cancelled.
        /// </summary>
        private const string DeclarationCancelledId = "C66E069C-FFE7-4025-9187-9FC000853EB2";
        #endregion

        /// <summary>
        /// Gets an IEnumerable of <see cref="INctsStatusLookup"/> that can be entered manually by the user.
        /// </summary>
        /// <param name="lookupService">An instance of <see cref="ISequoiaEntityLookupService"/> used to retrieve lookup objects.</param>
        /// <returns>Returns an IEnumerable of <see cref="INctsStatusLookup"/> that can be entered manually by the user.</returns>
        internal IEnumerable<INctsStatusLookup> GetNctsStatusesWhichCanBeSetManually(ISequoiaEntityLookupService lookupService)
        {
            foreach (Guid statusId in m_ManuallySettableStatusIds)
            {   
                yield return lookupService.GetSingleLookup<INctsStatusLookup>(string.Format("Id = '{0}'", statusId));
            }
        }

        private readonly Guid[] m_ManuallySettableStatusIds = 
            { 
                Guid.Parse(DeclarationUnderControlId),
                Guid.Parse(DeclarationReleasedForTransitId),
                Guid.Parse(GoodsReleasedFromTransitId),
                Guid.Parse(UnloadingPermissionGrantedId),
                Guid.Parse(UnloadingRemarksTransmittedId),
                Guid.Parse(DeclarationCancelledId)
            };
  
    }
}
