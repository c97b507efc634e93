namespace CYRETIX.Sequoia.Controls.Wpf.RtfToHtml
{
    /// <summary>
    /// Written for the build (no file of the first commit declares it): converts the RTF text that the
    /// report e-mails keep as their signature into the HTML body that they send.
    /// </summary>
    public interface IMarkupConverter
    {
        string ConvertRtfToHtml(string rtfText);
    }
}
