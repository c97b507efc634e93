namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
	/// <summary>
	/// Defines the behaviour expected of Declaration UCR views.
	/// </summary>
	public interface IDeclarationUcrCreationView
	{
		IDeclarationUcrCreationPresenter Presenter { get; set; }

		/// <summary>
		/// Gets or sets the reference
		/// </summary>
		string Reference { get; set; }

		/// <summary>
		/// Allows a user to specify that the reference should be taken from box 7 and written to
		/// box 7a
		/// </summary>
		bool UseReferenceFromBox07 { get; set; }

		/// <summary>
		/// Allows a user to specify that the reference should be taken from the current d.eoris number data
		/// box and written to box 7a
		/// </summary>
		bool UseDeclarantsEoriNumber { get; set; }

		/// <summary>
		/// Sets the account type of the declaration that the UCR dialog relates to
		/// </summary>
		string AccountType { get; set; }
	}
}
