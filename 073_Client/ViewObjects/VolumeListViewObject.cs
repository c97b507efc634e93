namespace CYRETIX.Sequoia.Tariff.Client.ViewObjects
{
    /// <summary>
    /// This class is used by the area that displays the list of Volume Categories
    /// and Volumes that can be selected
    /// </summary>
    public class VolumeListViewObject
    {
        public string Description { get; set; }

        /// <summary>
        /// This is the actual description that will be displayed to the user
        /// </summary>
        public string DisplayName { get; set; }

        public int SortOrder { get; set; }
    }
}
