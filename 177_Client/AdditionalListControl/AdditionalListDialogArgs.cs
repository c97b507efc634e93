/*
 * Settings the additional-list dialog presenter reads: the grid builder name, captions, read-only
 * mode and an optional row limit.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl
{
    public class AdditionalListDialogArgs
    {
        public string GridCaption { get; set; }
        public string GridBuilderName { get; set; }
        public string DialogCaption { get; set; }
        public string EntityFriendlyName { get; set; }
        public bool IsReadOnly { get; set; }
        /// <summary>
        /// Null means the add command sets no row limit.
        /// </summary>
        public int? MaximumNumberOfRows { get; set; }
    }
}
