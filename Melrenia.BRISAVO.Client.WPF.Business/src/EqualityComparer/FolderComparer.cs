/*
 * Matches Folder objects by FolderID alone, so hash sets and LINQ Distinct or Except treat
 * separate instances with one ID as the same folder.
 */
using System;
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer
{
    public class FolderComparer : IEqualityComparer<Folder>
    {
        public bool Equals(Folder x, Folder y)
        {
            // Null never equals anything, not even another null.
            if (x == null || y == null)
            { return false; }
            return x.FolderID == y.FolderID;
        }
        public int GetHashCode(Folder obj)
        {
            if (Object.ReferenceEquals(obj, null))
                return 0;
            return obj.FolderID.GetHashCode();
        }

    }
}
