namespace CYRETIX.Common.IO
{
    public interface IExternalPackageContent
    {
        /// <summary>
        /// This method will write the package content's contents
        /// directly to its destined folder
        /// </summary>
        void Deploy();
    }
}
