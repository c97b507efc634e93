/*
 * Defines the abstract typed row for the CfspFrontierSummary table on top of the persistence
 * library's business-object base. Each scalar property reads and writes one column of the row's
 * CfspFrontierSummaryDataTable. The two Declaration properties and the CfspSupplementarySummaries
 * list follow named relations to other entities. Every public getter and setter first hands the
 * call to GetInterceptor or SetInterceptor together with a delegate to a private Impl method, and
 * runs that Impl itself only when the interceptor reports that it did not handle the call. The
 * static EntityColumn fields describe the same eight columns that the table class maps.
 */
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	/// <summary>
	/// Rows are built as CfspFrontierSummary instances by
	/// CfspFrontierSummaryDataTable.NewRowFromBuilder, so the members here run on that concrete
	/// type.
	/// </summary>
	[Serializable]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="This is the auto-generated code from DevForce")]
	public abstract class CfspFrontierSummaryDataRow : DeclarationBusinessObjectBase, IRdbEntity
	{		
		/// <summary>
		/// The builder comes from the owning table when it creates a row; this constructor adds no
		/// state of its own.
		/// </summary>
		protected CfspFrontierSummaryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		[BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public CfspFrontierSummaryDataTable TypedTable
		{
			get
			{
				// Casts the row's Table, so a row held by any other table type throws
				// InvalidCastException here; every column property below goes through this cast.
				return ((CfspFrontierSummaryDataTable)(this.Table));
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType()
		{
			// Static, so callers can find the table type without a row instance.
			return typeof(CfspFrontierSummaryDataTable);
		}

		[BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			get
			{
				// Virtual, so a subclass can override it to supply its own clause.
				return "";
			}
		}
		
		[BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get
			{
				// Virtual with a constant result here; a subclass can override it.
				return false;
			}
		}

		/// <summary>
		/// Parent relation whose foreign key is DeclarationID; ReportedHadNoIsdOnFsd is a second
		/// relation to the same Declaration type through a different column.
		/// </summary>
		[RelationProperty("Declaration_CfspFrontierSummary", QueryDirection.ParentQuery)]
		public virtual Declaration Declaration
		{
			get
			{
				Declaration value;
                // GetInterceptor receives the property name and a delegate to the Impl; when it
                // returns true its out value is returned as is, otherwise the Impl runs here.
                // Every property in this class repeats this pattern.
                if (this.GetInterceptor("Declaration", delegate () { return this.GetDeclarationImpl(); }, out value))
                {
                    return value;
                }

                return this.GetDeclarationImpl();
            }
            set
            {
                // SetInterceptor returning false means it did not handle the assignment, so the
                // Impl writes the column directly; when it returns true, the Impl runs only if the
                // interceptor invokes the lambda.
                if (!this.SetInterceptor("Declaration", value, newValue => this.SetDeclarationImpl(newValue)))
                {
                    this.SetDeclarationImpl(value);
                }
            }
        }

        private Declaration GetDeclarationImpl()
        {
            // Uses the manager's DefaultQueryStrategy rather than a strategy chosen per call.
            return this.GetParent<Declaration>(EntityRelations.Declaration_CfspFrontierSummary, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetDeclarationImpl(Declaration value)
        {
            // A null parent clears DeclarationIDColumn; otherwise the parent is passed together
            // with its DeclarationIDColumn, naming which parent column supplies the stored key.
            if ((value == null)) { this.SetNull(this.DeclarationIDColumn); }
            else { this.SetColumnValue(this.DeclarationIDColumn, value, value.DeclarationIDColumn); }
            // Raised on both branches, after the column is written, under the relation name rather
            // than the column name.
            this.OnPropertyChanged(new PropertyChangedEventArgs("Declaration"));
        }
		
		/// <summary>
		/// Child side of the relation; there is no setter, so the list can only be read through
		/// this property.
		/// </summary>
		[RelationProperty("CfspFrontierSummary_CfspSupplementarySummary", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<CfspSupplementarySummary> CfspSupplementarySummaries
		{
            get
            {
                ReadOnlyEntityList<CfspSupplementarySummary> value;
                if (this.GetInterceptor("CfspSupplementarySummaries", delegate () { return this.GetCfspSupplementarySummariesImpl(); }, out value))
                {
                    return value;
                }

                return this.GetCfspSupplementarySummariesImpl();
            }
        }

        private ReadOnlyEntityList<CfspSupplementarySummary> GetCfspSupplementarySummariesImpl()
        {
            // Unlike the parent getters, no query strategy is passed here.
            return this.GetManagedChildren<CfspSupplementarySummary>(EntityRelations.CfspFrontierSummary_CfspSupplementarySummary);
        }
		
		/// <summary>
		/// Uses the relation name with the _1 suffix and stores its key in IsdDueReportedOnFsdID,
		/// so the property name differs from the column it sets.
		/// </summary>
		[RelationProperty("Declaration_CfspFrontierSummary_1", QueryDirection.ParentQuery)]
		public virtual Declaration ReportedHadNoIsdOnFsd
		{
			get
			{
				Declaration value;
                if (this.GetInterceptor("ReportedHadNoIsdOnFsd", delegate () { return this.GetReportedHadNoIsdOnFsdImpl(); }, out value))
                {
                    return value;
                }

                return this.GetReportedHadNoIsdOnFsdImpl();
            }
            set
            {
                if (!this.SetInterceptor("ReportedHadNoIsdOnFsd", value, newValue => this.SetReportedHadNoIsdOnFsdImpl(newValue)))
                {
                    this.SetReportedHadNoIsdOnFsdImpl(value);
                }
            }
        }

        private Declaration GetReportedHadNoIsdOnFsdImpl()
        {
            return this.GetParent<Declaration>(EntityRelations.Declaration_CfspFrontierSummary_1, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetReportedHadNoIsdOnFsdImpl(Declaration value)
        {
            // Same steps as SetDeclarationImpl but against IsdDueReportedOnFsdIDColumn, whose
            // descriptor and getter both allow null.
            if ((value == null)) { this.SetNull(this.IsdDueReportedOnFsdIDColumn); }
            else { this.SetColumnValue(this.IsdDueReportedOnFsdIDColumn, value, value.DeclarationIDColumn); }
            this.OnPropertyChanged(new PropertyChangedEventArgs("ReportedHadNoIsdOnFsd"));
        }
		
		/// <summary>
		/// Static column descriptors giving the owning entity type, column name, CLR type and three
		/// flags; the first flag is true for just the three columns read as nullable, and the
		/// second is true only on this key column.
		/// </summary>
		public static readonly EntityColumn CfspFrontierSummaryIDEntityColumn = new EntityColumn(typeof(CfspFrontierSummary), "CfspFrontierSummaryID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.None);
		
		public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(CfspFrontierSummary), "DeclarationID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);
		
		public static readonly EntityColumn AuthorisedTraderIDEntityColumn = new EntityColumn(typeof(CfspFrontierSummary), "AuthorisedTraderID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);
		
		public static readonly EntityColumn IsdDueReportedOnFsdIDEntityColumn = new EntityColumn(typeof(CfspFrontierSummary), "IsdDueReportedOnFsdID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.None);
		
		public static readonly EntityColumn TaxPointDateEntityColumn = new EntityColumn(typeof(CfspFrontierSummary), "TaxPointDate", typeof(System.DateTime), true, false, false, FensaFen.Persistence.DataSourceAccessType.None);
		
		public static readonly EntityColumn SupplementaryDeclarationCountEntityColumn = new EntityColumn(typeof(CfspFrontierSummary), "SupplementaryDeclarationCount", typeof(int), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);
		
		/// <summary>
		/// RowVersion is also named as the concurrency column in the table's mapping.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CfspFrontierSummary), "RowVersion", typeof(int), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);
		
		public static readonly EntityColumn BranchReferenceCodeEntityColumn = new EntityColumn(typeof(CfspFrontierSummary), "BranchReferenceCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.None);
		

		/// <summary>
		/// Each column property returns the DataColumn that the typed table caches, so the Impl
		/// methods pass the same column object on every call.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn CfspFrontierSummaryIDColumn
		{
			get
			{
				return this.TypedTable.CfspFrontierSummaryIDColumn;
			}
		}
		
        /// <summary>
        /// Read-only here: the key column has no setter in this class.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CfspFrontierSummaryID
        {
            get
			{
                System.Guid value;
                if (this.GetInterceptor("CfspFrontierSummaryID", delegate () { return this.GetCfspFrontierSummaryIDImpl(); }, out value))
                {
                    return value;
                }

                return this.GetCfspFrontierSummaryIDImpl();
            }
		}

        private System.Guid GetCfspFrontierSummaryIDImpl()
        {
            // The false flag pairs with the cast to a non-nullable Guid; a null result would throw
            // on the unbox.
            return (System.Guid)(this.GetColumnValue(this.CfspFrontierSummaryIDColumn, typeof(System.Guid), false));
        }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeclarationIDColumn
		{
			get
			{
				return this.TypedTable.DeclarationIDColumn;
			}
		}
		
        /// <summary>
        /// Same column as the Declaration relation; SetDeclarationIDImpl raises no "Declaration"
        /// PropertyChanged in this code, unlike SetDeclarationImpl.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid DeclarationID
        {
            get
			{
                System.Guid value;
                if (this.GetInterceptor("DeclarationID", delegate () { return this.GetDeclarationIDImpl(); }, out value))
                {
                    return value;
                }

                return this.GetDeclarationIDImpl();
            }
            set
			{
                if (!this.SetInterceptor("DeclarationID", value, newValue => this.SetDeclarationIDImpl(newValue)))
                {
                    this.SetDeclarationIDImpl(value);
                }
            }
		}

        private System.Guid GetDeclarationIDImpl()
        {
            return (System.Guid)(this.GetColumnValue(this.DeclarationIDColumn, typeof(System.Guid), false));
        }

        private void SetDeclarationIDImpl(System.Guid value)
        {
            this.SetColumnValue(this.DeclarationIDColumn, value);
        }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn AuthorisedTraderIDColumn
		{
			get
			{
				return this.TypedTable.AuthorisedTraderIDColumn;
			}
		}
		
        /// <summary>
        /// A plain key column; this class declares no relation property for it.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid AuthorisedTraderID
        {
            get
			{
                System.Guid value;
                if (this.GetInterceptor("AuthorisedTraderID", delegate () { return this.GetAuthorisedTraderIDImpl(); }, out value))
                {
                    return value;
                }

                return this.GetAuthorisedTraderIDImpl();
            }
            set
			{
                if (!this.SetInterceptor("AuthorisedTraderID", value, newValue => this.SetAuthorisedTraderIDImpl(newValue)))
                {
                    this.SetAuthorisedTraderIDImpl(value);
                }
            }
		}

        private System.Guid GetAuthorisedTraderIDImpl()
        {
            return (System.Guid)(this.GetColumnValue(this.AuthorisedTraderIDColumn, typeof(System.Guid), false));
        }

        private void SetAuthorisedTraderIDImpl(System.Guid value)
        {
            this.SetColumnValue(this.AuthorisedTraderIDColumn, value);
        }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn IsdDueReportedOnFsdIDColumn
		{
			get
			{
				return this.TypedTable.IsdDueReportedOnFsdIDColumn;
			}
		}
		
        /// <summary>
        /// Same column that ReportedHadNoIsdOnFsd writes.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> IsdDueReportedOnFsdID
        {
            get
			{
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor("IsdDueReportedOnFsdID", delegate () { return this.GetIsdDueReportedOnFsdIDImpl(); }, out value))
                {
                    return value;
                }

                return this.GetIsdDueReportedOnFsdIDImpl();
            }
            set
			{
                if (!this.SetInterceptor("IsdDueReportedOnFsdID", value, newValue => this.SetIsdDueReportedOnFsdIDImpl(newValue)))
                {
                    this.SetIsdDueReportedOnFsdIDImpl(value);
                }
            }
		}

        private System.Nullable<System.Guid> GetIsdDueReportedOnFsdIDImpl()
        {
            // The true flag pairs with the cast to Guid?, so a null result becomes null instead of
            // failing an unbox.
            return (System.Nullable<System.Guid>)(this.GetColumnValue(this.IsdDueReportedOnFsdIDColumn, typeof(System.Guid), true));
        }

        private void SetIsdDueReportedOnFsdIDImpl(System.Nullable<System.Guid> value)
        {
            this.SetColumnValue(this.IsdDueReportedOnFsdIDColumn, value);
        }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn TaxPointDateColumn
		{
			get
			{
				return this.TypedTable.TaxPointDateColumn;
			}
		}
		
        [DBDataType(typeof(System.DateTime))]
        public virtual System.Nullable<System.DateTime> TaxPointDate
        {
            get
			{
                System.Nullable<System.DateTime> value;
                if (this.GetInterceptor("TaxPointDate", delegate () { return this.GetTaxPointDateImpl(); }, out value))
                {
                    return value;
                }

                return this.GetTaxPointDateImpl();
            }
            set
			{
                if (!this.SetInterceptor("TaxPointDate", value, newValue => this.SetTaxPointDateImpl(newValue)))
                {
                    this.SetTaxPointDateImpl(value);
                }
            }
		}

        private System.Nullable<System.DateTime> GetTaxPointDateImpl()
        {
            return (System.Nullable<System.DateTime>)(this.GetColumnValue(this.TaxPointDateColumn, typeof(System.DateTime), true));
        }

        private void SetTaxPointDateImpl(System.Nullable<System.DateTime> value)
        {
            this.SetColumnValue(this.TaxPointDateColumn, value);
        }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn SupplementaryDeclarationCountColumn
		{
			get
			{
				return this.TypedTable.SupplementaryDeclarationCountColumn;
			}
		}
		
        /// <summary>
        /// A stored value set by callers; nothing in this class ties it to the size of
        /// CfspSupplementarySummaries.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int SupplementaryDeclarationCount
        {
            get
			{
                int value;
                if (this.GetInterceptor("SupplementaryDeclarationCount", delegate () { return this.GetSupplementaryDeclarationCountImpl(); }, out value))
                {
                    return value;
                }

                return this.GetSupplementaryDeclarationCountImpl();
            }
            set
			{
                if (!this.SetInterceptor("SupplementaryDeclarationCount", value, newValue => this.SetSupplementaryDeclarationCountImpl(newValue)))
                {
                    this.SetSupplementaryDeclarationCountImpl(value);
                }
            }
		}

        private int GetSupplementaryDeclarationCountImpl()
        {
            return (int)(this.GetColumnValue(this.SupplementaryDeclarationCountColumn, typeof(int), false));
        }

        private void SetSupplementaryDeclarationCountImpl(int value)
        {
            this.SetColumnValue(this.SupplementaryDeclarationCountColumn, value);
        }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn RowVersionColumn
		{
			get
			{
				return this.TypedTable.RowVersionColumn;
			}
		}
		
        /// <summary>
        /// Settable here, but on update the table's ColumnUpdateMap replaces the written value with
        /// the expression RowVersion + 1.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int RowVersion
        {
            get
			{
                int value;
                if (this.GetInterceptor("RowVersion", delegate () { return this.GetRowVersionImpl(); }, out value))
                {
                    return value;
                }

                return this.GetRowVersionImpl();
            }
            set
			{
                if (!this.SetInterceptor("RowVersion", value, newValue => this.SetRowVersionImpl(newValue)))
                {
                    this.SetRowVersionImpl(value);
                }
            }
		}

        private int GetRowVersionImpl()
        {
            return (int)(this.GetColumnValue(this.RowVersionColumn, typeof(int), false));
        }

        private void SetRowVersionImpl(int value)
        {
            this.SetColumnValue(this.RowVersionColumn, value);
        }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn BranchReferenceCodeColumn
		{
			get
			{
				return this.TypedTable.BranchReferenceCodeColumn;
			}
		}
		
        /// <summary>
        /// The 5-character limit is declared by the attribute; the setter here passes the value on
        /// unchanged.
        /// </summary>
        [DBDataType(typeof(string))]
        [MaxTextLength(5)]
        public virtual string BranchReferenceCode
        {
            get
			{
                string value;
                if (this.GetInterceptor("BranchReferenceCode", delegate () { return this.GetBranchReferenceCodeImpl(); }, out value))
                {
                    return value;
                }

                return this.GetBranchReferenceCodeImpl();
            }
            set
			{
                if (!this.SetInterceptor("BranchReferenceCode", value, newValue => this.SetBranchReferenceCodeImpl(newValue)))
                {
                    this.SetBranchReferenceCodeImpl(value);
                }
            }
		}

        private string GetBranchReferenceCodeImpl()
        {
            // String is a reference type, so a null result casts to null without error.
            return (string)(this.GetColumnValue(this.BranchReferenceCodeColumn, typeof(string), true));
        }

        private void SetBranchReferenceCodeImpl(string value)
        {
            this.SetColumnValue(this.BranchReferenceCodeColumn, value);
        }
	}
}
