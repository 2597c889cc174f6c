/*
 * Declares validation rules for Creative. Creative's MetadataType attribute points here, so the
 * attributes on same-named fields apply to Creative's properties. Each custom validator reads the
 * Creative being checked from the ValidationContext and picks its limits by SearchEngineID,
 * handling only the values 1 and 2. Any other ID passes every custom check. Lengths are weighed by
 * StringExtend.GetByteCount or an equal inline loop, where a character above code 255 weighs two.
 * Placeholder markup is stripped before the upper-limit checks, differently for each engine.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System;
using System.Text.RegularExpressions;

namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService
{
    /// <summary>
    /// Field names must match Creative's property names for these attributes to be applied to it.
    /// </summary>
    public class CreativeMetadata
    {
        /// <summary>
        /// CustomValidation finds the method by this string, so renaming ValidateCreativeTitle
        /// without updating it breaks title validation.
        /// </summary>
        [CustomValidation(typeof(CreativeMetadata), "ValidateCreativeTitle")]
        [Required(ErrorMessage="创意标题不能为空")]
        public string CreativeTitle;

        [Required(ErrorMessage="创意描述第一行不能为空")]
        [CustomValidation(typeof(CreativeMetadata), "ValidateCreativeDescription1")]
        public string Description1;

        /// <summary>
        /// Description2 carries no Required attribute; whether it may be empty is decided per
        /// engine in ValidateCreativeDescription2.
        /// </summary>
        [CustomValidation(typeof(CreativeMetadata), "ValidateCreativeDescription2")]
        public string Description2;

        /// <summary>
        /// The string must match the method name exactly as spelled, ValidateCrativeShowURL.
        /// </summary>
        [CustomValidation(typeof(CreativeMetadata), "ValidateCrativeShowURL")]
        [Required(ErrorMessage="创意显示URL不能为空")]
        public string ShowURL;

        [Required(ErrorMessage="创意URL不能为空")]
        [CustomValidation(typeof(CreativeMetadata), "ValidateCreativeURL")]
        public string URL;

        public static System.ComponentModel.DataAnnotations.ValidationResult ValidateCreativeTitle(string CreativeTitle, ValidationContext vc)
        {
            // Expects the object under validation to be a Creative, since SearchEngineID is read
            // from it below.
            Creative creative = vc.ObjectInstance as Creative;

            ValidationResult result = ValidationResult.Success;
            // The minimum is checked on the unstripped title, so placeholder markup counts toward
            // it. Four Chinese characters weigh 8 and fail; five weigh 10 and pass. Each failure
            // in this method returns at once.
            if (CreativeTitle.GetByteCount() <= 8)
            {
                string error = "标题少于等于8个字节(1个汉字为2个字节)";
                return new ValidationResult(error, new List<string>() { "CreativeTitle" });
            }
            else if (creative.SearchEngineID == 1)
            {
                // Engine 1 drops every brace but keeps the text inside, so "{keyword:x}" still
                // counts "keyword:x".
                string countedText = CreativeTitle.Replace("{", "").Replace("}", "");
                if (countedText.GetByteCount() > 50)
                {
                    string error = "标题不能多于50个字节(1个汉字为2个字节)";
                    return new ValidationResult(error, new List<string>() { "CreativeTitle" });
                }
            }
            else if (creative.SearchEngineID == 2)
            {
                // Engine 2 strips only the "{keyword:" prefix and the closing brace, so
                // "{keyword:鲜花}" counts as 4.
                string countedText = CreativeTitle.Replace("{keyword:", "").Replace("}", "");
                if (countedText.GetByteCount() > 25)
                {
                    string error = "标题不能多于25个字节(1个汉字为2个字节)";
                    return new ValidationResult(error, new List<string>() { "CreativeTitle" });
                }
            }
            return result;
        }


        /// <summary>
        /// Unlike the title check, results are not returned at once. The too-short result is kept,
        /// then the engine check runs, and a too-long failure replaces it. After stripping, the
        /// limits are 80 for engine 1 and 35 for engine 2; any other ID gets only the minimum
        /// check.
        /// </summary>
        public static System.ComponentModel.DataAnnotations.ValidationResult ValidateCreativeDescription1(string modifyCreativeDescription1, ValidationContext vc)
        {
            Creative creative = vc.ObjectInstance as Creative;
            ValidationResult result = ValidationResult.Success;
            if (modifyCreativeDescription1.GetByteCount() <= 8)
            {
                string error = "创意描述1不能少于8个字节(1个汉字为2个字节)";
                result = new ValidationResult(error, new List<string>() { "Description1" });
            }
            if (creative.SearchEngineID == 1)
            {
                string countedText = modifyCreativeDescription1.Replace("{", "").Replace("}", "");
                if (countedText.GetByteCount() > 80)
                {
                    string error = "创意描述1不能多于80个字节(1个汉字为2个字节)";
                    result = new ValidationResult(error, new List<string>() { "Description1" });
                }
            }
            else if (creative.SearchEngineID == 2)
            {
                string countedText = modifyCreativeDescription1.Replace("{keyword:", "").Replace("}", "");
                if (countedText.GetByteCount() > 35)
                {
                    string error = "创意描述1不能多于35个字节(1个汉字为2个字节)";
                    result = new ValidationResult(error, new List<string>() { "Description1" });
                }
            }
            return result;
        }


        /// <summary>
        /// For engine 1 the field is optional and only capped at 80. For engine 2 it is required
        /// and capped at 35. Any other SearchEngineID always succeeds, even when the value is
        /// empty.
        /// </summary>
        public static System.ComponentModel.DataAnnotations.ValidationResult ValidateCreativeDescription2(string modifyCreativeDescription2, ValidationContext vc)
        {
            Creative creative = vc.ObjectInstance as Creative;
            ValidationResult result = ValidationResult.Success;

            if (creative.SearchEngineID == 1)
            {
                if (!(modifyCreativeDescription2 == "") && !String.IsNullOrEmpty(modifyCreativeDescription2))
                {
                    string countedText = modifyCreativeDescription2.Replace("{", "").Replace("}", "");
                    if (countedText.GetByteCount() > 80)
                    {
                        string error = "创意描述2最长为40个汉字或80个英文";
                        result = new ValidationResult(error, new List<string>() { "Description2" });
                    }
                }
            }
            else if (creative.SearchEngineID == 2)
            {
                if (!String.IsNullOrEmpty(modifyCreativeDescription2))
                {
                    string countedText = modifyCreativeDescription2.Replace("{keyword:", "").Replace("}", "");
                    if (countedText.GetByteCount() > 35)
                    {
                        string error = "创意描述2最长为17个汉字或35个英文";
                        result = new ValidationResult(error, new List<string>() { "Description2" });
                    }
                }
                else
                {
                    string error = "创意描述2不能为空";
                    result = new ValidationResult(error, new List<string>() { "Description2" });
                }
            }

            return result;

        }


        public static System.ComponentModel.DataAnnotations.ValidationResult ValidateCrativeShowURL(string modibyCreativeShowURL, ValidationContext vc)
        {
            Creative creative = vc.ObjectInstance as Creative;
            ValidationResult result = ValidationResult.Success;

            // Same weighting as GetByteCount, written inline; no placeholder text is stripped for
            // URLs.
            int number = 0;
            foreach (var ch in modibyCreativeShowURL)
                if (ch > 255)
                    number += 2;
                else
                    number += 1;
            if (creative.SearchEngineID == 1)
            {
                if (number > 36)
                {
                    string error = "创意显示URL不能超过36个字符";
                    result = new ValidationResult(error, new List<string>() { "ShowURL" });
                }

            }
            else if (creative.SearchEngineID == 2)
            {
                if (number > 35)
                {
                    string error = "创意显示URL不能超过35个字符";
                    result = new ValidationResult(error, new List<string>() { "ShowURL" });
                }
                // Regex.Match is unanchored, so this passes when any part of the value looks like
                // a dotted host name. A format failure replaces an earlier length failure, so only
                // the last message is reported.
                Regex urlPattern = new Regex(@"([\w-]+\.)+[\w-]+(/[\w-./?%&=]*)?");
                if (!urlPattern.Match(modibyCreativeShowURL).Success)
                {
                    string error = "不是一个合法的URL地址";
                    result = new ValidationResult(error, new List<string>() { "ShowURL" });
                }
            }

            return result;

        }
        public static System.ComponentModel.DataAnnotations.ValidationResult ValidateCreativeURL(string modifyCreativeURL, ValidationContext vc)
        {
            Creative creative = vc.ObjectInstance as Creative;
            ValidationResult result = ValidationResult.Success;
            int number = 0;
            foreach (var ch in modifyCreativeURL)
                if (ch > 255)
                    number += 2;
                else
                    number += 1;
            if (creative.SearchEngineID == 1)
            {
                if (number > 1024)
                {
                    string error = "创意访问URL不能超过1024个英文字符";
                    result = new ValidationResult(error, new List<string>() { "URL" });
                }
            }
            else if (creative.SearchEngineID == 2)
            {
                if (number > 1024)
                {
                    string error = "创意显示URL不能超过1024个字符";
                    result = new ValidationResult(error, new List<string>() { "URL" });
                }
                Regex urlPattern = new Regex(@"http(s)?://([\w-]+\.)+[\w-]+(/[\w-./?%&=]*)?");
                if (!urlPattern.Match(modifyCreativeURL).Success)
                {
                    string error = "不是一个合法的URL地址";
                    result = new ValidationResult(error, new List<string>() { "URL" });
                }


            }

            return result;
        }

    }


    public static class StringExtend
    {
        /// <summary>
        /// Weighs each character above code 255 as two and any other as one, so "ab中" gives 4. It
        /// counts UTF-16 chars, so a surrogate pair gives 4. An empty string gives 0; a null source
        /// throws NullReferenceException when enumerated.
        /// </summary>
        public static int GetByteCount(this string source)
        {
            int number = 0;
            foreach (var ch in source)
                if (ch > 255)
                    number += 2;
                else
                    number++;
            return number;
        }


    }

}
