/*
 * Picks the editor for a declaration by its type code. At construction every IDeclarationEditor
 * registered in the Unity container is resolved and indexed by each code it reports. GetEditor
 * derives a code from its argument and looks it up in that index.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK
{
    public class DeclarationEditorFactory : IDeclarationEditorFactory
    {
        public IUnityContainer Container { get; set; }
            
        private readonly Dictionary<string, IDeclarationEditor> m_DeclarationEditors;

        public DeclarationEditorFactory(IUnityContainer container)
        {
            Container = container;
            var declarationEditors = Container.ResolveAll<IDeclarationEditor>();
            m_DeclarationEditors = new Dictionary<string, IDeclarationEditor>();
            foreach (var declarationEditor in declarationEditors)
            {
                foreach (var type in declarationEditor.DeclarationTypes)
                {
                    // Dictionary.Add throws ArgumentException if two editors report the same code,
                    // so codes must be unique across all registered editors.
                    m_DeclarationEditors.Add(type, declarationEditor);
                }
            }
        }

        public IDeclarationEditor GetEditor(object parameter)
        {
            IDeclarationEditor declarationEditor;
            string type;

            if (parameter is Declaration)
            {
                type = ((Declaration)parameter).DeclarationType.Code;
            }
            else if (parameter is IOfflineImportDeclaration)
            {
                // Offline import declarations carry no type code here, so they map to a fixed key
                // that some registered editor must report.
                type = "OLI";
            }
            else
            {
                throw new InvalidOperationException("Invalid declaration type (type should either be Declaration or IOfflineImportDeclaration)");
            }

            // A missing key leaves the editor null, which the next check turns into an exception
            // naming the code.
            m_DeclarationEditors.TryGetValue(type, out declarationEditor);

            if (declarationEditor == null)
            {
                throw new InvalidOperationException(string.Format("No DeclarationEditor registered for type [{0}]", type));
            }
            return declarationEditor;
        }
    }
}
