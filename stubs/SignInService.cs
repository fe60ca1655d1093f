// Stand-in for the sign-in service that the login's user name, password and token imply; the code names no service,
// and sign-in services are not rebuilt. It accepts any user name and password and returns a new token.
using System;

namespace AR_Plus
{
    public static class SignInService
    {
        public static string SignIn(string userName, string password)
        {
            return Guid.NewGuid().ToString();
        }
    }
}
