using System.ComponentModel;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    /// <summary>
    /// Factory class for instansiating new BindingSource instances.
    /// </summary>
    public class BindingSourceFactory
    {
        /// <summary>
        /// Makes a new instanse of binding source around the given data source.
        /// </summary>
        /// <param name="dataSource">The entity oto which the source is bound.</param>
        /// <returns>An initialized <see cref="BindingSource"/></returns>
        public BindingSource MakeUpdatableBindingSource(IBindingList dataSource)
        {
            var innerSource = new BindingSource();
            ((ISupportInitialize)(innerSource)).BeginInit();
            innerSource.DataSource = dataSource.GetType(); //Set generic type
            ((ISupportInitialize)(innerSource)).EndInit();
            innerSource.DataSource = dataSource; //Then actual datasource
            return innerSource;
        }
    }
}
