/*
 * Application class whose only real logic is a private routine that stores the current user name,
 * plus the password and auth token passed through Login.Protect, one per line in a per-user,
 * per-assembly isolated storage file. The startup and exit overrides add no behaviour of their
 * own.
 */
using System.IO.IsolatedStorage;
using System.IO;
using System.Security;
using System.Windows;

namespace AR_Plus
{
    /// <summary>
    /// Interaktionslogik für "App.xaml"
    /// </summary>
    public partial class App : Application
    {
        protected override void OnExit(ExitEventArgs e)
        {
            base.OnExit(e);
        }

        protected override void OnStartup(StartupEventArgs e)
        {
        }
        private void WriteCredentials()
        {
            try
            {
                IsolatedStorageFile isolatedFile = IsolatedStorageFile.GetUserStoreForAssembly();

                // FileMode.Create replaces any earlier file, so when any of the three properties
                // is null the result is an empty file.
                IsolatedStorageFileStream userStream = new IsolatedStorageFileStream("isotest", System.IO.FileMode.Create, isolatedFile);

                StreamWriter userWriter = new StreamWriter(userStream);

                if (Current.Properties[Constants.kUsername] != null && Current.Properties[Constants.kPassword] != null && Current.Properties[Constants.kAuthToken] != null)
                {
                    userWriter.WriteLine(Current.Properties[Constants.kUsername].ToString());
                    userWriter.WriteLine(Login.Protect(Current.Properties[Constants.kPassword].ToString()));
                    userWriter.WriteLine(Login.Protect(Current.Properties[Constants.kAuthToken].ToString()));
                }
                userWriter.Flush();
                userWriter.Close();
            }
            catch (SecurityException ex)
            {
                // After the message is shown the exception is rethrown, so the caller still sees
                // the failure.
                MessageBox.Show(ex.Message);
                throw;
            }

        }

    }
}
