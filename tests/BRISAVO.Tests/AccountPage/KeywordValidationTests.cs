namespace BRISAVO.Tests.AccountPage
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.Validation;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM;
    using Xunit;

    [Collection("Common")]
    public class KeywordValidationTests
    {
        private static readonly ValidationContext Context = new ValidationContext(new object(), null, null);

        [Fact]
        public void AKeywordNameHoldsFortyUnitsWithChineseCountedTwice()
        {
            Assert.Equal(ValidationResult.Success, KeywordViewModelValidation.KeywordNameLength(new string('词', 20), Context));
            Assert.Equal(ValidationResult.Success, KeywordViewModelValidation.KeywordNameLength(new string('a', 40), Context));

            ValidationResult tooLong = KeywordViewModelValidation.KeywordNameLength(new string('a', 39) + "词", Context);

            Assert.NotEqual(ValidationResult.Success, tooLong);
            Assert.Equal(new[] { "KeywordName" }, tooLong.MemberNames.ToArray());
        }

        [Fact]
        public void AKeywordUrlHoldsTenTwentyFourUnitsAndMayBeMissing()
        {
            Assert.Equal(ValidationResult.Success, KeywordViewModelValidation.KeywordURL(null, Context));
            Assert.Equal(ValidationResult.Success, KeywordViewModelValidation.KeywordURL(new string('网', 512), Context));

            ValidationResult tooLong = KeywordViewModelValidation.KeywordURL("h" + new string('网', 512), Context);

            Assert.Equal(new[] { "URL" }, tooLong.MemberNames.ToArray());
        }

        [Fact]
        public void NegativeWordsAreAtMostTenOfAtMostThirtyChineseCharacters()
        {
            var ten = Enumerable.Range(0, 10).Select(i => "词" + i).ToList();
            Assert.Equal(ValidationResult.Success, KeywordSettingViewModel.ValidateNegativeWord(ten));
            Assert.Equal(ValidationResult.Success, KeywordSettingViewModel.ValidateNegativeWord(new List<string> { new string('词', 30) }));

            ValidationResult eleven = KeywordSettingViewModel.ValidateNegativeWord(ten.Concat(new[] { "more" }).ToList());
            ValidationResult longWord = KeywordSettingViewModel.ValidateNegativeWord(new List<string> { new string('词', 31) });
            ValidationResult blank = KeywordSettingViewModel.ValidateNegativeWord(new List<string> { "  " });

            Assert.Equal("词汇个数不能超过10个", eleven.ErrorMessage);
            Assert.Equal("每个关键词不得超过30个汉字或60个英文字符", longWord.ErrorMessage);
            Assert.Equal("每个关键词不得超过30个汉字或60个英文字符", blank.ErrorMessage);
            Assert.Equal(new[] { "NegativeWord" }, longWord.MemberNames.ToArray());
        }
    }
}
