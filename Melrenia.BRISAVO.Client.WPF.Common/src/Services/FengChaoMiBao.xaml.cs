/*
 * A modal dialog that asks for the answer to a security question for an account. The caller sets
 * the question list and the account name, then shows the dialog. The dialog returns true only when
 * a non-empty answer has been entered.
 */
using Melrenia.BRISAVO.Client.DataModels;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Melrenia.BRISAVO.Client.WPF.Common.Services
{
    /// <summary>
    /// FengChaoMiBao.xaml 的交互逻辑
    /// </summary>
    public partial class FengChaoMiBao : Window
    {
        public FengChaoMiBao()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Write-only: binds the questions to the combo box by QuestionId and QuestionText, and
        /// preselects the first one. An empty list leaves nothing selected.
        /// </summary>
        public List<BaiduQuestion> Questions
        {
            set 
            {
                this.comboBoxQuestion.ItemsSource = value;
                this.comboBoxQuestion.SelectedValuePath = "QuestionId";
                this.comboBoxQuestion.DisplayMemberPath = "QuestionText";
                if (value.Count > 0)
                {
                    this.comboBoxQuestion.SelectedIndex = 0;
                }
            }
        }


        public string AccountName
        {
            set
            {
                this.lblAccount.Content = value + " 丰巢 密保";
            }
        }

        /// <summary>
        /// An empty answer shows a prompt and keeps the dialog open. Otherwise, setting
        /// DialogResult closes it and makes ShowDialog return true.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtAnswer.Text))
            {
                MessageBoxInDispatcher.Show("请输入密保答案");
                return;
            }
            this.DialogResult = true;
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // Closes the dialog, making ShowDialog return false.
            this.DialogResult = false;
        }

    }
}
