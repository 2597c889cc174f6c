namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.WPF.Common;
    using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;

    /// <summary>
    /// The word replace of the creative list: the four matchers GridPagerReplaceConfirm picks
    /// from, the copy made for "replace in a copy", and the replace itself. The field searched is
    /// the one the dialog's combo box names (标题, 描述1, 描述2); any other choice searches all three.
    /// </summary>
    public partial class CreativeListViewModel
    {
        List<Creative> CaseSensitiveFullMatch(List<Creative> creatives, WordReplaceViewModel parameter)
        {
            return creatives.Where(c => ReplaceFields(c, parameter).Any(text => text == parameter.OldWrod)).ToList();
        }

        List<Creative> CaseInsensitiveFullMatch(List<Creative> creatives, WordReplaceViewModel parameter)
        {
            return creatives.Where(c => ReplaceFields(c, parameter).Any(text => string.Equals(text, parameter.OldWrod, StringComparison.OrdinalIgnoreCase))).ToList();
        }

        List<Creative> CaseSensitivePartialMatch(List<Creative> creatives, WordReplaceViewModel parameter)
        {
            return creatives.Where(c => ReplaceFields(c, parameter).Any(text => text != null && text.Contains(parameter.OldWrod))).ToList();
        }

        List<Creative> CaseInsensitivePartialMatch(List<Creative> creatives, WordReplaceViewModel parameter)
        {
            return creatives.Where(c => ReplaceFields(c, parameter).Any(text => text != null && text.IndexOf(parameter.OldWrod, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
        }

        /// <summary>
        /// New creatives (OperationStatus 1) with the texts and links of the given ones.
        /// </summary>
        List<Creative> CopyAfterAndReturnList(List<Creative> creatives)
        {
            return creatives.Select(c => new Creative
            {
                AdGroupID = c.AdGroupID,
                CreativeTitle = c.CreativeTitle,
                Description1 = c.Description1,
                Description2 = c.Description2,
                URL = c.URL,
                ShowURL = c.ShowURL,
                IsEnabled = c.IsEnabled,
                SearchEngineID = c.SearchEngineID,
                OperationStatus = (int)OperationStatus.New
            }).ToList();
        }

        /// <summary>
        /// Replaces the dialog's word in the creatives' chosen fields, then stores them: copies are
        /// added, the others updated. The list is read again and the dialog closed afterwards.
        /// </summary>
        void ModifyCreativeWordReplace(List<Creative> creatives, WordReplaceViewModel parameter)
        {
            string field = parameter.ComboBoxSelectedItem == null ? null : parameter.ComboBoxSelectedItem.Trim();
            foreach (Creative creative in creatives)
            {
                if (!IsOneField(field) || field == CreativeResource.CreativeReplaceTitleComboBoxItemTitle)
                {
                    creative.CreativeTitle = ReplaceWord(creative.CreativeTitle, parameter);
                }
                if (!IsOneField(field) || field == CreativeResource.CreativeReplaceTitleComboBoxItemDesc1)
                {
                    creative.Description1 = ReplaceWord(creative.Description1, parameter);
                }
                if (!IsOneField(field) || field == CreativeResource.CreativeReplaceTitleComboBoxItemDesc2)
                {
                    creative.Description2 = ReplaceWord(creative.Description2, parameter);
                }
                ModleStateDirty(creative);
            }
            if (creatives.Count == 0)
            {
                parameter.ButtonEnabled = true;
                return;
            }
            try
            {
                OperationResult result = parameter.IsReplaceAfterCopy
                    ? CreativeBll.BatchOperateCreative(creatives, null)
                    : CreativeBll.BatchUpdateCreative(creatives);
                MessageBoxInDispatcher.Show(result != null && !result.IfOk ? "创意文字替换失败！" + result.ErrorMessage : "创意文字替换成功！");
            }
            catch (Exception ex)
            {
                ex.ExceptionCatch();
            }
            parameter.ButtonEnabled = true;
            parameter.CloseWindow = true;
            refreshCreative();
        }

        private static bool IsOneField(string field)
        {
            return field == CreativeResource.CreativeReplaceTitleComboBoxItemTitle
                || field == CreativeResource.CreativeReplaceTitleComboBoxItemDesc1
                || field == CreativeResource.CreativeReplaceTitleComboBoxItemDesc2;
        }

        private static IEnumerable<string> ReplaceFields(Creative creative, WordReplaceViewModel parameter)
        {
            string field = parameter.ComboBoxSelectedItem == null ? null : parameter.ComboBoxSelectedItem.Trim();
            if (!IsOneField(field) || field == CreativeResource.CreativeReplaceTitleComboBoxItemTitle)
            {
                yield return creative.CreativeTitle;
            }
            if (!IsOneField(field) || field == CreativeResource.CreativeReplaceTitleComboBoxItemDesc1)
            {
                yield return creative.Description1;
            }
            if (!IsOneField(field) || field == CreativeResource.CreativeReplaceTitleComboBoxItemDesc2)
            {
                yield return creative.Description2;
            }
        }

        private static string ReplaceWord(string text, WordReplaceViewModel parameter)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(parameter.OldWrod))
            {
                return text;
            }
            string replacement = parameter.RepalceWord ?? string.Empty;
            if (parameter.IsMatchFull)
            {
                bool equal = parameter.IsMatchUpLower ? text == parameter.OldWrod
                    : string.Equals(text, parameter.OldWrod, StringComparison.OrdinalIgnoreCase);
                return equal ? replacement : text;
            }
            return parameter.IsMatchUpLower ? text.Replace(parameter.OldWrod, replacement)
                : Regex.Replace(text, Regex.Escape(parameter.OldWrod), replacement.Replace("$", "$$"), RegexOptions.IgnoreCase);
        }
    }
}
