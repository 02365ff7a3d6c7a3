// CommonStr: setting keys of the saved login (read at startup by frmMain, written by the member forms).
namespace TALVITOR.ExamClient.Datas
{
    public static class CommonStr
    {
        public static class SystemSetIndex
        {
            public const string _LoginName = "LastLoginMemberId";
            public const string _ShowName = "LastLoginMemberName";
        }
    }
}
