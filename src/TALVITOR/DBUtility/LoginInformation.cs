// LoginInformation: the member logged in to this program (LoginUserId 0 or less = nobody).
namespace TALVITOR.DBUtility
{
    public static class LoginInformation
    {
        public static int LoginUserId { get; set; }

        public static string LoginUserCode { get; set; }

        public static string LoginUserShowName { get; set; }
    }
}
