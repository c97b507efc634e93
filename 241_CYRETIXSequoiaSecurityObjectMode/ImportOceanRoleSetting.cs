/*
 * Holds the settings row of an import role and manages the Badge links attached to it through
 * ImportOceanRoleBadge join rows. Badges reads those joins, AddBadge checks and then creates a
 * join, and RemoveBadge deletes the joins. Create and Clone build new settings through
 * CyretixBusinessObject in the same persistence manager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.SecurityObjectModel {
    [global::System.Serializable()]
    public sealed class ImportOceanRoleSetting : ImportOceanRoleSettingDataRow, ICloneable {
        private ImportOceanRoleSetting() : this(null) { }

        public ImportOceanRoleSetting(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        public IEnumerable<Badge> Badges {

            get {
                // The enumeration is lazy, and it walks ImportOceanRoleBadges again on each pass.
                foreach (ImportOceanRoleBadge Badge in ImportOceanRoleBadges) {
                    yield return Badge.Badge;
                }
            }
        }

        public void AddBadge(Badge badge) {
            // The checks run before the join is created, so a rejected badge leaves nothing
            // behind.
            AddBadgeChecks(badge);

            ImportOceanRoleBadge importOceanRoleBadge = ImportOceanRoleBadge.Create(this.PersistenceManager);
            importOceanRoleBadge.Badge = badge;
            importOceanRoleBadge.ImportOceanRoleSetting = this;
        }

        private void AddBadgeChecks(BadgeDataRow badge) {
            // Only a badge whose type name is exactly "Agent" is accepted; RemoveBadge applies the
            // same test.
            if (badge.BadgeType.BadgeTypeName != "Agent") {
                throw new InvalidOperationException("The badge has an invalid badge type");
            }

            foreach (Badge existingBadge in Badges) {
                // Badges are matched with ==, and a repeat of an already linked badge throws.
                if (badge == existingBadge) {
                    throw new InvalidOperationException("Badge already associated to this object");
                }
            }
        }

        public void RemoveBadge(Badge badge) {
            if (badge.BadgeType.BadgeTypeName != "Agent") {
                throw new InvalidOperationException("The badge has an invalid badge type");
            }

            // Every join for the badge is deleted, not only the first.
            for (int i = 0; i < ImportOceanRoleBadges.Count; i++) {
                if (ImportOceanRoleBadges[i].Badge == badge) {
                    ImportOceanRoleBadges[i].Delete();
                }
            }
        }

        internal static ImportOceanRoleSetting Create(ImportOceanRole roleToCreateSettingFor) {
            // The new setting shares the role's PersistenceManager.
            ImportOceanRoleSetting importOceanRoleSetting = CyretixBusinessObject.Create<ImportOceanRoleSetting>(roleToCreateSettingFor.PersistenceManager);
            importOceanRoleSetting.ImportOceanRole = roleToCreateSettingFor;
            return importOceanRoleSetting;
        }

        public object Clone() {
            ImportOceanRoleSetting newSetting = CyretixBusinessObject.Create<ImportOceanRoleSetting>(this.PersistenceManager);
            // CloneEntityValues copies this setting's values into the new entity.
            CyretixBusinessObject.CloneEntityValues<ImportOceanRoleSetting>(this, newSetting);
            return newSetting;
        }
    }
}
