namespace CYRETIX.Sequoia.Client.Interface.Views
{
	/// <summary>
	/// Describes a provider of view information which may uniquley identify a piece of 
	/// view information, its type, size, location, etc.
	/// </summary>
	public interface IViewInfoProvider
	{
		/// <summary>
		///  Provides an object which contains a collection view information key/value pairs.
		/// </summary>
		IViewInfo GetViewInfo();
	}
}
