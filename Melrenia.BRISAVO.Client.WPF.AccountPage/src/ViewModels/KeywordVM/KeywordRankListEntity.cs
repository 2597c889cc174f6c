/*
 * Holds keyword search results for display and provides comparers for removing duplicate keywords.
 * KREntity wraps a KRResult, folds its three page-view counts into one, and marks it checked. One
 * comparer treats two entities as equal when their word text matches, and the other compares plain
 * strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    public class KREntity : NotificationObject
    {
        private KRResult _entity;

        /// <summary>
        /// KRResult is a reference type, since a field is assigned through the property, so the
        /// caller's object is changed too: broadPV becomes the sum of broad, exact and phrase
        /// counts, e.g. 10 + 5 + 3 = 18, and IsChecked is set to true.
        /// </summary>
        public KREntity(KRResult keyword)
        {
            
            Entity = keyword;
            Entity.broadPV = keyword.broadPV+ keyword.exactPV+ keyword.phrasePV;
            Entity.IsChecked = true;
        }

        public KRResult Entity
        {
            get
            {
                return _entity;
            }
            set
            {
                _entity = value;
                RaisePropertyChanged("Entity");
            }

        }

        public DelegateCommand<KREntity> AddKeywordCommand { get; set; }
    }


    public class KeyWordNameComparer : IEqualityComparer<KREntity>
    {

        /// <summary>
        /// Equality uses only the word text with ordinal string ==, so entities with the same word
        /// count as duplicates in a hash set or in Distinct.
        /// </summary>
        public Boolean Equals(KREntity x, KREntity y)
        {

            if (x.Entity.word == y.Entity.word)
            {
                return true;
            }
            else
                return false;
        }

        public int GetHashCode(KREntity obj)
        {

            // A null entity hashes to 0; otherwise the hash comes from the word alone, which
            // matches Equals.
            if (Object.ReferenceEquals(obj, null)) return 0;

            int hashName = obj.Entity.word.GetHashCode();
            return hashName;
        }
    }

    public class KeyWordNameByStringComparer : IEqualityComparer<string>
    {

        /// <summary>
        /// Behaves like ordinal string equality: two nulls are equal, and null never equals a
        /// non-null string.
        /// </summary>
        public Boolean Equals(string x, string y)
        {

            if (x == y)
            {
                return true;
            }
            else
                return false;
        }

        public int GetHashCode(string obj)
        {
            if (Object.ReferenceEquals(obj, null)) return 0;

            int hashName = obj.GetHashCode();
            return hashName;
        }
    }
}
