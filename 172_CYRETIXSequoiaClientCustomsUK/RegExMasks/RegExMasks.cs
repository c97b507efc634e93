// Written for the build: the edit masks (regular expressions) that the template save dialog's designer code gives its boxes; no file
// of the first commit holds them. The patterns are those the CDS module's twin dialog (129's CdsSaveTemplateDialog) writes out.
namespace CYRETIX.Sequoia.Client.Customs.UK.RegExMasks
{
    public static class RegExMasks
    {
        public const string AccountShortCode = "[A-Z0-9_]{1,20}";

        public const string TemplateName = "[A-Za-z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,200}";
    }
}
