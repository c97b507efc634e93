namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Who sees a navigation folder (its SecurityLevel): the folder editor offers 1 "Just Me" and 2 "Whole Organisation";
    /// 0 is a folder with no visibility set, which the folder queries show to everyone.
    /// </summary>
    public enum NavigationFolderSecurityLevels
    {
        Deleted = 0,
        Private = 1,
        Public = 2
    }
}
