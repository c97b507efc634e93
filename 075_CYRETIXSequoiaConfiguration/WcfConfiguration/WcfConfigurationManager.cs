/*
 * Exposes a DiagnosticsFileManager for data binding. IsDiagnosticsEnabled reads and writes
 * straight through to it, Save delegates to it, and its PropertyChanged events are re-raised with
 * this object as the sender. Construction fails just as the file manager's does when the file is
 * missing.
 */
#region Using Directives

using System.ComponentModel;
using System.Linq.Expressions;
using CYRETIX.Common;

#endregion

namespace CYRETIX.Sequoia.Configuration.WcfConfiguration
{
    public class WcfConfigurationManager : INotifyPropertyChanged
    {
        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Data

        readonly IWcfConfigurationFileManager m_FileManager;

        #endregion

        #region Properties

        public bool IsDiagnosticsEnabled
        {
            get { return m_FileManager.IsDiagnosticsEnabled; }
            set { m_FileManager.IsDiagnosticsEnabled = value; }
        }

        #endregion

        #region Construction

        public WcfConfigurationManager(string fileName)
        {
            m_FileManager = new DiagnosticsFileManager(fileName);
            m_FileManager.PropertyChanged += OnFileManagerPropertyChanged;
        }

        #endregion

        #region Methods

        public bool Save()
        {
            return m_FileManager.Save();
        }

        void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        void OnFileManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsDiagnosticsEnabled changes are forwarded; other property names from the file
            // manager are dropped.
            if (e.PropertyName == this.GetMemberName(x => x.IsDiagnosticsEnabled))
                RaisePropertyChanged(e.PropertyName);
        }

        public override string ToString()
        {
            // The constructor always sets the field or throws, so this returns the file manager's
            // type name.
            if (m_FileManager != null)
                return m_FileManager.GetType().ToString();

            return "Uninitilised Wcf Configuration manager";
        }

        #endregion
    }
}
