namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
	/// <summary>
	/// Arguments for the question mark double click event.
	/// </summary>
	public class GridQuestionMarkArgs
	{
		/// <summary>
		/// the bound property name (case sensitive as in the entity class)
		/// </summary>
		public string BoundPropertyName { get; }

		/// <summary>
		/// Anything the user has entered so far.
		/// </summary>
		public string EnteredText { get; }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="boundPropertyName">Name of bound property</param>
		/// <param name="enteredText">Text so far entered.</param>
		public GridQuestionMarkArgs(string boundPropertyName, string enteredText)
		{
			BoundPropertyName = boundPropertyName;
			EnteredText = enteredText;
		}
	}
}
