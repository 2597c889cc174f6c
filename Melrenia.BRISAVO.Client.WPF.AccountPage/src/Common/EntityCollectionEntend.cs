/*
 * Adds every item of a List to an EntityCollection, one Add call per item, in list order.
 */
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public static class EntityCollectionEntend
    {

        /// <summary>
        /// 批量添加
        /// </summary>
        public static void AddRange<T>(this EntityCollection<T> dataClass, List<T> listClass)
            where T : class, IEntityWithRelationships
        {
            // A null list throws when enumerated; duplicates are passed to Add as they come.
            foreach (T code in listClass)
            {
                dataClass.Add(code);
            }
        }
    }
}
