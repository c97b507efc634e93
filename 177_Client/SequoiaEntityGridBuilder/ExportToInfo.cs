/*
 * Holds a grid control together with a file extension and an object type; the constructor sets all
 * three, and after that they are only read.
 */
using System;
using DevExpress.XtraGrid;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
	internal class ExportToInfo
	{
		public GridControl GridControl { get; private set; }
		public string FileExtension { get; private set; }
		public Type ObjectType { get; private set; }

		public ExportToInfo(GridControl gridControl, string fileExtension, Type objectType)
		{
			this.FileExtension = fileExtension;
			this.GridControl = gridControl;
			this.ObjectType = objectType;
		}
	}
}
