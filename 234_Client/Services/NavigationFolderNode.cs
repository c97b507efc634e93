/*
 * Wraps a NavigationFolder entity as an INavigationFolderNode and exposes the entity's fields as
 * read-only properties. MakeFolderNodeListFromEntities wraps each entity in a node and sorts the
 * nodes by Position into a read-only collection. GetSubFolders runs that conversion over the
 * folder's SubFolders. Parameters returns the stored filter clause after GetFilterClause removes
 * the quotes around 'True' and 'False' literals, matching any letter case.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Navigation.Services
{
    internal class NavigationFolderNode : INavigationFolderNode
    {
        private readonly NavigationFolder m_NavigationFolder;

        public Guid Id
        {
            get { return m_NavigationFolder.NavigationFolderID; }
        }

        public string Caption
        {
            get { return m_NavigationFolder.Name; }
        }

        public string ViewUri
        {
            get { return m_NavigationFolder.PageUri; }
        }

        public string IconUri
        {
            // The icon is the same fixed resource for every folder, whatever the entity holds.
            get { return "res://Folder16x16"; }
        }

        public bool IsUserEditable
        {
            get
            {
                // A SecurityLevel of zero or below makes the folder non-editable; any positive
                // level makes it editable.
                return m_NavigationFolder.SecurityLevel > 0;
            }
        }

        /// <summary>
        /// Gets the parameter needed for this node.
        /// </summary>
        /// <value>
        /// The parameters required to load this view.
        /// </value>
        public string Parameters
        {
            get { return GetFilterClause(); }
        }

        public int Position
        {
            get { return m_NavigationFolder.Position; }
        }

        public Guid? ParentID { get { return m_NavigationFolder.ParentID; } }

        public string ModuleUri
        {
            get { return m_NavigationFolder.ModuleUri; }
        }

        /// <summary>
        /// Gets the associated NavigationFolder object
        /// </summary>
        public NavigationFolder NavigationFolder
        {
            get { return m_NavigationFolder; } 
        }

        public int SecurityLevel
        {
            get { return m_NavigationFolder.SecurityLevel; }
        }

        public string Description
        {
            get { return m_NavigationFolder.Description; }
        }

        public bool IsSubFolderAllowed
        {
            get { return m_NavigationFolder.IsSubFolderAllowed; }
        }


        /// <summary>
        /// Instantiates a new instance of this class
        /// </summary>
        /// <param name="folder">The folder.</param>
        public NavigationFolderNode(NavigationFolder folder)
        {
            m_NavigationFolder = folder;
        }

        public IEnumerable<INavigationFolderNode> GetSubFolders()
        {
            // New wrapper nodes are built on every call, so two calls return distinct node
            // instances for the same entities.
            return MakeFolderNodeListFromEntities(m_NavigationFolder.SubFolders);
        }

        public static ReadOnlyCollection<INavigationFolderNode> MakeFolderNodeListFromEntities(IEnumerable<NavigationFolder> listToConvert)
        {
            List<INavigationFolderNode> result = new List<INavigationFolderNode>();

            foreach (NavigationFolder navigationFolder in listToConvert)
            {
                result.Add(new NavigationFolderNode(navigationFolder));
            }

            // OrderBy is a stable sort, so folders with equal Position keep their input order. An
            // empty input gives an empty collection.
            return new ReadOnlyCollection<INavigationFolderNode>(
                result.OrderBy(folder => folder.Position).ToArray());
        }

        private string GetFilterClause()
        {
            string filterClause = m_NavigationFolder.FilterClause;

            // The IndexOf check only skips the rebuild when nothing matches. Example: "Active =
            // 'true'" becomes "Active = True", because the replacement text is always written in
            // this fixed casing.
            if (filterClause.IndexOf("'True'", StringComparison.OrdinalIgnoreCase) >= 0) {
                filterClause = FindAndReplace(filterClause, "'True'", "True", StringComparison.OrdinalIgnoreCase);
            }

            if (filterClause.IndexOf("'False'", StringComparison.OrdinalIgnoreCase) >= 0) {
                filterClause = FindAndReplace(filterClause, "'False'", "False", StringComparison.OrdinalIgnoreCase);
            }

            return filterClause;
        }

        private string FindAndReplace(string str, string oldValue, string newValue, StringComparison comparison)
        {
            StringBuilder outStr = new StringBuilder();

            int strStart = 0;
            // Each search resumes at the end of the previous match, because the body advances
            // index. So matches never overlap, and inserted text is never searched again.
            for (int index = str.IndexOf(oldValue, comparison); index != -1; index = str.IndexOf(oldValue, index, comparison)) {
                // Copies the unchanged text between the end of the previous match and the start of
                // this one.
                outStr.Append(str.Substring(strStart, index - strStart));
                outStr.Append(newValue);
                index += oldValue.Length;
                strStart = index;
            }
            // Appends the text after the last match; when nothing matched, this copies the whole
            // input.
            outStr.Append(str.Substring(strStart));

            return outStr.ToString();
        }

    }
}
