/*
 * Login data shapes: UserLoginP sends a mobile number and password, with an auto-login flag.
 * UserAutoLoginP sends a login token. UserInfo carries a session token, profile fields and an
 * auto-login token.
 */
namespace RetouchHelper
{
    public class UserInfo
    {
        public string Token { get; set; }

        public string Name { get; set; }

        public string Mobile { get; set; }

        public string HeadUrl { get; set; }

        public string AutoLoginToken { get; set; }
    }

    public class UserLoginP : BaseParam
    {
        public string Mobile { get; set; }

        public string Password { get; set; }

        public bool IsAutoLogin { get; set; }
    }

    public class UserAutoLoginP : BaseParam
    {
        public string LoginToken { get; set; }
    }
}
