/*
 * Keeps the state of the account import screen: the source file name, the user list and selected
 * user context, and a BindingList of row objects exposed through a BindingSource for a grid. The
 * importer calls AddAccount once per parsed row, which wraps the domain entities in a new
 * AccountDataViewObject and appends it, so the bound list updates as rows arrive; ClearData
 * empties it again. Setters of DataSource and SelectedUserContext raise PropertyChanged for bound
 * controls.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.User;

namespace CYRETIX.Sequoia.Toolbox.DataImportingAddin.AccountDataImporter
{
    public class AccountDataImporterViewObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string m_DataSource;
        public string DataSource
        {
            get { return m_DataSource; }
            set { m_DataSource = value; OnPropertyChanged("DataSource"); }
        }

        public BindingSource AccountRowBindingSource { get; private set; }

        public IList<UserViewObject> SequoiaUsers { get; set; }

        private UserViewObject m_SelectedUserContext;
        public UserViewObject SelectedUserContext
        {
            get { return m_SelectedUserContext; }
            set { m_SelectedUserContext = value; OnPropertyChanged("SelectedUserContext"); }
        }

        public BindingList<AccountDataViewObject> AccountData { get; private set; }

        public AccountDataImporterViewObject()
        {
            AccountData = new BindingList<AccountDataViewObject>();
            // The BindingSource is built over this same list instance, so rows added through
            // AddAccount reach controls bound to either one.
            AccountRowBindingSource = new BindingSource() { DataSource = AccountData };
        }

        public AccountDataViewObject AddAccount(IAccount domainAccount, ICrmDeclarationDefaultData declarationDefaults)
        {
            var accountDataViewObject = new AccountDataViewObject();
            accountDataViewObject.SetWrappedEntities(domainAccount, declarationDefaults);
            AccountData.Add(accountDataViewObject);

            return accountDataViewObject;
        }

        public void ClearData()
        {
            AccountData.Clear();
            // Raises one more reset notification so bound controls redraw from the now empty list.
            AccountData.ResetBindings();
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot cause a null dereference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
