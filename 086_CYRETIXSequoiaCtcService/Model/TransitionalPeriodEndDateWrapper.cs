/*
 * Wraps a single transitional period end date in an object.
 */
using System;

namespace CYRETIX.Sequoia.CtcService.Model
{
    internal class TransitionalPeriodEndDateWrapper
    {
        public DateTime TransitionalPeriodEndDate { get; set; }
    }
}
