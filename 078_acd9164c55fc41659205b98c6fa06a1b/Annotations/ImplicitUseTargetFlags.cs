using System;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Annotations
{
	/// <summary>
	/// Specify what is considered to be used implicitly when marked with <see cref="T:CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Annotations.MeansImplicitUseAttribute"/>
	/// or <see cref="T:CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Annotations.UsedImplicitlyAttribute"/>
	/// </summary>
	[Flags]
	public enum ImplicitUseTargetFlags
	{
		Default = Itself,

		Itself = 1,

		/// <summary>
		/// Members of entity marked with attribute are considered used.
		/// </summary>
		Members = 2,

		/// <summary>
		/// Entity marked with attribute and all its members considered used
		/// </summary>
		WithMembers = Itself | Members,
	}
}
