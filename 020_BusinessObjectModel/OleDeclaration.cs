using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Wrapper object for a Declaration that supports the OLE DeclarationType
    /// </summary>
    public class OleDeclaration {
        
        // The declaration related to this object.  A reference is held, so any changes made here will effect the
        // supplied declaration
        private readonly Declaration m_Declaration;

        // The OLE SADHeader.  This is generated through the declaration.  We will hold a reference
        // to this object - for when the OLEDeclaration is gone, but the users still has a handle
        // on the SADHeader.
        private SadHeader m_SadHeader;

        public SadHeader SadHeader {
            get {
                if (m_SadHeader == null) {
                    m_SadHeader = m_Declaration.SadHeader;
                }
                return m_SadHeader;
            }
        }

        public Badge Badge {
            get { return SadHeader.Badge; }
            set { SadHeader.Badge = value; }
        }

        public DeclarationType DeclarationType {
            get { return m_Declaration.DeclarationType; }
        }

        public SubDivision SubDivision {
            get { return SadHeader.SubDivision; }
            set { SadHeader.SubDivision = value; }
        }

        public string DeclarationUcr {
            get { return SadHeader.DeclarationUcr; }
            set { SadHeader.DeclarationUcr = value; }
        }

        public string DeclarationUcrPartNumber {
            get { return SadHeader.DeclartionUcrPartNumber; }
            set { SadHeader.DeclartionUcrPartNumber = value; }
        }

        public string MasterUcr {
            get { return SadHeader.MasterUcr; }
            set { SadHeader.MasterUcr = value; }
        }

        public PersistenceManager PersistenceManager {
            get { return m_Declaration.PersistenceManager; }
        }

        /// <summary>
        /// Creates an OLEDeclaration object using the supplied Declaration.  The Declaration must 
        /// be an OLE Declaration
        /// </summary>
        /// <param name="declaration">Declaration that is OLE Declaration</param>
        public OleDeclaration(Declaration declaration) {
            if (declaration.DeclarationType != DeclarationTypeDataRow.OLE(declaration.PersistenceManager)) {
                throw new System.ArgumentException("OLEDeclaration must only be created with an OLE declaration type.");
            }

            m_Declaration = declaration;
        }

    }
}
