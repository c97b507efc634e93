/*
 * Shows a modal picker of badge codes and returns the chosen badge to the caller. The constructor
 * turns the supplied badges into display items bound to the combo box. OK looks the selected ID
 * back up in the same list. Callers read BadgeToAdd after the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    public partial class AddBadgeDialog : Form
    {
        private readonly EntityList<Badge> m_Badges;

        public AddBadgeDialog(EntityList<Badge> badges)
        {
            InitializeComponent();

            m_Badges = badges;

            // One display item per badge; `agent` ends up holding the last item created, which is
            // then used to get the member names.
            var roleBadgeDisplayList = new List<ImportAirRoleBadgeDisplay>();
            ImportAirRoleBadgeDisplay agent = null;
            foreach (var badge in m_Badges)
            {
                roleBadgeDisplayList.Add(agent = new ImportAirRoleBadgeDisplay(badge.BadgeID, badge.Role, badge.UnLocation.IataPortCode));
            }
            
            cboBadges.DataSource = roleBadgeDisplayList;
            cboBadges.DisplayMember = agent.GetMemberName(x => x.Display);
            cboBadges.ValueMember = agent.GetMemberName(x => x.BadgeID);
        }

        public Badge BadgeToAdd { get; private set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // SelectedValue holds the bound BadgeID, so the badge is found again by ID in the list
            // the dialog was given.
            BadgeToAdd = cboBadges.SelectedValue == null ? null : m_Badges.Find(badge => badge.BadgeID == (Guid) cboBadges.SelectedValue);
            // The OK button's DialogResult is OK; switching to Cancel here means a caller checking
            // for OK never sees a null BadgeToAdd.
            if (BadgeToAdd == null)
                DialogResult = DialogResult.Cancel;

        }
    }

    public class ImportAirRoleBadgeDisplay
    {
        public Guid BadgeID { get; private set; }
        public string Display { get; private set; }

        public ImportAirRoleBadgeDisplay(Guid badgeID, string Role, string IataPortCode)
        {
            BadgeID = badgeID;
            // A badge with role "Agent" and port code "LHR" is shown as "Agent LHR".
            Display = Role + " " + IataPortCode;
        }
    }
}
