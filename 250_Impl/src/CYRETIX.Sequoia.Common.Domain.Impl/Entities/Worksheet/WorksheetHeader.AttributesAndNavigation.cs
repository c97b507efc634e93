/*
 * Holds the stored fields and navigation links of a worksheet header as public virtual properties,
 * with no logic of its own. Id, key and reference properties are marked with RequireEntitySelect,
 * naming the entity type each one points to. The navigation region links the header to an owner, a
 * parent worksheet and its rows.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Attributes;
using CYRETIX.Sequoia.Common.Constants.Sequoia;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Constants.Sequoia.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Worksheet {

    [Serializable]
    public partial class WorksheetHeader : IWorksheetHeader, ISequoiaEntity, IUniqueIdentifier {

        #region Attributs

        /// <summary>
        /// Id is a Guid while WorksheetId is a string, and nothing here keeps the two in step.
        /// </summary>
        public virtual Guid Id { get; set; }
        public virtual Guid WorksheetSectionId { get; set; }
        public virtual string WorksheetId { get; set; }

        [RequireEntitySelect(typeof(WorksheetDefinition))]
        public virtual string IdWorksheetDefinition { get; set; }

        [RequireEntitySelect(typeof(Dossier))]
        public virtual string IdDossier { get; set; }

        /// <summary>
        /// IdPanier is a nullable int, unlike the string and Guid keys beside it, so a header can
        /// exist with no Panier.
        /// </summary>
        [RequireEntitySelect(typeof(Panier))]
        public virtual int? IdPanier { get; set; }

        public virtual string Name { get; set; }
        public virtual string WorksheetReference { get; set; }
        public virtual string Description { get; set; }
        public virtual string Comment { get; set; }
        /// <summary>
        /// CreationDate is non-nullable and reads as DateTime.MinValue until set; the modification
        /// pair may stay null.
        /// </summary>
        public virtual DateTime CreationDate { get; set; }
        public virtual string CreationUser { get; set; }
        public virtual DateTime? ModificationDate { get; set; }
        public virtual string ModificationUser { get; set; }


        public virtual bool IsFavourite { get; set; }
        public virtual bool IsShared { get; set; }

        public virtual string ResaleType { get; set; }
        /// <summary>
        /// A null Carry means no value, which is distinct from zero.
        /// </summary>
        public virtual decimal? Carry { get; set; }

        public virtual bool IsUsed { get; set; }

        [RequireEntitySelect(typeof(OfferContext))]
        public virtual Guid? IdContext { get; set; }

        [RequireEntitySelect(typeof(OfferOption))]
        public virtual Guid? IdOption { get; set; }

        [RequireEntitySelect(typeof(Worksheet))]
        public virtual Guid? BasedOnWorksheetId { get; set; }

        #endregion Attributs

        #region Propri&#233;t&#233;s de navigation

        /// <summary>
        /// Owner and ParentWorksheet are typed only as ISequoiaEntity, so any entity kind can be
        /// assigned.
        /// </summary>
        public virtual ISequoiaEntity Owner { get; set; }

        public virtual ISequoiaEntity ParentWorksheet { get; set; }

        /// <summary>
        /// Rows has no initializer and stays null until assigned.
        /// </summary>
        [NavigationHandleEntityState(true)]
        public virtual IList<IWorksheetRow> Rows { get; set; }

        #endregion Propri&#233;t&#233;s de navigation
    }
}
