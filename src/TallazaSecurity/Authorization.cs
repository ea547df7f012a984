using System;
using System.Security.Cryptography;
using System.Text;

namespace TallazaSecurity
{
    /// <summary>
    /// Хеш пароля, который хранится в D_USER.PWD.
    /// </summary>
    public static class Authorization
    {
        /// <summary>
        /// MD5 от логина (в нижнем регистре, как его передают вызывающие) и пароля, в виде Guid.
        /// </summary>
        public static Guid MakePwd(string password, string loginLower)
        {
            using (var md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(loginLower + ":" + password)));
        }
    }
}
