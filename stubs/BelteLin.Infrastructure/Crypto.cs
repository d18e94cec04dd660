// Stand-in for the host program's text encryption (BelteLin.Infrastructure.Crypto): the user-scoped data protection of the framework.
using System;
using System.Security.Cryptography;
using System.Text;

namespace BelteLin.Infrastructure
{
    public static class Crypto
    {
        public static string Encrypt(string text)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
        }

        public static string Decrypt(string text)
        {
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser));
        }
    }
}
