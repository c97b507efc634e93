/*
 * Adds navigation bars by caption; one overload also takes a content panel URI and the other does
 * not.
 */
namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface INavBarService
    {
        #region Methods

        void AddNavigationBar(string caption, object contentPanelArgs);
        void AddNavigationBar(string caption, string contentPanelUri, object contentPanelArgs);

        #endregion



    }
}
