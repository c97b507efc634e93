namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.ComponentModel;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using System.Data.SqlTypes;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.BusinessObjectModel; // added 'using CYRETIX.Sequoia.BusinessObjectModel;' to enable easy reference to referenced BOM enitities; //
    
    /// <summary>
    ///  
    ///            /// Sequoia Code: A standardised Tax Rate code
    /// eg UN/ECE 5153 Recommendation
    /// eg Customs/OLA 'Duty, Tax or Fee type code'
    ///        /// StringMaximumLength: 3; MCL Carbon Dioxide, Carbon Dioxide Liquefied, Methyl Bromide, Halyl 13, piperonyl butoxide, Trichorfon, Azinphos-Ethyl, Hexythiazox, Methoxychlor, Azinphos-Methyl, butylate, Methomyl, Cyfluthrin, secbumetton, Metsulfuron Methyl, Dibromochloropropane, Chloroxuron, Spiromesifen, Sethoxydim, Triflumuron, Flufenacet, Oxamyl, Trichlorfon 90%, Lindane, Alachlor, Methiocarb, Clomazone, Carbaryl (yp1100), Atrazine, Bromacil, Cyromazine, Flurtamone, Diazon, Azinphos-methyl 50 wp, Atrazine 500g/kg DF , Bromophos-ethyl, Dimethoenate, Bioresmethrin, Metribuzin, Malathion 35 EC, Chlorothalonil, Benalaxyl, Diazinon 25 EC, Parathion, Urea herbicides, Chlorfenvinphos , Dichloropropene, Alachlor 48 EC, arsenic pentoxide, Chloroxuron 50 ec, Dioctyl Sodium Sulfosuccinate, Monosulfuron ester mixture, Parathion-ethyl,  Parathion-Methyl , Dithianon, Dimethoate, Thiobencarb, Chlorobromuron, Dazomet, Pentachloroanilse, Diquat dibromide, Isoproturon, Fordifen, Metoxuron, Benfluralin , Butyrac, Omethoate, Pentachloroanisole, Ethiofencarb, Bromophos, Chloropicrin, Fenbutatin-oxid, Permethrin , Thiofanoxit, Aldrin, Chlorbromuron, Chlorthal-dimethyl, Limuron 83 wp, Aldicarb, Methiocand, Oxythioquinox, Atrazin 500 SC, Carbon Tetrachloride, Naphthalene, Thiabendazole, Avermectins ,dieldrin other organochlories , Mancozeb, Chloroneb, Pentostatin, Triazophos, Chloroxufan, vinchlozolin, Carbofuran, Ethylene oxide, Pentachlorophenol, lglyceryl tripalmitate, glyceryl tripalmitate, Cyhexatin, Triforine, glyceryl tribuyrate,  glyceryl tristerate , Glyptal, Mevinphoz, Chlorpyrifos-methyl, Propoxur, Chlorfenvinphos, FENPROPIMORPH, Methfurfuril, Tricyclohexyltin hydroxide, Azinphos-methy, Metam-sodium, Carbaryl, Holomycin, Prochloraz, Cyclohexylaniline, Barthram, Terbuthylazine, Manganese, Chlorpyrifos,Naftalam, Parathion methyl, Omethonate, Etheoxyacetic acid, Butylate, Endosulfan, Acifluorofen, Phenylphenol, Chlorthiamid, Mecarbam, Dicofol, Mesotroine, Ethylene Dibromide, Fensulphothion ,bylazole , Methabenzthiazuron , Trichrfon,  Ethylene dibromide, Cyanazine, Parathion ethyl, Carbofenthion, Manganese ethylene bisdithiocarbamate , Glufosinate ammonium, DDT, Methamidophos 500 WSC, Chlordane, Barban,  Pentachlorophenol / Pentachlorophenate , Ethylene dibromide , Triadimefon, cereal fumigants, Phorate, Magnesium phosphide, Anilazine, Asulam, Benzo(a)anracene, Asulam-sodium, Monalide, Fluometuron, Simazin, Bromochlorodimethyl-hydantoin, Methomyl entmlcide, Diuron, Mixion K, Dazomet soil fumigant, Phenisopham, Methomyl insecticide, Tetrafluron, Phostebupirim, Phorate insecticide, Vapan, methyl bromide , Clofibric Acid, Triphenyltin-hydroxide, Propanil, Propoxur (Baygon), Barban , Atrazine, Trichlorphon, Flufenacet 500 gF, Chloroxuron, Propham, CMEU, Chlorpyrifos-methyl entomcide, Malathion, Chlorothalonil 600, Chlorbufam, Bromodichloroacetamide, DDVP, Vinclozolin, Dinobuton, Carbendazim, Triflualin, Diquat, Azinphosmethyl entomicide, Ca 000856, Hexachlotobenzene, Dimefox, ttrazine, Chlormequat, Ethiofencurb, Linuron, Dinocap, Ctistrazone, Trachlorfon, Eradex, Trifluralin, Vinchlozolin , Sodium methyldithiocarbamate , Tritosulfuron, Chlorpyrifos (ypIG32), Phorate insecticide , Methomyl, Napropamide, Pendimethalin, Norflurazon, Bromobutide, VamamBr, Atrazine ypIG29 Atrazina, Trichlorfon , Dicamba, Pentostalin, Dichlorprop, Metalaxyl,  Prometryne, Sethoxyaim, Dazomet, Aldrin and Dirdrin, Chlorpyriphos, Chlorpyrifos w/w, Dieldrin, Fenitrothion, Fluridone
    ///        /// Sequoia Code: The description of the Tax Override Rate
    /// [1].
    /// eg Customs/OLA 'Duty, Tax or Fee expenditure type name'
    ///        /// StringMaximumLength: 150; Min Occurs: 0; EDI: 
    ///        /// Sequoia Code: Import a Tax Rate
    ///        /// MCL false
    ///        /// Sequoia Code: Export a Tax Rate
    ///        /// MCL false
    ///    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class TaxRateDataTable : CYRETIXBusinessObjectDataTable, IRdbTable

    {
        
        #region Member Variables
        
        private DataColumn mTaxRateIDColumn;
        private DataColumn mCodeColumn;
        private DataColumn mDescriptionColumn;
        private DataColumn mIsImportColumn;
        private DataColumn mIsExportColumn;

        #endregion

        #region Constructors

        public TaxRateDataTable()
            : base() {
        }
       
        protected TaxRateDataTable(SerializationInfo pInfo, StreamingContext pContext)
           :base(pInfo, pContext)
        {
        }
        #endregion
        #region Factory Methods
        
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new TaxRate(pRowBuilder);
        }
        
        protected override Type GetRowType() {
            return typeof(TaxRate);
        }
        
        #endregion
        #region Properties
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
        
        public DataColumn TaxRateIDColumn {
            get {
                if (mTaxRateIDColumn != null) {
                    return mTaxRateIDColumn;
                }
                mTaxRateIDColumn = base.GetColumn("TaxRateID", true);
                return mTaxRateIDColumn;
            }
        }
        
        public DataColumn CodeColumn {
            get {
                if (mCodeColumn != null) {
                    return mCodeColumn;
                }
                mCodeColumn = base.GetColumn("Code", true);
                return mCodeColumn;
            }
        }
        
        public DataColumn DescriptionColumn {
            get {
                if (mDescriptionColumn != null) {
                    return mDescriptionColumn;
                }
                mDescriptionColumn = base.GetColumn("Description", true);
                return mDescriptionColumn;
            }
        }
        
        public DataColumn IsImportColumn {
            get {
                if (mIsImportColumn != null) {
                    return mIsImportColumn;
                }
                mIsImportColumn = base.GetColumn("IsImport", true);
                return mIsImportColumn;
            }
        }
        
        public DataColumn IsExportColumn {
            get {
                if (mIsExportColumn != null) {
                    return mIsExportColumn;
                }
                mIsExportColumn = base.GetColumn("IsExport", true);
                return mIsExportColumn;
            }
        }
        #endregion
        #region Methods

        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);
            info.SourceOwnerName = "Declaration";
            info.SourceTableName = "TaxRate";
            info.ConcurrencyColumnName = "";
            info.SourceColumnNames = "*";
            DataColumnMappingCollection c = info.TableMapping.ColumnMappings;
            c.Clear();
            c.Add("TaxRateID", "TaxRateID");
            c.Add("Code", "Code");
            c.Add("Description", "Description");
            c.Add("IsImport", "IsImport");
            c.Add("IsExport", "IsExport");
            return info;
        }
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        
        /// <summary>
        /// OnTableLoaded Members
        /// </summary>
        public override void InitColumnProperties () {
            base.InitColumnProperties ();
            TaxRateIDColumn.Caption = "TaxRateID";
            CodeColumn.Caption = "Code";
            DescriptionColumn.Caption = "Description";
            IsImportColumn.Caption = "IsImport";
            IsExportColumn.Caption = "IsExport";
        }
        #endregion
    }
}
