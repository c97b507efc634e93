/*
 * Pairs a grid control with a file extension and an object type. The constructor sets all three,
 * and the private setters keep them fixed afterwards.
 */
using System;
using DevExpress.XtraGrid;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    internal class ExportToInfo
    {
        public GridControl GridControl { get; private set; }

        public string FileExtension { get; private set; }

        public Type ObjectType { get; private set; }

        public ExportToInfo(GridControl gridControl, string fileExtension, Type objectType)
        {
            FileExtension = fileExtension;
            GridControl = gridControl;
            ObjectType = objectType;
        }
    }
}
