namespace CYRETIX.Sequoia.Client.Customs.UK.ValueBuildupEditor
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    public interface IValueBuildUpView : INotifyWindowClosed
	{
        /// <summary>Sets the binding source.</summary>
        /// <param name="bindingSource">The binding source.</param>
        /// <param name="persistenceController">The persistence controller</param>
        void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController);

	    /// <summary>Gets or sets the presenter.</summary>
	    /// <value>The presenter.</value>
	    IValueBuildUpPresenter Presenter { get; set; }

	    /// <summary>Set the control read-only status.</summary>
        /// <param name="locked">True to lock the controls.</param>
        void SetReadOnlyStatusOnControls(bool locked);
	}
}
