using System;

namespace TitulSecurity
{
    /// <summary>
    /// Тот же хеш пароля, что и TallazaSecurity.Authorization.
    /// </summary>
    public static class Authorization
    {
        public static Guid MakePwd(string password, string loginLower)
        {
            return TallazaSecurity.Authorization.MakePwd(password, loginLower);
        }
    }
}
