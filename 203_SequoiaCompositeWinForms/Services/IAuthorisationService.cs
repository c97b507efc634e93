namespace CYRETIX.Sequoia.Composite.WinForms.Services
{
	/// <summary>
	/// Describes a facility that may be used to determine whether some action is 
	/// authorised to the current user.
	/// </summary>
	public interface IAuthorisationService
	{
		/// <summary>
		/// Determines whether the action identified by <em>actionKey</em> is authorised.
		/// </summary>
		/// <param name="actionKey">A key used to identify the action.</param>
		/// <param name="commandParameter">A parameter passed to an <see cref="Events.ICommand"/> object.</param>
		bool IsAuthorised(string actionKey, object commandParameter);

		/// <summary>
		/// Determines whether the action identified by <em>actionKey</em> is authorised.
		/// </summary>
		/// <param name="actionKey">A key used to identify the action.</param>
		/// <param name="commandParameter">A parameter passed to an <see cref="Events.ICommand"/> object.</param>
		/// <param name="suppressNotification">Value indicating whether the user should not be notified.</param>
		bool IsAuthorised(string actionKey, object commandParameter, bool suppressNotification);

        void RegisterCustomAuthorisationProvider(IAuthorisationProvider authorisationProvider);
	}
}
