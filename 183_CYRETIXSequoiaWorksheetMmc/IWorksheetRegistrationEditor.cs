/*
 * View contract through which the presenter hands the view its translator and customer binding
 * sources.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Worksheet.Mmc
{
	public interface IWorksheetRegistrationEditor
	{
		void SetTranslatorsBindingSource(BindingSource bindingSource);
		void SetCustomersBindingSource(BindingSource bindingSource);
	}
}
