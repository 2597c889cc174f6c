using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels
{
    /// <summary>
    /// The user's profile as the edit dialog shows it; ResetInfo goes back to the values last
    /// loaded by SetInfo.
    /// </summary>
    public class UserInfoEntity : INotifyPropertyChanged, IDataErrorInfo
    {
        private readonly Dictionary<string, string> errors = new Dictionary<string, string>();
        private LoginUserInfo loaded;
        private string userName;
        private string password;
        private string passwordAnswer;
        private string email;
        private PasswordQuestionEntity passwordQuestionEntity = new PasswordQuestionEntity { Value = "0" };

        public DelegateCommand SaveInfoCommand { get; set; }

        public DelegateCommand ResetInfoCommand { get; set; }

        public string UserName
        {
            get { return userName; }
            set { userName = value; NotifyPropertyChanged("UserName"); }
        }

        [Required(ErrorMessage = "请输入密码")]
        public string Password
        {
            get { return password; }
            set { password = value; NotifyPropertyChanged("Password"); }
        }

        [Required(ErrorMessage = "请输入密码提示答案")]
        public string PasswordAnswer
        {
            get { return passwordAnswer; }
            set { passwordAnswer = value; NotifyPropertyChanged("PasswordAnswer"); }
        }

        [Required(ErrorMessage = "请输入邮箱")]
        [RegularExpression(@"^[^@\s]+@[^@\s]+\.[^@\s]+$", ErrorMessage = "邮箱格式不正确")]
        public string Email
        {
            get { return email; }
            set { email = value; NotifyPropertyChanged("Email"); }
        }

        /// <summary>
        /// The chosen security question; Value "0" when none is chosen.
        /// </summary>
        public PasswordQuestionEntity PasswordQuestionEntity
        {
            get { return passwordQuestionEntity; }
            set { passwordQuestionEntity = value; NotifyPropertyChanged("PasswordQuestionEntity"); }
        }

        /// <summary>
        /// The security question's text as the dialog edits it; a question typed in is chosen.
        /// </summary>
        public string PasswordQuestion
        {
            get { return passwordQuestionEntity.Text; }
            set
            {
                PasswordQuestionEntity = new PasswordQuestionEntity { Value = string.IsNullOrEmpty(value) ? "0" : "1", Text = value };
                NotifyPropertyChanged("PasswordQuestion");
            }
        }

        public void SetInfo(LoginUserInfo info)
        {
            loaded = info;
            ResetInfo();
        }

        public void ResetInfo()
        {
            if (loaded == null)
            {
                return;
            }
            UserName = loaded.UserName;
            Password = loaded.Password;
            PasswordAnswer = loaded.PasswordAnswer;
            Email = loaded.Email;
            PasswordQuestion = loaded.PasswordQuestion;
        }

        public bool Validate()
        {
            foreach (string name in errors.Keys.ToList())
            {
                RemoveError(name);
            }
            List<ValidationResult> results = new List<ValidationResult>();
            if (Validator.TryValidateObject(this, new ValidationContext(this, null, null), results, true))
            {
                return true;
            }
            foreach (ValidationResult result in results)
            {
                AddError(result.MemberNames.First(), result.ErrorMessage);
            }
            return false;
        }

        public void AddError(string name, string error)
        {
            errors[name] = error;
        }

        public void RemoveError(string name)
        {
            if (errors.Remove(name))
            {
                NotifyPropertyChanged(name);
            }
        }

        public string Error
        {
            get { return string.Join("\r\n", errors.Values); }
        }

        public string this[string columnName]
        {
            get { return errors.ContainsKey(columnName) ? errors[columnName] : null; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
