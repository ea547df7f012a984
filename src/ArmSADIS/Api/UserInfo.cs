/*
 * Plain data holder for a user's login, display name, unique id, app id and role.
 */
using System;

namespace ArmSADIS.api
{
    public class UserInfo
    {
        public string Login { get; set; }
        public string DisplayName { get; set; }
        public Guid UniqueId { get; set; }
        public int AppId { get; set; }
        public int Role { get; set; }
    }
}
