/*
 * Declares what a supervising office view offers its host: data binding, list building, custom
 * bindings through a persistence controller, a read-only flag and a link to its presenter.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises
{
	using System.Windows.Forms;
	using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

	public interface ISupervisingOfficeControl
	{
		void SetBindingSource(BindingSource bindingSource);

		void ApplyListBuilder(IListBuilder listBuilder);

		void SetupCustomBindings(IPersistenceController persistenceController);

		ISupervisingOfficePresenter Presenter { get; set; }

		bool ReadOnly { get; set; }

		/// <summary>To be called when the host is closed</summary>
		void HostClosed();
	}
}
