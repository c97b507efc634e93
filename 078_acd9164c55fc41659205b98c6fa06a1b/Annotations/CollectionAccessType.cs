using System;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Annotations
{
	/// <summary>
	/// Indicates how method, constructor invocation, or property access
	/// over collection type affects the contents of the collection.
	/// Use <see cref="T:CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Annotations.CollectionAccessAttribute"/> to specify the access type.
	/// </summary>
	/// <remarks>
	/// Using this attribute only makes sense if all collection methods are marked with <see cref="T:CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Annotations.CollectionAccessAttribute"/>.
	/// </remarks>
	[Flags]
	public enum CollectionAccessType
	{
		/// <summary>
		/// Method does not use or modify content of the collection.
		/// </summary>
		None = 0,

		/// <summary>
		/// Method only reads content of the collection but does not modify it.
		/// </summary>
		Read = 1,

		/// <summary>
		/// Method can change content of the collection but does not add new elements.
		/// </summary>
		ModifyExistingContent = 2,

		/// <summary>
		/// Method can add new elements to the collection.
		/// </summary>
		UpdatedContent = ModifyExistingContent | 4
	}
}
