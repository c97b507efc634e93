/*
 * String constants shared by the MMC framework: list and text separators, node action names, a log
 * file name, two braced GUID strings and the console title.
 */
namespace CYRETIX.Sequoia.MmcFramework
{
	/// <summary>
	/// Every member is an internal const, so its value is compiled into each caller within the
	/// assembly.
	/// </summary>
	static class Constants{
		internal const string ErrorListPrefix			=	" - ";
		internal const string CloneNode					=	"CloneNode";
		internal const string DeactivateNode			=	"DeactivateNode";
		internal const string AddChildNode				=	"AddChildNode";
		internal const string AddNewChild				=	"AddNewChildNode";
		internal const string LogFileName				=	"MMCSnapIn.Log";
		internal const string Space						=	" ";
		internal const string QuestionMark				=	"?";
		internal const string ThreeDots					=	"...";
		internal const string SequoiaRootSnapInGuid		=	"{BF28D7F5-CB3A-42fe-9FF5-5D6D92131DB2}";
		internal const string SequoiaRootNodeGuid		=	"{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";
		internal const string SequoiaManagementConsole	=	"Sequoia Management Console";
	}
}
