using System.Drawing;

namespace CYRETIX.Sequoia.Client.Interface.FindEntities
{
    /// <summary>
    /// A view options object used when the FindEntities view is opened.
    /// </summary>
    public class FindEntitiesViewOptions
    {
        /// <summary>
        /// The name of the registered {FindManySequoiaViewUri.SequoiaView}.
        /// </summary>
        public string ViewName
        {
            get; set;
        }

        public string ViewCaption
        {
            get; set;
        }

        public string ViewTitle
        {
            get; set;
        }

        /// <summary>
        /// Used to display text under the View Title within the title bar.
        /// </summary>
        public string TitlebarDescription
        {
            get; set;
        }

        public Size DialogSize
        {
            get; set;
        }

        public string GridBuilderName
        {
            get; set;
        }

        public string DefaultFileName
        {
            get; set;
        }

        public string RepositoryName
        {
            get; set;
        }

        public string MessageBoxCaption
        {
            get; set;
        }

        public string MessageBoxMainInstruction
        {
            get; set;
        }

        public string MessageBoxText
        {
            get; set;
        }
    }
}
