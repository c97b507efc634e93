/*
 * Holds a list of column names, defaulting to DataHash and RecordMatchHash when given null.
 * Default returns a new instance on each call, so changing one instance's Names leaves other
 * defaults untouched.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    public class NonUpdatableColumnNames
    {
        readonly List<string> m_NonUpdatableColumnNames = new List<string> { "DataHash", "RecordMatchHash" };

        /// <summary>
        /// A non-null list is stored as given, so later changes the caller makes to it show through
        /// Names.
        /// </summary>
        public NonUpdatableColumnNames(List<string> names)
        {
            Names = names;
            if (names == null)
            {
                Names = m_NonUpdatableColumnNames;
            }
        }

        public static NonUpdatableColumnNames Default
        {
            get { return new NonUpdatableColumnNames(null); }
        }
        
        public List<string> Names { get; set; }
    }
}
