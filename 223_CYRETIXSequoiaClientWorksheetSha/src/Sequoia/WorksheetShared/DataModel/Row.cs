/*
 * Holds the statement fields of a worksheet row in four numbered groups (2 to 5), each made of a
 * code, a hidden text code and a text, plus a single hidden text code numbered 1. Attributes on
 * each property drive grid layout, lookup editing and serialization. IsProtoMember numbers run
 * from 5 to 17 without gaps across this part, and each code's ControlBindRename Id equals its
 * proto number. Only the text-code setters call MarkDirty; the codes and texts are plain stored
 * fields.
 */
#pragma warning disable 1591
using System.ComponentModel;
using CYRETIX.Common.Winforms.ControlBinding;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Patterns;
using CYRETIX.Sequoia.Common.Domain.Validation;
using System.Resources;
using System.Diagnostics.CodeAnalysis;
namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
	public partial class Row : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged, ILookupUnboundEntity
	{



 #region Properties

        /// <summary>
        /// Hidden from the grid by Setting(Visible = false) but still serialized as proto member 5.
        /// </summary>
        private string _AiStatementTextCode1 = null;
        [Setting(Visible = false)]
        [IsProtoMember(5)]
        public virtual string AiStatementTextCode1
        {
            get { return _AiStatementTextCode1; }
            set
            {
                _AiStatementTextCode1 = value;
                // Every assignment calls MarkDirty, even when the new value equals the old one,
                // because no comparison comes first.
                MarkDirty();
            }
        }
        
        
        private string _AiStatementCode2 = null;
        /// <summary>
        /// The caption key is BS_Statement_1 although the property is numbered 2. Captions count
        /// from 1 and property suffixes from 2, so code N uses key BS_Statement_(N-1); for example,
        /// code 4 uses BS_Statement_3.
        /// </summary>
        [StringLength(10)]
        [Caption("BS_Statement_1")]
        [Setting(ReadOnly=true, Resizable=false, TextAlign="Right", Width=100, AutoSizeMode="None")]
        [ControlType(ControlType = typeof(DevExpress.XtraEditors.ButtonEdit), MemberName = "AiStatementCode2", LookupSettings = "MfSummarySection=Balance SheetsDisplayValue=Description")]
        [ControlBindRename(Id = 6)]
        [IsProtoMember(6)]
        [IndexColumnName(ColumnNames = "AiStatementCode")]
        public string AiStatementCode2
        {
            // The same IndexColumnName sits on the property, the getter's return value and the
            // setter's parameter, so every attribute target of codes 2 to 5 names the one column
            // AiStatementCode.
            [return: IndexColumnName(ColumnNames = "AiStatementCode")]
            get { return _AiStatementCode2; }
            [param: IndexColumnName(ColumnNames = "AiStatementCode")]
			set { _AiStatementCode2 = value; }
        }

        
        
        
        /// <summary>
        /// Hidden text code for group 2, serialized as proto member 7.
        /// </summary>
        private string _AiStatementTextCode2 = null;
        [Setting(Visible = false)]
        [IsProtoMember(7)]
        public virtual string AiStatementTextCode2
        {
            get { return _AiStatementTextCode2; }
            set
            {
                _AiStatementTextCode2 = value;
                // Marks the row dirty on every write, whether or not the value changed.
                MarkDirty();
            }
        }
        
        
        /// <summary>
        /// Carries no Setting or Caption attribute here; its setter, like the code setters, skips
        /// MarkDirty.
        /// </summary>
        private string _AiStatementText2 = null;
        [IsProtoMember(8)]
        public string AiStatementText2
        {
            get { return _AiStatementText2; }
			set { _AiStatementText2 = value; }
        }

        
        
        
        /// <summary>
        /// Group 3 repeats group 2's layout with proto numbers 9 to 11 and caption key
        /// BS_Statement_2.
        /// </summary>
        private string _AiStatementCode3 = null;
        [StringLength(10)]
        [Caption("BS_Statement_2")]
        [Setting(ReadOnly=true, Resizable=false, TextAlign="Right", Width=100, AutoSizeMode="None")]
        [ControlType(ControlType = typeof(DevExpress.XtraEditors.ButtonEdit), MemberName = "AiStatementCode3", LookupSettings = "MfSummarySection=Balance SheetsDisplayValue=Description")]
        [ControlBindRename(Id = 9)]
        [IsProtoMember(9)]
        [IndexColumnName(ColumnNames = "AiStatementCode")]
        public string AiStatementCode3
        {
            [return: IndexColumnName(ColumnNames = "AiStatementCode")]
            get { return _AiStatementCode3; }
            [param: IndexColumnName(ColumnNames = "AiStatementCode")]
			set { _AiStatementCode3 = value; }
        }

        
        
        
        private string _AiStatementTextCode3 = null;
        [Setting(Visible = false)]
        [IsProtoMember(10)]
        public virtual string AiStatementTextCode3
        {
            get { return _AiStatementTextCode3; }
            set
            {
                _AiStatementTextCode3 = value;
                // Same unconditional MarkDirty call as the other text codes.
                MarkDirty();
            }
        }
        
        
        /// <summary>
        /// Plain text for group 3, proto member 11, with no MarkDirty call.
        /// </summary>
        private string _AiStatementText3 = null;
        [IsProtoMember(11)]
        public string AiStatementText3
        {
            get { return _AiStatementText3; }
			set { _AiStatementText3 = value; }
        }

        
        
        
        /// <summary>
        /// Group 4 uses proto numbers 12 to 14 and caption key BS_Statement_3.
        /// </summary>
        private string _AiStatementCode4 = null;
        [StringLength(10)]
        [Caption("BS_Statement_3")]
        [Setting(ReadOnly=true, Resizable=false, TextAlign="Right", Width=100, AutoSizeMode="None")]
        [ControlType(ControlType = typeof(DevExpress.XtraEditors.ButtonEdit), MemberName = "AiStatementCode4", LookupSettings = "MfSummarySection=Balance SheetsDisplayValue=Description")]
        [ControlBindRename(Id = 12)]
        [IsProtoMember(12)]
        [IndexColumnName(ColumnNames = "AiStatementCode")]
        public string AiStatementCode4
        {
            [return: IndexColumnName(ColumnNames = "AiStatementCode")]
            get { return _AiStatementCode4; }
            [param: IndexColumnName(ColumnNames = "AiStatementCode")]
			set { _AiStatementCode4 = value; }
        }

        
        
        
        private string _AiStatementTextCode4 = null;
        [Setting(Visible = false)]
        [IsProtoMember(13)]
        public virtual string AiStatementTextCode4
        {
            get { return _AiStatementTextCode4; }
            set
            {
                _AiStatementTextCode4 = value;
                // Marks the row dirty on every write.
                MarkDirty();
            }
        }
        
        
        /// <summary>
        /// Plain text for group 4, proto member 14.
        /// </summary>
        private string _AiStatementText4 = null;
        [IsProtoMember(14)]
        public string AiStatementText4
        {
            get { return _AiStatementText4; }
			set { _AiStatementText4 = value; }
        }

        
        
        
        /// <summary>
        /// Group 5 uses proto numbers 15 to 17 and caption key BS_Statement_4, so 17 is the highest
        /// proto number in this part.
        /// </summary>
        private string _AiStatementCode5 = null;
        [StringLength(10)]
        [Caption("BS_Statement_4")]
        [Setting(ReadOnly=true, Resizable=false, TextAlign="Right", Width=100, AutoSizeMode="None")]
        [ControlType(ControlType = typeof(DevExpress.XtraEditors.ButtonEdit), MemberName = "AiStatementCode5", LookupSettings = "MfSummarySection=Balance SheetsDisplayValue=Description")]
        [ControlBindRename(Id = 15)]
        [IsProtoMember(15)]
        [IndexColumnName(ColumnNames = "AiStatementCode")]
        public string AiStatementCode5
        {
            [return: IndexColumnName(ColumnNames = "AiStatementCode")]
            get { return _AiStatementCode5; }
            [param: IndexColumnName(ColumnNames = "AiStatementCode")]
			set { _AiStatementCode5 = value; }
        }

        
        
        
        private string _AiStatementTextCode5 = null;
        [Setting(Visible = false)]
        [IsProtoMember(16)]
        public virtual string AiStatementTextCode5
        {
            get { return _AiStatementTextCode5; }
            set
            {
                _AiStatementTextCode5 = value;
                // Marks the row dirty on every write, as in the other groups.
                MarkDirty();
            }
        }
        
        
        /// <summary>
        /// Last field of this part, proto member 17, with no MarkDirty call.
        /// </summary>
        private string _AiStatementText5 = null;
        [IsProtoMember(17)]
        public string AiStatementText5
        {
            get { return _AiStatementText5; }
			set { _AiStatementText5 = value; }
        }

        #endregion // Properties
	}
}
