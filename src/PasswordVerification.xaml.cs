using System;
using System.Windows;

namespace selvovel
{
    /// <summary>
    /// PasswordVerification.xaml 的交互逻辑
    /// </summary>
    public partial class PasswordVerification : Window
    {
        /// <summary>
        /// The typed code, two characters to a word (first one in the high byte), zero-padded;
        /// all zeros when the dialog is cancelled.
        /// </summary>
        public UInt16[] PassWord = new UInt16[4];

        public PasswordVerification()
        {
            InitializeComponent();
            pwdCode.Focus();
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            string code = pwdCode.Password;
            for (int i = 0; i < code.Length && i < 8; i++)
                PassWord[i / 2] |= (UInt16)((byte)code[i] << (i % 2 == 0 ? 8 : 0));
            this.Close();
        }
    }
}
