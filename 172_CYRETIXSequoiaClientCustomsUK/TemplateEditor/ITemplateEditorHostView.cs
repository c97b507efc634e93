/*
 * Declares a Sequoia view that hosts a template editor, with separate header and item pages, a way
 * to hide the header page, a bool Validate and a binding source.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
	using System.Windows.Forms;
	using CYRETIX.Sequoia.Client.Interface.Views;

	public interface ITemplateEditorHostView : ISequoiaView
	{
		ITemplateEditorHostPresenter Presenter { get; set; }

		void SetHeaderPage(Control controlToDisplay);

		void SetItemPage(Control controlToDisplay);

		bool Validate();

		void SetBindingSource(BindingSource bindingSource);

		void HideHeaderPage();
	}
}
