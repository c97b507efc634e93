using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Constants
{
	/// <summary>
	/// The <b>CommandNames</b> type contains constants used for command (view) registration.
	/// <para>
	/// <note type="note">
	/// The <b>CommandNames</b> type is a collection of constant command names for
	/// all the views that can be registered and consolidated across the whole Sequoia
	/// application. The purpose of this consolidation is to support command registration
	/// within the Sequoia Windows Shell.
	/// </note>
	/// </para>
	/// </summary>
	public class CommandNames
	{
		[Description("Constant to indicate the Goods Location List view.")]
		public const string ShowGoodsLocationList = "command://showGoodsLocationList";

		[Description("Constant to indicate the CDS Templates List view.")]
		public const string ShowCdsTemplateList = "command://showCdsTemplatesList";
	}
}
