/*
 * Lets a view cancel the closing of its host window through the ref cancel flag.
 */
namespace CYRETIX.Sequoia.Composite.WinForms.Views
{
	public interface INotifyWindowClosing
	{
		void HostClosing(ref bool cancel);
	}
}
