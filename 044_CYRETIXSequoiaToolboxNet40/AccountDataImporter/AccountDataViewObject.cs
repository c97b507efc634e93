/*
 * Presents one imported account as a flat, bindable row over two domain objects: the account, with
 * its first address, and the declaration defaults. Most string properties read and write straight
 * through to those objects and raise PropertyChanged, so edits in the grid change the entities
 * themselves. DefermentPrefix and DefaultRepresentation are kept as text in this object, while
 * their Guid counterparts live on the defaults entity. SetWrappedEntities must run before any
 * pass-through property is read or set, since each of them dereferences the wrapped objects.
 * IsValid, ValidationStatusIcon and ValidationErrors carry validation results for display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Toolbox.DataImportingAddin.AccountDataImporter
{
    public class AccountDataViewObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public IAccount WrappedAccount { get; private set; }
        /// <summary>
        /// First() throws when the account has no addresses, so every address property relies on
        /// the account carrying at least one; the CSV importer supplies exactly one primary
        /// address.
        /// </summary>
        public IAccountAddress WrappedAccountAddress { get { return WrappedAccount.Addresses.First(); } }
        public ICrmDeclarationDefaultData WrappedDeclarationDefaults { get; private set; }

        public string AccountName
        {
            get { return WrappedAccount.Name; }
            set { WrappedAccount.Name = value; OnPropertyChanged("AccountName"); }
        }
        public string ShortCode
        {
            get { return WrappedAccount.ShortCode; }
            // Any non-null value is stored upper-cased, e.g. "abc1" becomes "ABC1"; null is stored
            // as null.
            set { WrappedAccount.ShortCode = value != null ? value.ToUpper() : null; OnPropertyChanged("ShortCode"); }
        }
        public string AccountNumber
        {
            get { return WrappedAccount.AccountNumber; }
            set { WrappedAccount.AccountNumber = value; OnPropertyChanged("AccountNumber"); }
        }
        public string Eori
        {
            get { return WrappedAccount.Eori; }
            set { WrappedAccount.Eori = value; OnPropertyChanged("Eori"); }
        }
        public string Street1
        {
            get { return WrappedAccountAddress.Street1; }
            set { WrappedAccountAddress.Street1 = value; OnPropertyChanged("Street1"); }
        }
        public string Street2
        {
            get { return WrappedAccountAddress.Street2; }
            set { WrappedAccountAddress.Street2 = value; OnPropertyChanged("Street2"); }
        }
        public string Street3
        {
            get { return WrappedAccountAddress.Street3; }
            set { WrappedAccountAddress.Street3 = value; OnPropertyChanged("Street3"); }
        }
        public string City
        {
            get { return WrappedAccountAddress.City; }
            set { WrappedAccountAddress.City = value; OnPropertyChanged("City"); }
        }
        public string State
        {
            get { return WrappedAccountAddress.State; }
            set { WrappedAccountAddress.State = value; OnPropertyChanged("State"); }
        }
        public string PostCode
        {
            get { return WrappedAccountAddress.PostCode; }
            set { WrappedAccountAddress.PostCode = value; OnPropertyChanged("PostCode"); }
        }
        public string CountryCode
        {
            get { return WrappedAccountAddress.CountryCode; }
            set { WrappedAccountAddress.CountryCode = value; OnPropertyChanged("CountryCode"); }
        }
        /// <summary>
        /// CountryId, DefermentPrefixId and DefaultRepresentationId set their entity values without
        /// raising PropertyChanged.
        /// </summary>
        public Guid? CountryId
        {
            get { return WrappedAccount.CountryId; }
            set { WrappedAccount.CountryId = value; }
        }
        public string TelephoneNumber
        {
            get { return WrappedAccount.MainPhone; }
            set { WrappedAccount.MainPhone = value; OnPropertyChanged("TelephoneNumber"); }
        }
        public string Fax
        {
            get { return WrappedAccount.Fax; }
            set { WrappedAccount.Fax = value; OnPropertyChanged("Fax"); }
        }
        /// <summary>
        /// Holds only the prefix text; setting it does not touch DefermentPrefixId, which is set on
        /// its own.
        /// </summary>
        private string m_DefermentPrefix;
        public string DefermentPrefix
        {
            get { return m_DefermentPrefix; }
            set { m_DefermentPrefix = value; OnPropertyChanged("DefermentPrefix"); }
        }
        public Guid? DefermentPrefixId
        {
            get { return WrappedDeclarationDefaults.DefermentPrefixId; }
            set { WrappedDeclarationDefaults.DefermentPrefixId = value; }
        }
        public string DefermentNumber
        {
            get { return WrappedDeclarationDefaults.DefermentNumber; }
            set { WrappedDeclarationDefaults.DefermentNumber = value; OnPropertyChanged("DefermentNumber"); }
        }
        /// <summary>
        /// As with DefermentPrefix, the text is held here and RepresentationId on the defaults
        /// entity is set separately.
        /// </summary>
        private string m_DefaultRepresentation;
        public string DefaultRepresentation
        {
            get { return m_DefaultRepresentation; }
            set { m_DefaultRepresentation = value; OnPropertyChanged("DefaultRepresentation"); }
        }
        public Guid? DefaultRepresentationId
        {
            get { return WrappedDeclarationDefaults.RepresentationId; }
            set { WrappedDeclarationDefaults.RepresentationId = value; }
        }

        /// <summary>
        /// Plain flag with no change notification; the status icon converter reads it to choose
        /// between a warning image and a blank one.
        /// </summary>
        public bool IsValid { get; set; }
        private Image m_ValidationStatusIcon;
        public Image ValidationStatusIcon
        {
            get { return m_ValidationStatusIcon; }
            // A null icon is replaced by a blank 10 by 10 bitmap, so bound image cells always
            // receive an Image.
            set { m_ValidationStatusIcon = value ?? new Bitmap(10, 10); OnPropertyChanged("ValidationStatusIcon"); }
        }

        /// <summary>
        /// A public field rather than a property, so data binding does not see it; callers add and
        /// read messages directly.
        /// </summary>
        public List<string> ValidationErrors = new List<string>();

        /// <summary>
        /// Replaces both wrapped references and raises no change notification for the properties
        /// that now read different entities.
        /// </summary>
        public void SetWrappedEntities(IAccount domainAccount, ICrmDeclarationDefaultData declarationDefaults)
        {
            WrappedAccount = domainAccount;
            WrappedDeclarationDefaults = declarationDefaults;
        }

        /// <summary>
        /// Same handler copy pattern as the screen view object.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
