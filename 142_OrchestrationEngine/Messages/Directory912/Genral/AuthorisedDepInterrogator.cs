/*
 * Reports whether an address holds MatchValue at StartPosition; a null value or an address too
 * short for the comparison counts as not authorised.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
	public class AuthorisedDepInterrogator
	{
		public string MatchValue { get; set; }
		public int StartPosition { get; set; }

        public bool IsSenderAuthorisedToInterrogateDep(string pimaAddress)
        {
            try
            {
                // With StartPosition 3 and MatchValue "AB", address "XYZAB1" gives "AB" and
                // passes.
                return pimaAddress.Substring(StartPosition, MatchValue.Length) == MatchValue;
            }
            catch (Exception)
            {
                return false;
            }
        }
	}
}
