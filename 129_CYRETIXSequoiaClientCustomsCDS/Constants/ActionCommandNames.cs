// ReSharper disable once CheckNamespace

namespace CYRETIX.Sequoia.Client.Customs.CDS.Constants
{
	public class ActionCommandNames
	{
		public const string AddCdsGoodsLocationPrivilegeName = "command://addCdsGoodsLocation";
		public const string DeleteCdsGoodsLocationPrivilegeName = "command://deleteCdsGoodsLocation";
		public const string OpenCdsGoodsLocationEditorPrivilegeName = "command://openCdsGoodsLocationEditor";
		/// <summary>
		/// The value reads openCdsGoodsLocationList while the member name begins with Show; the
		/// literal is what the constant carries.
		/// </summary>
		public const string ShowCdsGoodsLocationListPrivilegeName = "command://openCdsGoodsLocationList";
		internal const string CreateTemplatePrivilegeAction = "action://declaration/uk/createTemplate";
		internal const string DeleteTemplatePrivilegeAction = "action://declaration/uk/deleteTemplate";
		internal const string OpenTemplatePrivilegeAction = "action://declaration/uk/openTemplate";
		internal const string CreateDeclarationFromTemplate = "action://declaration/uk/useTemplates";
		internal const string CreateDeclarationOli = "action://declaration/uk/create/oli";
		internal const string CreateDeclarationOle = "action://declaration/uk/create/ole";
		internal const string CreateDeclarationEfd = "action://declaration/uk/create/efd";
		internal const string CreateDeclarationEsp = "action://declaration/uk/create/esp";
		internal const string CreateDeclarationEsd = "action://declaration/uk/create/esd";
		internal const string CreateDeclarationElp = "action://declaration/uk/create/elp";
		internal const string CreateDeclarationEcr = "action://declaration/uk/create/ecr";
		internal const string CreateDeclarationIfd = "action://declaration/uk/create/ifd";
		internal const string CreateDeclarationIfw = "action://declaration/uk/create/ifw";
		internal const string CreateDeclarationIsd = "action://declaration/uk/create/isd";
		internal const string CreateDeclarationIsw = "action://declaration/uk/create/isw";
		internal const string CreateDeclarationSfd = "action://declaration/uk/create/sfd";
		internal const string CreateDeclarationIcr = "action://declaration/uk/create/icr";
		/// <summary>
		/// The value ends in /ice rather than echoing the member suffix Eidr.
		/// </summary>
		internal const string CreateDeclarationEidr = "action://declaration/uk/create/ice";
		/// <summary>
		/// These variants insert a live segment after create, so each differs from its counterpart
		/// above only by that segment, e.g. create/ecr becomes create/live/ecr.
		/// </summary>
		internal const string CreateLiveCdsExportDeclarationEcr = "action://declaration/uk/create/live/ecr";
		internal const string CreateLiveCdsExportDeclarationEfd = "action://declaration/uk/create/live/efd";
		internal const string CreateLiveCdsExportDeclarationElp = "action://declaration/uk/create/live/elp";
		internal const string CreateLiveCdsExportDeclarationEsd = "action://declaration/uk/create/live/esd";
		internal const string CreateLiveCdsExportDeclarationEsp = "action://declaration/uk/create/live/esp";
		internal const string CreateLiveCdsExportDeclarationOle = "action://declaration/uk/create/live/ole";
		internal const string CreateLiveCdsExportDeclaration = "action://declaration/uk/create/live/cds";
		/// <summary>
		/// The remaining actions drop the declaration/uk prefix and use their own path roots.
		/// </summary>
		internal const string CreateFsdDeclaration = "action://cfsp/fsd/create";
		internal const string CreateSafetyAndSecurityDeclaration = "action://safetyandsecurity/declaration/create";
		internal const string AmendSafetyAndSecurityDeclaration = "action://safetyandsecurity/declaration/amend";
		internal const string DeleteSafetyAndSecurityDeclaration = "action://safetyandsecurity/declaration/delete";
		internal const string SendSafetyAndSecurityDeclaration = "action://safetyandsecurity/declaration/send";
		internal const string CreateIcsDeclaration = "action://safetyandsecurity/ics2/declaration/create";
		internal const string AmendIcsDeclaration = "action://safetyandsecurity/ics2/declaration/amend";
		/// <summary>
		/// These two are static fields, not const, so they are read at run time and can be
		/// reassigned; their values are human-readable names rather than scheme-prefixed
		/// identifiers.
		/// </summary>
		internal static string SafetyAndSecurityDeclarationQueryBuilderName = "Find S&S Declarations";
		internal static string FindCdsOleDeclarationQueryBuilderName = "Find OLE";
	}
}
