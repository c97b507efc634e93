/*
 * Exposes a read-only string tag for the controls that implement it.
 */
namespace CYRETIX.Sequoia.Client.Interface.TagableControl
{
    public interface ITagableControl
    {
        #region Properties

        string Tag { get;  }
        #endregion
    }
}
