/*
 * A callback a view implements so it is told when its host window has closed.
 */
namespace CYRETIX.Sequoia.Composite.WinForms.Views
{
	public interface INotifyWindowClosed
	{
		void HostClosed();
	}
}
