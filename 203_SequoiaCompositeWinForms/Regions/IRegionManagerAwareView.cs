/*
 * Lets a view be given a Composite Application region manager.
 */
#region

using Microsoft.Practices.Composite.Regions;

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.Regions
{
	public interface IRegionManagerAwareView
	{
		IRegionManager RegionManager { get; set; }
	}
}
