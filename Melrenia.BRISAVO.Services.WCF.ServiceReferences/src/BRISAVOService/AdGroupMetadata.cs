/*
 * Holds the validation rules for an ad group's name, default price and campaign, declared as data
 * annotations. The name has a required check and a custom method that caps its counted length by
 * search engine ID. Price and campaign use fixed ranges.
 */
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService
{
    using Melrenia.BRISAVO.Client.WPF.SysInfo;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;

    public class AdGroupMetadata
    {
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage = "推广单元名称必填")]
        [global::System.ComponentModel.DataAnnotations.CustomValidationAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.AdGroupMetadata), "ValidateAdGroupName")]
        public string AdGroupName;

        /// <summary>
        /// Both ends are inclusive, so 0.01 and 999.99 pass while 0 fails.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RangeAttribute(0.01D, 999.99D, ErrorMessage = "推广单元最高出价需在0.01-999.99之间")]
        public double DefaultPrice;

        /// <summary>
        /// An unset ID of 0 is below the minimum of 1, so it yields the choose-a-campaign message.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RangeAttribute(1D, (double)long.MaxValue, ErrorMessage = "请选择推广计划")]
        public long CampaignID;


        /// <summary>
        /// 推广单元名称校验函数
        /// </summary>
        /// <param name="adGroupName">推广单元名称</param>
        /// <param name="vc">控件上下文，方便获取搜索引擎名称</param>
        public static ValidationResult ValidateAdGroupName(string adGroupName, ValidationContext vc)
        {
            // A null name passes here, because the Required attribute reports it.
            if (adGroupName != null)
            {
                int adGroupNameLen = Common.getByteCount(adGroupName);

                // Assumes the validated object is an AdGroup; any other instance makes adGroup null and
                // the next line throws.
                AdGroup adGroup = vc.ObjectInstance as AdGroup;

                // Engine ID 1 allows 30 counted units and ID 2 allows 128, so a count of 31 fails
                // under ID 1 while 30 passes. Any other ID skips the length check.
                if (adGroup.SearchEngineID == 1L)
                {
                    // 百度
                    if (adGroupNameLen > 30)
                    {
                        List<string> errorMessage = new List<string>();
                        // Naming the member ties the error to the AdGroupName field rather than to
                        // the whole object.
                        errorMessage.Add("AdGroupName");

                        return new ValidationResult("推广单元名称的长度不能超过15个汉字或者30个英文字符", errorMessage);
                    }
                }
                else if (adGroup.SearchEngineID == 2L)
                {
                    // 搜搜
                    if (adGroupNameLen > 128)
                    {
                        List<string> errorMessage = new List<string>();
                        errorMessage.Add("AdGroupName");

                        return new ValidationResult("推广单元名称的长度不能超过64个汉字或者128个英文字符", errorMessage);
                    }
                }
            }

            return ValidationResult.Success;
        }
    }
}
