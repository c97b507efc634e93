using System;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Annotations
{
	/// <summary>
	/// Specify what is considered to be used implicitly when marked
	/// with <see cref="T:CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Annotations.MeansImplicitUseAttribute"/> or <see cref="T:CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Annotations.UsedImplicitlyAttribute"/>.
	/// </summary>
	[Flags]
	public enum ImplicitUseKindFlags
	{
		Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

		/// <summary>
		/// Only entity marked with attribute considered used
		/// </summary>
		Access = 1,

		/// <summary>
		/// Indicates implicit assignment to a member
		/// </summary>
		Assign = 2,

		/// <summary>
		/// Indicates implicit instantiation of a type with fixed constructor signature.
		/// That means any unused constructor parameters won't be reported as such.
		/// </summary>
		InstantiatedWithFixedConstructorSignature = 4,

		/// <summary>
		/// Indicates implicit instantiation of a type
		/// </summary>
		InstantiatedNoFixedConstructorSignature = 8,
	}
}
