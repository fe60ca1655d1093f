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

                IsolatedStorageFileStream userStream = new IsolatedStorageFileStream("isotest", System.IO.FileMode.Create, isolatedFile);

                StreamWriter userWriter = new StreamWriter(userStream);

                if (Current.Properties[0] != null && Current.Properties[1] != null && Current.Properties[2] != null)
                {
                    userWriter.WriteLine(Current.Properties[0].ToString());
                    userWriter.WriteLine(Login.Protect(Current.Properties[1].ToString()));
                    userWriter.WriteLine(Login.Protect(Current.Properties[2].ToString()));
                }
                userWriter.Flush();
                userWriter.Close();
            }
            catch (SecurityException ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }

        }

    }
}
