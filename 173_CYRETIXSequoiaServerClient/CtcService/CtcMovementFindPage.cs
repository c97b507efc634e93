/*
 * Holds one page of movement search results along with the total record count, a last-page flag
 * and an optional next-page token.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    public class CtcMovementFindPage
    {
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public IList<CtcMovementFindResult> Results = new List<CtcMovementFindResult>();
        public int TotalNumberOfRecords { get; set; }
        public bool IsLastPage { get; set; }
        public Guid? NextPageToken { get; set; }
    }
}
