/*
 * Static validators with the (value, ValidationContext) signature that DataAnnotations'
 * CustomValidation expects, for keyword view models and the creative web-modify view model.
 * Several public entry points dispatch on vc.ObjectType to a per-view-model helper, which casts
 * vc.ObjectInstance and checks sibling state such as SelectedCampaignNode, keywordNameDouble,
 * _bOverBudget, IsLimiteBudget or a checkbox flag. Each method returns ValidationResult.Success,
 * or a result carrying a localized resource message and the member name to mark. Length checks
 * count characters above 255 as two units. The keyword-name helpers also clear the flag they read,
 * so running validation changes view-model state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Validation
{
    public class KeywordViewModelValidation
    {
        /// <summary>
        /// Fails only when no campaign node is selected; vc is not consulted.
        /// </summary>
        public static ValidationResult ValidateSelectedCampaignNode(INode sender, ValidationContext vc)
        {
            ValidationResult result = ValidationResult.Success;
            if (sender == null)
            {
                result = new ValidationResult(WPFResource.Resources.Account_SelectCampaignNull, new List<string>() { "SelectedCampaignNode" });
                return result;
            }
            return result;
        }

        public static ValidationResult ValidateSelectedAdgroupNode(INode SelectedAdgroupNode,ValidationContext vc)
        {
            ValidationResult result = ValidationResult.Success;
            // Dispatch compares exact types, so a derived class or any unlisted view model type
            // skips every check and gets Success.
            if (vc.ObjectType == typeof(BaiduKeywordInfoViewModel))            
            {
                result = ValidateSelectedAdgroupNodeForBaidu(SelectedAdgroupNode, vc);
            }
            else if(vc.ObjectType == typeof(GoogleKeywordInfoViewModel))
            {
                result = ValidateSelectedAdgroupNodeForGoogle(SelectedAdgroupNode, vc);
            }
            else if(vc.ObjectType == typeof(BatchInputContentViewModel))
            {
                result = ValidateSelectedAdgroupNodeForBatchadd(SelectedAdgroupNode, vc);
            }
            else if (vc.ObjectType == typeof(KeywordCommendViewModel))
            {
                result = ValidateSelectedAdgroupNodeForCommend(SelectedAdgroupNode, vc);
            }
            return result;
        }

        private static ValidationResult ValidateSelectedAdgroupNodeForCommend(INode SelectedAdgroupNode, ValidationContext vc)
        {
            ValidationResult result = ValidationResult.Success;
            // ObjectType matched KeywordCommendViewModel, so this cast is expected to succeed.
            KeywordCommendViewModel kwModel = vc.ObjectInstance as KeywordCommendViewModel;
            // The campaign is checked first, so when both nodes are missing only the
            // SelectedCampaignNode error is reported, and the ad group error appears once a
            // campaign is chosen.
            if (kwModel.SelectedCampaignNode == null)
            {
                result = new ValidationResult(WPFResource.Resources.Account_SelectCampaignNull, new List<string>() { "SelectedCampaignNode" });
                return result;
            }
            if (SelectedAdgroupNode == null)
            {
                result = new ValidationResult(WPFResource.Resources.Account_SelectGroupNull, new List<string>() { "SelectedAdgroupNode" });
                return result;
            }
            return result;
        }

        private static ValidationResult ValidateSelectedAdgroupNodeForBaidu(INode SelectedAdgroupNode, ValidationContext vc)
        {
            ValidationResult result = ValidationResult.Success;
            // Same rules as the commend helper: the campaign must be selected before the ad group
            // is checked.
            BaiduKeywordInfoViewModel kwModel = vc.ObjectInstance as BaiduKeywordInfoViewModel;
            if (kwModel.SelectedCampaignNode == null)
            {
                result = new ValidationResult(WPFResource.Resources.Account_SelectCampaignNull, new List<string>() { "SelectedCampaignNode" });
                return result;
            }
            if (SelectedAdgroupNode == null)
            {
                result = new ValidationResult(WPFResource.Resources.Account_SelectGroupNull, new List<string>() { "SelectedAdgroupNode" });
                return result;
            }
            return result;
        }

        private static ValidationResult ValidateSelectedAdgroupNodeForGoogle(INode SelectedAdgroupNode, ValidationContext vc)
        {
            ValidationResult result = ValidationResult.Success;
            // Same two-step check for the Google keyword view model.
            GoogleKeywordInfoViewModel kwModel = vc.ObjectInstance as GoogleKeywordInfoViewModel;
            if (kwModel.SelectedCampaignNode == null)
            {
                result = new ValidationResult(WPFResource.Resources.Account_SelectCampaignNull, new List<string>() { "SelectedCampaignNode" });
                return result;
            }
            if (SelectedAdgroupNode == null)
            {
                result = new ValidationResult(WPFResource.Resources.Account_SelectGroupNull, new List<string>() { "SelectedAdgroupNode" });
                return result;
            }
            return result;
        }

        private static ValidationResult ValidateSelectedAdgroupNodeForBatchadd(INode SelectedAdgroupNode, ValidationContext vc)
        {
            ValidationResult result = ValidationResult.Success;
            // Same two-step check for the batch-add view model.
            BatchInputContentViewModel kwModel = vc.ObjectInstance as BatchInputContentViewModel;
            if (kwModel.SelectedCampaignNode == null)
            {
                result = new ValidationResult(WPFResource.Resources.Account_SelectCampaignNull, new List<string>() { "SelectedCampaignNode" });
                return result;
            }
            if (SelectedAdgroupNode == null)
            {
                result = new ValidationResult(WPFResource.Resources.Account_SelectGroupNull, new List<string>() { "SelectedAdgroupNode" });
                return result;
            }
            return result;
        }

        /// <summary>
        /// Counts weighted length: each char above 255 adds 2 and every other char adds 1, and more
        /// than 40 units fails. Example: 20 Chinese characters make 40 and pass, while adding one
        /// ASCII letter makes 41 and fails. KeywordName must not be null, since the loop enumerates
        /// it directly.
        /// </summary>
        public static ValidationResult KeywordNameLength(string KeywordName, ValidationContext vc)
        {
            ValidationResult result = ValidationResult.Success;
            Int32 Length = 0;
            foreach (Char chr in KeywordName)
            {
                // The comparison is per UTF-16 char, so a character stored as a surrogate pair
                // counts as 4 units.
                if (chr > 255)
                {
                    Length += 2;
                    continue;
                }
                Length += 1;
            }
            if (Length > 40)
            {
                result = new ValidationResult(WPFResource.Resources.Account_MaxLengthError, new List<string>() { "KeywordName" });
                return result;
            }
            return result;
        }

        /// <summary>
        /// Only the Baidu and Google keyword view models get the duplicate-name check; every other
        /// type gets Success.
        /// </summary>
        public static ValidationResult ValidationKeywordName(string keywordName, ValidationContext vc)
        {
            var result = ValidationResult.Success;
            if (vc.ObjectType == typeof(BaiduKeywordInfoViewModel))
            {
                result = ValidationBaiduKeywordName(keywordName, vc);
            }else if(vc.ObjectType == typeof(GoogleKeywordInfoViewModel))
            {
                result = ValidationGoogleKeywordName(keywordName, vc);
            }
            return result;
        }

        private static ValidationResult ValidationBaiduKeywordName(string keywordName, ValidationContext vc)
        {
            ValidationResult result = ValidationResult.Success;
            BaiduKeywordInfoViewModel kwModel = vc.ObjectInstance as BaiduKeywordInfoViewModel;
            // The flag is set outside this method. It is reset right after the error is built, so
            // the duplicate error is reported on one validation pass only, and the next pass
            // succeeds unless the flag is set again.
            if (kwModel.keywordNameDouble)
            {
                result = new ValidationResult(WPFResource.Resources.Account_CampaignNameDouble, new List<string>() { "KeywordName" });
                kwModel.keywordNameDouble = false;
                return result;
            }
            return result;
        }

        private static ValidationResult ValidationGoogleKeywordName(string keywordName, ValidationContext vc)
        {
            ValidationResult result = ValidationResult.Success;
            GoogleKeywordInfoViewModel kwModel = vc.ObjectInstance as GoogleKeywordInfoViewModel;
            // Same one-shot flag handling as the Baidu helper.
            if (kwModel.keywordNameDouble)
            {
                result = new ValidationResult(WPFResource.Resources.Account_CampaignNameDouble, new List<string>() { "KeywordName" });
                kwModel.keywordNameDouble = false;
                return result;
            }
            return result;
        }

        /// <summary>
        /// Uses the same weighted count as KeywordNameLength. A null URL counts as length 0 and
        /// passes, and the limit is the integer value of KeywordFieldDataTypeEnum.URLMaxLength.
        /// </summary>
        public static ValidationResult KeywordURL(string URL, ValidationContext vc)
        {
            ValidationResult result = ValidationResult.Success;
            Int32 Length = 0;
            if (URL !=null)
            {
                foreach (Char chr in URL)
                {
                    if (chr > 255)
                    {
                        Length += 2;
                        continue;
                    }
                    Length += 1;

                }
            }
            if (Length > (int)KeywordFieldDataTypeEnum.URLMaxLength)
            {
                result = new ValidationResult(WPFResource.Resources.Account_MaxURLLengthError, new List<string>() { "URL" });
                return result;
            }
            return result;
        }
        
        
        /// <summary>
        /// Dispatches to the Baidu or Google price rules; every other view model type gets Success.
        /// </summary>
        public static ValidationResult ValidationPrice(double price, ValidationContext vc)
        {
            ValidationResult result = ValidationResult.Success;
            if (vc.ObjectType == typeof(BaiduKeywordInfoViewModel))
            {
                result = ValidationBaiduPrice(price, vc);
            }
            else if (vc.ObjectType == typeof(GoogleKeywordInfoViewModel))
            {
                result = ValidationGooglePrice(price, vc);
            }
            return result;
        }

        private static ValidationResult ValidationBaiduPrice(double price, ValidationContext vc)
        {
            ValidationResult result = ValidationResult.Success;
            BaiduKeywordInfoViewModel kwModel = vc.ObjectInstance as BaiduKeywordInfoViewModel;
            // The over-budget error is stored but not returned yet: if the range check below
            // fails, its error replaces this one, and otherwise this result is returned.
            if (kwModel._bOverBudget)
            {
                result = new ValidationResult(WPFResource.Resources.Account_ActiveCampaignBudgerOver, new List<string>() { "KewordPrice" });
            }
            // The range check runs only when IsLimiteBudget is false. The valid range is above 0
            // up to 999.99: 0 fails, 0.01 and 999.99 pass, and 1000 fails.
            if (!kwModel.IsLimiteBudget)
            {
                if (price <= 0.0 || price > 999.99 )
                {
                    return new ValidationResult(WPFResource.Resources.Account_BudgeError, new List<string>() { "KewordPrice" });
                }
            }
            return result;
        }

        private static ValidationResult ValidationGooglePrice(double price, ValidationContext vc)
        {
            ValidationResult result = ValidationResult.Success;
            GoogleKeywordInfoViewModel kwModel = vc.ObjectInstance as GoogleKeywordInfoViewModel;
            // Same precedence as the Baidu helper: a price range error wins over the over-budget
            // error.
            if (kwModel._bOverBudget)
            {
                result = new ValidationResult(WPFResource.Resources.Account_ActiveCampaignBudgerOver, new List<string>() { "KewordPrice" });
            }
            if (!kwModel.IsLimiteBudget)
            {
                if (price <= 0.0 || price > 999.99)
                {
                    return new ValidationResult(WPFResource.Resources.Account_BudgeError, new List<string>() { "KewordPrice" });
                }
            }
            return result;
        }

        #region 编辑创意属性验证
        /// <summary>
        /// 删除参数验证
        /// </summary>
        public static ValidationResult ValidateRemoveParameterFromWeb(string removeParameterFromWeb, ValidationContext vc)
        {
            // Unlike the keyword validators, this one does not look at ObjectType and expects
            // ObjectInstance to be an AdvanceWebModifyViewModel.
            Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM.AdvanceWebModifyViewModel advanceWebModifyVM =
                vc.ObjectInstance as Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM.AdvanceWebModifyViewModel;
            // The text is required only when its option is checked; an empty value passes while
            // the option is unchecked.
            if (advanceWebModifyVM.IsRemoveParameterFromWebChecked)
            {
                // Null or empty text fails, but whitespace-only text has Length above 0 and
                // passes.
                if (null == removeParameterFromWeb || removeParameterFromWeb.Length <= 0)
                {
                    System.Collections.Generic.List<string> strList = new System.Collections.Generic.List<string>();
                    // The member name given is RemoveWebPar_TxtBox, not the validated property's
                    // name, so the error is keyed to that name.
                    strList.Add("RemoveWebPar_TxtBox");
                    return new ValidationResult(WPFResource.Resources.Creative_Editpro_Del_Referror, strList);
                }
            }
            return ValidationResult.Success;
        }

        /// <summary>
        /// 插入参数验证
        /// </summary>
        public static ValidationResult ValidateInsertWrodAfterWeb(string insertWrodAfterWeb, ValidationContext vc)
        {
            Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM.AdvanceWebModifyViewModel advanceWebModifyVM =
                vc.ObjectInstance as Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM.AdvanceWebModifyViewModel;

            // Requires insert text only while IsInsertAfterWebChecked is set, with the same null
            // or empty rule.
            if (advanceWebModifyVM.IsInsertAfterWebChecked)
            {
                if (null == insertWrodAfterWeb || insertWrodAfterWeb.Length <= 0)
                {
                    System.Collections.Generic.List<string> strList = new System.Collections.Generic.List<string>();
                    strList.Add("AppendWebPar_TxtBox");
                    return new ValidationResult(WPFResource.Resources.Creative_Editpro_Ins_Referror, strList);
                }
            }
            return ValidationResult.Success;
        }
        /// <summary>
        /// 替换参数验证
        /// </summary>
        public static ValidationResult ValidateReplaceWrodWeb(string replaceWrodWeb, ValidationContext vc)
        {
            Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM.AdvanceWebModifyViewModel advanceWebModifyVM =
                vc.ObjectInstance as Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM.AdvanceWebModifyViewModel;

            // Requires replacement text only while IsReplaceWebChecked is set, with the same null
            // or empty rule.
            if (advanceWebModifyVM.IsReplaceWebChecked)
            {
                if (null == replaceWrodWeb || replaceWrodWeb.Length <= 0)
                {
                    System.Collections.Generic.List<string> strList = new System.Collections.Generic.List<string>();
                    strList.Add("ReplaceWebPar_TxtBox");
                    return new ValidationResult(WPFResource.Resources.Creative_Editpro_Repl_Referror, strList);
                }
            }
            return ValidationResult.Success;
        }

        #endregion

    }
}
