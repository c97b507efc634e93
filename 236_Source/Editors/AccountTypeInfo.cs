using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    /// <summary>
    /// The information class concerning account type.
    /// </summary>
    public class AccountTypeInfo : ICheckedListBoxDataItem
    {
        #region Properties

        /// <summary>
        /// Gets the account type initiated in this class.
        /// </summary>
        public AccountType AccountType { get; private set; }

        #endregion

        #region ICheckedListBoxDataItem Members

        private bool m_ItemCheckState;

        /// <summary>
        /// Gets or sets the state of the item check. Set this value to true by default to pre-associate the account type to the account.
        /// </summary>
        public bool ItemCheckState
        {
            get { return m_ItemCheckState; }
            set
            {
                if (m_ItemCheckState == value)
                    return;

                m_ItemCheckState = value;
                RaiseItemCheckStateChanged();
            }
        }

        #endregion

        #region IListBoxDataItem Members

        /// <summary>
        /// Retrieves the actual account type name to the list box control.
        /// </summary>
        public string Name
        {
            get { return AccountType.ToString(); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountTypeInfo" /> class with the specified account type.
        /// </summary>
        /// <param name="accountTypeToManage">Current account type to manage.</param>
        /// <param name="alreadyAssociated">An indication of whether the account type is associated with the account entity.</param>
        public AccountTypeInfo(AccountType accountTypeToManage, bool alreadyAssociated)
        {
            AccountType = accountTypeToManage;
            ItemCheckState = alreadyAssociated;
        }

        #endregion

        #region Event Members

        public event Action<AccountType, bool> ItemCheckStateChangedEvent;

        private void RaiseItemCheckStateChanged()
        {
            if (ItemCheckStateChangedEvent == null)
                return;

            ItemCheckStateChangedEvent(AccountType, m_ItemCheckState);
        }

        #endregion
    }
}
