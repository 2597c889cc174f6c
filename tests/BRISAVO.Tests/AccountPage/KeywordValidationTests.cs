namespace BRISAVO.Tests.AccountPage
{
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.Validation;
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
    }
}
