using System.Data;

namespace DrariNor
{
    /// <summary>
    /// Gives FilesList's inner table row by row as FileItems.
    /// </summary>
    public class FileItemIndexer
    {
        private readonly DataTable _table;

        public FileItemIndexer(DataTable table)
        {
            _table = table;
        }

        /// <summary>
        /// The values go in the column order FileItem.ToArray() gives.
        /// </summary>
        public void Add(FileItem item)
        {
            _table.Rows.Add(item.ToArray());
        }

        public FileItem this[int index]
        {
            get { return new FileItem(_table.Rows[index]); }
        }
    }
}
