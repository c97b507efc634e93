/*
 * Returns true when there are no failed validation results, counting null as none; otherwise it
 * shows the results in a modal dialog and returns false once the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
	public class DeleteDialogService : IDeleteDialogService
	{
		public bool CheckAndNotify(IEnumerable<IFailedValidationResult> validationResults)
		{
			if (validationResults == null || validationResults.Count() == 0)
			{
				return true;
			}

			var teamCorporateClientDeletionDialog = new DeletionResultsDialog();
			teamCorporateClientDeletionDialog.ShowResults(validationResults);
			teamCorporateClientDeletionDialog.ShowDialog();
			return false;
		}
	}
}
