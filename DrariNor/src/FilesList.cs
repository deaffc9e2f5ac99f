/*
 * Keeps a list of files in an inner DataTable with id, filename, fullpath and type columns, and
 * exposes it through a FileItemIndexer instead of the inherited DataTable rows. FillFiles picks a
 * filter list from the conversion type, collects the matching files from a folder and appends one
 * FileItem per path. Items then returns the stored full paths in row order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace DrariNor
{
    public class FilesList : DataTable
    {
        public enum ItemType
        {
            Folder,
            Image,
            Unknown,
        }

        #region Variables & Constants

        /// <summary>
        /// Rows hides the inherited DataTable.Rows and returns this indexer over _table.
        /// </summary>
        private readonly FileItemIndexer _fileItems;
        private readonly DataTable _table = new DataTable();
        
        #endregion

        public FilesList()
        {
            _fileItems = new FileItemIndexer(_table);
            _table.Columns.Add("id", typeof(int));
            _table.Columns.Add("filename");
            _table.Columns.Add("fullpath");
            _table.Columns.Add("type", typeof(ItemType));
        }

        public FileItemIndexer Rows
        {
            get { return _fileItems; }
        }

        /// <summary>
        /// Only the inner table's rows are removed; its columns stay, so FillFiles can fill it
        /// again.
        /// </summary>
        public void Clear()
        {
            _table.Rows.Clear();
        }

        #region Function

        /// <summary>
        /// Appends to the rows already present, so call Clear first to replace them. Each id is the
        /// file's index in this call's list, so three files get 0, 1 and 2.
        /// </summary>
        public void FillFiles(string folder, int fileFilter, Helper.ConversionType type)
        {
            List<string> filters;
            if(type == Helper.ConversionType.Image) filters = FilterImageComboSource.GetFilterStr(fileFilter);
            else if(type == Helper.ConversionType.Video) filters = FilterVideoComboSource.GetFilterStr(fileFilter);
            else filters = FilterAudioComboSource.GetFilterStr(fileFilter);
            
            string[] files = GetFiles(folder, filters);
            for (int i = 0; i < files.Length; i++)
            {
                FileItem row = NewFileItem();
                row.Id = i;
                row.FileName = Path.GetFileName(files[i]);
                row.FullPath = files[i];
                row.Type = Directory.Exists(files[i]) ? ItemType.Folder : ItemType.Image;
                Rows.Add(row);
            }
        }

        /// <summary>
        /// Gives an empty array for a missing folder. Each pattern is searched separately, and a
        /// file matching two patterns (on Windows "*.jpg" also finds .jpeg files) is listed once.
        /// </summary>
        private string[] GetFiles(string folder, List<string> filters)
        {
            List<string> lst = new List<string>();
            if (Directory.Exists(folder))
            {
                // A user setting decides whether subfolders are searched too.
                SearchOption opt = Properties.Settings.Default.IncludeSubfolders ? 
                    SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                foreach (string filter in filters)
                {
                    // ToArray collects the new paths before AddRange grows lst, which Except is
                    // still reading. Except also removes duplicates within one pattern's results.
                    lst.AddRange(Directory.GetFiles(folder, filter, opt).Except(lst).ToArray());
                }
            }
            return lst.ToArray();
        }

        #endregion

        private FileItem NewFileItem()
        {
            return new FileItem(_table.NewRow());
        }

        public string[] Items
        {
            get
            {
                List<string> items = new List<string>();
                for (int i = 0; i < _table.Rows.Count; i++)
                {
                    items.Add(Rows[i].FullPath);
                }
                return items.ToArray();
            }
        }
    }
}
