/*
 * Options for MultipleEntityOpenerPresenter.SetupPresenter: caption, title and description texts,
 * the grid builder name, and the dialog size.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.MultipleEntitySelection
{
    public class MultipleEntityOpenerPresenterArgs
    {
        public string Caption { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string GridBuilderName { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
