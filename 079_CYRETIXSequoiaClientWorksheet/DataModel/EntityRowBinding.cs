/*
 * Adds duty, VAT, package and supporting-document values to the partial TransitionalRow as plain
 * auto-properties. Each backing field is marked NonSerialized, so these values stay on the
 * in-memory row and are skipped when the row goes through runtime serialization.
 */
using System;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Worksheet.DataModel
{
    public partial class TransitionalRow : INotifyPropertyChanged
    {
        /// <summary>
        /// The field: target puts the attribute on the compiler-generated backing field, since
        /// NonSerialized cannot be applied to a property itself.
        /// </summary>
        [field: NonSerialized]
        public string DutyType { get; set; }

        [field: NonSerialized]
        public string DutyRate { get; set; }

        [field: NonSerialized]
        public string VatRate { get; set; }    
        
        /// <summary>
        /// Nullable so a row can hold no package count at all, which is distinct from a count of
        /// zero.
        /// </summary>
        [field: NonSerialized]
        public int? PackagesNumberOf { get; set; }

        [field: NonSerialized]
        public string PackageKind { get; set; }

        [field: NonSerialized]
        public string PackagesMarksAndNumbers { get; set; }
                              
        /// <summary>
        /// Code, reference and status repeat as numbered sets: the unnumbered set comes first, then
        /// sets 2 and 3, and set 4 holds only a code and a reference.
        /// </summary>
        [field: NonSerialized]
        public string DocumentCode { get; set; }
 
        [field: NonSerialized]          
        public string DocumentReference { get; set; }
   
        [field: NonSerialized]        
        public string DocumentStatus { get; set; }   
        
        [field: NonSerialized]
        public string DocumentCode2 { get; set; }

        [field: NonSerialized]        
        public string DocumentReference2 { get; set; }

        [field: NonSerialized]        
        public string DocumentStatus2 { get; set; }  

        [field: NonSerialized]        
        public string DocumentCode3 { get; set; }       

        [field: NonSerialized]        
        public string DocumentReference3 { get; set; }          

        [field: NonSerialized]    
        public string DocumentStatus3 { get; set; }     

        [field: NonSerialized]    
        public string DocumentCode4 { get; set; }

        [field: NonSerialized]    
        public string DocumentReference4 { get; set; }
        
    }
}
