/*
 * Exposes an account's NCTS default record as two bindable properties, creating the record only
 * when needed. Built from an existing CrmNctsDefault, it edits that record. Built from an Account,
 * it holds no record, so the getters return false or an empty string. In that case the first
 * setter call adds the record through Account.AddNctsDefault before writing to it. Each setter
 * raises PropertyChanged with its own property name.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Ncts.CrmNctsDefaultEditor
{
    public class CrmNctsDefaultEditorViewObject : INotifyPropertyChanged
    {
        private CrmNctsDefault m_CrmNctsDefault;
        /// <summary>
        /// This stays null when the object is built from a record; EnsureBusinessObjectExists reads
        /// it only while the record is a null object.
        /// </summary>
        private readonly Account m_Account;

        public bool IsMovementPrincipal
        {
            get
            {
                return ((m_CrmNctsDefault.IsBusinessObjectNull()) ? false : m_CrmNctsDefault.IsMovementPrincipal);
            }

            set
            {
                EnsureBusinessObjectExists();
                m_CrmNctsDefault.IsMovementPrincipal = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.IsMovementPrincipal));
            }
        }

        public string SenderEori
        {
            get
            {
                // SenderEori is stored in the record's NctsDeclarationTraderIdentity field.
                return ((m_CrmNctsDefault.IsBusinessObjectNull()) ? string.Empty : m_CrmNctsDefault.NctsDeclarationTraderIdentity);
            }

            set
            {
                EnsureBusinessObjectExists();
                m_CrmNctsDefault.NctsDeclarationTraderIdentity = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.SenderEori));
            }
        }

        public CrmNctsDefaultEditorViewObject(CrmNctsDefault recordToManage)
        {
            m_CrmNctsDefault = recordToManage;
        }

        public CrmNctsDefaultEditorViewObject(Account accountToCreateRecordFrom)
        {
            m_Account = accountToCreateRecordFrom;
        }

        /// <summary>
        /// For example, when an account-built object first has SenderEori set, the record is added
        /// here and later writes reuse it.
        /// </summary>
        private void EnsureBusinessObjectExists()
        {
            if (m_CrmNctsDefault.IsBusinessObjectNull())
            {
                m_CrmNctsDefault = m_Account.AddNctsDefault();
            }
        }

        private void RaisePropertyChangedNotification(string propName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
