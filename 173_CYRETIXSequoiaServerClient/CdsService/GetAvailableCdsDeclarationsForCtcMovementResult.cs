namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System.Collections.Generic;

    /// <summary>
    /// One page of CDS declarations available for a CTC movement, with a last-page flag.
    /// </summary>
    public class GetAvailableCdsDeclarationsForCtcMovementResult
    {
        public IList<CdsDeclartionForCtcMovement> CdsDeclarations { get; set; }

        public bool IsLastPage { get; set; }
    }
}
