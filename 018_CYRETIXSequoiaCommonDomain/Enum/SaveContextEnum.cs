namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	/// <summary>
	/// Defines the Save context in the SaveContext class, determining what the context is.
	/// </summary>
	public enum SaveContextEnum
	{
		/// <summary>
		/// Context is equal to an add operation.
		/// </summary>
		Add = 0,

		/// <summary>
		/// Context is equal to an edit operation.
		/// </summary>
		Update = 1,

		/// <summary>
		/// Context is equal to a delete operation.
		/// </summary>
		Delete = 2,

		Create = Add // the name the CDS client module's item favourites presenter gives an add (written for the build)
	}
}
