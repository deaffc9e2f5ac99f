/*
 * Wraps one DataRow of a FilesList table and exposes its id, filename, fullpath and type columns
 * as typed properties. Every property reads and writes the row through the column-name indexer, so
 * the row's table must have those columns. FilesList creates instances from rows of its inner
 * table.
 */
using System;
using System.Data;

namespace DrariNor
{
    public class FileItem
    {
        private readonly DataRow _fileItem;

        protected internal FileItem(DataRow item)
        {
            _fileItem = item;
        }

        public object this[int index]
        {
            get { return _fileItem[index]; }
            set { _fileItem[index] = value; }
        }

        public object this[string colName]
        {
            get { return _fileItem[colName]; }
            set { _fileItem[colName] = value; }
        }

        public int Id
        {
            // Convert.ToInt32 turns the boxed value stored in the int-typed id column into an int.
            get { return Convert.ToInt32(this["id"]); }
            set { this["id"] = value; }
        }

        public string FileName
        {
            get { return this["filename"].ToString(); }
            set { this["filename"] = value; }
        }

        public string FullPath
        {
            get { return this["fullpath"].ToString(); }
            set { this["fullpath"] = value; }
        }

        public FilesList.ItemType Type
        {
            get { return (FilesList.ItemType)this["type"]; }
            set { this["type"] = value; }
        }


        public object[] ToArray()
        {
            // The values follow the order in which FilesList adds its columns.
            return new object[]
                       {
                           Id,
                           FileName,
                           FullPath,
                           Type,
                       };
        }
    }
}
