/*
 * Serializable holder for a single error message string.
 */
using System;

namespace CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers
{
	[Serializable]
	public class HumanReadableErrorMessage
	{
		public string ErrorMessage
		{
			get;
			set;
		}
	}
}
