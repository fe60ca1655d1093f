/*
 * Signs a user in. When the window opens, it fills the user name and password from a two-line file
 * in the user's isolated store; the second line is Base64 text that Unprotect decrypts with
 * Windows data protection for the current user. The login button needs both fields to be
 * non-empty. It then stores the user name, the password and the token from SignIn in the
 * application's Properties, shows the main window and closes this one.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using System.Text;
using System.Windows;

namespace AR_Plus
{
    /// <summary>
    /// Interaction logic for Login.xaml
    /// </summary>
    public partial class Login : Window
    {
        public Login()
        {
            InitializeComponent();
            ReadCredentials();
        }

        //Read the credentials that MainWindow saved in Isolated storage
        private void ReadCredentials()
        {
            IsolatedStorageFile f = IsolatedStorageFile.GetUserStoreForAssembly();
            // With no saved file, both boxes keep their initial contents.
            if (!f.FileExists("isotest"))
            {
                return;
            }
            using (StreamReader reader = new StreamReader(new IsolatedStorageFileStream("isotest", FileMode.Open, f)))
            {
                TextBox_Username.Text = reader.ReadLine();
                try
                {
                    // This throws if the second line is missing, isn't Base64, or can't be
                    // decrypted by the current user; the password box is then left unchanged.
                    PasswordBox_Password.Password = Unprotect(reader.ReadLine());
                }
                catch (Exception)
                {
                    // saved before the password was encrypted: it is typed again
                }
            }
        }

        // The saved password and token are encrypted for the current Windows user
        internal static string Protect(string text)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
        }

        internal static string Unprotect(string text)
        {
            // This reverses Protect: Base64 to bytes, decrypt, then UTF-8 decode.
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser));
        }

        private void BtnLogin_Click(object sender, RoutedEventArgs e)
        {
            string userName = TextBox_Username.Text;
            string password = PasswordBox_Password.Password;
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                new MessageBoxCustom("Please enter both the user name and the password.",
                    MessageType.Warning, MessageButtons.Ok).ShowDialog();
                return;
            }

            string token = SignInService.SignIn(userName, password);
            App.Current.Properties[Constants.kUsername] = userName;
            App.Current.Properties[Constants.kPassword] = password;
            App.Current.Properties[Constants.kAuthToken] = token;
            new MainWindow().Show();
            Close();
        }
    }
}
