/*
 * Data object returned by TemplateSaveDialog.ShowDialog, holding the closing button outcome and
 * the name, description, account and template type present at close.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
	public class TemplateSaveDialogResult
	{
		#region Properties (5) 

		public Account Account { get; set; }

		public string Description { get; set; }

		public string Name { get; set; }

		public DialogResult UserAction { get; set; }

		public TemplateType TemplateType { get; set; }

		#endregion Properties 
	}
}
