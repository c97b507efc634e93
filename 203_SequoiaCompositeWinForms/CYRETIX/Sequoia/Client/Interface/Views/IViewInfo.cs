namespace CYRETIX.Sequoia.Client.Interface.Views
{
	/// <summary>
	/// Contains methods or properties that are common to view information 
	/// objects. These are objects that returned by <see ref="IViewInfoProvider">
	/// </see> and contain information about a view.
	/// </summary>
	public interface IViewInfo
	{
		/// <summary>
		/// Gets or sets the value associated with a named piece of view information.
		/// </summary>
		object this[object index] { get; set; }

		/// <summary>
		/// Gets the value associated with a named piece of view information.
		/// </summary>
		/// <typeparam name="T">The type of the data held in the ViewInfo collection.</typeparam>
		/// <param name="index">The named label for the piece of view information.</param>
		T SafeGet<T>(object index);

		/// <summary>
		/// Gets the value associated with a named piece of view information.
		/// </summary>
		/// <typeparam name="T">The type of the data held in the ViewInfo collection.</typeparam>
		/// <param name="index">The named label for the piece of view information.</param>
		/// <param name="defaultValue">The value to use when no value is held for the label.</param>
		T SafeGet<T>(object index, T defaultValue);

		/// <summary>
		/// Add a new piece of information to the collection.
		/// </summary>
		/// <param name="index">The named label for the piece of view information.</param>
		/// <param name="value">The actual view info item.</param>
		/// <Status>Stable</Status>
		void Add(object index, object value);

		/// <summary>
		/// Remove a piece of information from the collection.
		/// </summary>
		/// <param name="index">The label of the piece of view information to remove.</param>
		/// <Status>Stable</Status>
		void Remove(object index);
	}
}
