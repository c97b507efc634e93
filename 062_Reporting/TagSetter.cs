/*
 * Base for helpers that fill a tag dictionary for a declaration text report. The constructor
 * stores the dictionary, report and response, and subclasses write their values in SetTags.
 */
namespace CYRETIX.Sequoia.Reporting.Reports
{
    using CYRETIX.Sequoia.BusinessObjectModel;

    public abstract class TagSetter<T> where T : System.Collections.Generic.IDictionary<string, object>
    {
        protected T TagsDictionary { get; private set; }

        protected Declaration Declaration { get; private set; }

        protected SadAcceptanceResponse ResponseData { get; private set; }

        protected DeclarationTextReportBase ReportBase { get; private set; }

        protected TagSetter(T tags, DeclarationTextReportBase reportBase, SadAcceptanceResponse responseData)
        {
            TagsDictionary = tags;
            ReportBase = reportBase;
            ResponseData = responseData;
            // The cast happens once at construction, so a null header path or a different type
            // fails here.
            Declaration = (Declaration)ResponseData.SadResponse.SadHeader.Declaration;
        }

        public abstract void SetTags();
    }
}
