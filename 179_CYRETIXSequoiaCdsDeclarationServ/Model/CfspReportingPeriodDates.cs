/*
 * Holds a list of start and end date pairs. Unlike the other model classes here, neither class
 * implements a data-provider contract interface.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    internal class CfspReportingPeriodDates
    {
        /// <summary>
        /// Has no initializer, so it stays null until assigned.
        /// </summary>
        public IList<CfspDates> CfspDates { get; set; }
    }

    internal class CfspDates
    {
        /// <summary>
        /// Both dates are non-nullable, so each pair always has a start and end value.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
