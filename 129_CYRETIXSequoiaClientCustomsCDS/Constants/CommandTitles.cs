using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Constants
{
	/// <summary>
	/// The <b>CommandTitles</b> type contains constants used for command (view) registration runtime titles.
	/// <para>
	/// <note type="note">
	/// The <b>CommandTitles</b> type is a collection of constant command titles for
	/// all the views that can be registered and consolidated across the whole Sequoia
	/// application. The purpose of this consolidation is to support command registration
	/// within the Sequoia Windows Shell.
	/// </note>
	/// </para>
	/// </summary>
	public class CommandTitles
	{
		[Description("Constant to indicate the Goods Location view title.")]
		public const string GoodsLocation = "Data - CDS - Goods Location";

		[Description("Constant to indicate the CDS Templates view title.")]
		public const string CdsTemplates = "Customs - CDS Templates";

		[Description("Constant to indicate the Test Declarations view title.")]
		public static string TestDeclarations = "Test Declarations";
	}
}
