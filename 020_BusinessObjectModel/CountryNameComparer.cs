using System.Collections.Generic;


namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Sorts Country objects by the CountryName property
    /// </summary>
    public class CountryNameComparer : IComparer<Country> {
        /// <summary>
        /// Implementation of IComparer(T) to compare two Country objects by the CountryName property
        /// </summary>
      public int Compare(Country x, Country y) {
            return x.CountryName.CompareTo(y.CountryName);
        }
    }
}
