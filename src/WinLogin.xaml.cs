using System.Windows;

namespace selvovel
{
    /// <summary>
    /// WinLogin.xaml 的交互逻辑
    /// </summary>
    public partial class WinLogin : Window
    {
        public WinLogin()
        {
            InitializeComponent();
            pwdLogin.Focus();
        }

        /// <summary>
        /// Raises the user level that the password gives; a wrong password leaves it as it was.
        /// </summary>
        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            if (pwdLogin.Password == MainWindow.ls.PwdMove)
                MainWindow.ls.UserLevel = UsrLvl.ulMove;
            else if (pwdLogin.Password == MainWindow.ls.PwdZero)
                MainWindow.ls.UserLevel = UsrLvl.ulZero;
            else
                MessageBox.Show("密码错误", this.Title);
            this.Close();
        }
    }
}
