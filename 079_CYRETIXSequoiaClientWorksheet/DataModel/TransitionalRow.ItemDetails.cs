/*
 * Part of TransitionalRow holding a row's identity and item fields: worksheet row and item ids,
 * the UseRow and KeepSeparate flags, line and item numbers, references, product codes and three
 * country codes. Each property is a plain backing field whose getter and setter do nothing else.
 * No setter raises PropertyChanged itself; the NotifyPropertyChanged and
 * NotifyPropertyChangedEvent attributes on each property tie it to change notification. Only the
 * three country codes feed the declaration item hash in the main part of the class, so the other
 * fields here can change without changing that hash.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Worksheet.TransitionalData;

namespace CYRETIX.Sequoia.Client.Worksheet.DataModel
{
    /// <summary>
    /// Contains query results for the <see cref="WorksheetRowItem"/> collection contained within a worksheet.
    ///</summary>
    
    public partial class TransitionalRow : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field of KeepSeparate, declared apart from the property it serves.
        /// </summary>
        private bool m_KeepSeparate;
        /// <summary>
        /// A plain auto-property without the notify attributes, so it is not tied to change
        /// notification as the other properties are.
        /// </summary>
        public TransitionalDataViewObject Header { get; set; }


        private System.Guid m_WorksheetRowItemId;
        [NotifyPropertyChanged]
        [NotifyPropertyChangedEvent]
        public System.Guid WorksheetRowItemId
        {
            get 
            { 
                return this.m_WorksheetRowItemId; 
            }
            set
            {
                this.m_WorksheetRowItemId = value;
            }
        }


        private System.Guid m_WorksheetRowId;
        [NotifyPropertyChanged]
        [NotifyPropertyChangedEvent]
        public System.Guid WorksheetRowId
        {
            get 
            { 
                return this.m_WorksheetRowId; 
            }
            set
            {
                this.m_WorksheetRowId = value;
            }
        }


        private bool m_UseRow;
        [NotifyPropertyChanged]
        [NotifyPropertyChangedEvent]
        public bool UseRow
        {
            get 
            { 
                return this.m_UseRow; 
            }
            set
            {
                this.m_UseRow = value;
            }
        }


        [NotifyPropertyChanged]
        [NotifyPropertyChangedEvent]
        public bool KeepSeparate
        {
            get 
            { 
                return this.m_KeepSeparate; 
            }
            set
            {
                this.m_KeepSeparate = value;
            }
        }


        /// <summary>
        /// Line and item numbers stay 0 until set and are not part of the declaration item hash, so
        /// renumbering rows leaves their hash unchanged.
        /// </summary>
        private int m_LineNumber;
        [NotifyPropertyChanged]
        [NotifyPropertyChangedEvent]
        public int LineNumber
        {
            get 
            { 
                return this.m_LineNumber; 
            }
            set
            {
                this.m_LineNumber = value;
            }
        }


        private int m_ItemNumber;
        [NotifyPropertyChanged]
        [NotifyPropertyChangedEvent]
        public int ItemNumber
        {
            get 
            { 
                return this.m_ItemNumber; 
            }
            set
            {
                this.m_ItemNumber = value;
            }
        }


        /// <summary>
        /// WorksheetReference, OrderNumber, ProductCode and Sku stay outside the declaration item
        /// hash. OrderNumber is a different field from the QuotaOrderNumber that the hash does
        /// read.
        /// </summary>
        private string m_WorksheetReference;
        [NotifyPropertyChanged]
        [NotifyPropertyChangedEvent]
        public string WorksheetReference
        {
            get
            {
                return this.m_WorksheetReference;
            }
            set
            {
                this.m_WorksheetReference = value;
            }
        }


        private string m_OrderNumber;
        [NotifyPropertyChanged]
        [NotifyPropertyChangedEvent]
        public string OrderNumber
        {
            get 
            { 
                return this.m_OrderNumber; 
            }
            set
            {
                this.m_OrderNumber = value;
            }
        }


        private string m_ProductCode;
        [NotifyPropertyChanged]
        [NotifyPropertyChangedEvent]
        public string ProductCode
        {
            get 
            { 
                return this.m_ProductCode; 
            }
            set
            {
                this.m_ProductCode = value;
            }
        }


        private string m_Sku;
        [NotifyPropertyChanged]
        [NotifyPropertyChangedEvent]
        public string Sku
        {
            get 
            { 
                return this.m_Sku; 
            }
            set
            {
                this.m_Sku = value;
            }
        }


        /// <summary>
        /// One of the three country codes the declaration item hash reads. There, null and empty
        /// hash alike, while case and spaces count, so 'GB' and 'gb' differ.
        /// </summary>
        private string m_DestinationCountry;
        [NotifyPropertyChanged]
        [NotifyPropertyChangedEvent]
        public string DestinationCountry
        {
            get 
            { 
                return this.m_DestinationCountry; 
            }
            set
            {
                this.m_DestinationCountry = value;
            }
        }


        /// <summary>
        /// Hashed when the configurator's UseDispatchCountry flag is on, and always by the
        /// parameterless overload.
        /// </summary>
        private string m_DispatchCountry;
        [NotifyPropertyChanged]
        [NotifyPropertyChangedEvent]
        public string DispatchCountry
        {
            get 
            { 
                return this.m_DispatchCountry; 
            }
            set
            {
                this.m_DispatchCountry = value;
            }
        }


        /// <summary>
        /// Hashed when UseOriginCountry is on; like the other codes, it is not trimmed first.
        /// </summary>
        private string m_OriginCountry;
        [NotifyPropertyChanged]
        [NotifyPropertyChangedEvent]
        public string OriginCountry
        {
            get 
            { 
                return this.m_OriginCountry; 
            }
            set
            {
                this.m_OriginCountry = value;
            }
        }
    }
}
