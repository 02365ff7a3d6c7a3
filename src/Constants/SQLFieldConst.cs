// SQLFieldConst: column names of the message rows that frmMain shows.
namespace TALVITOR.ExamClient
{
    public static class SQLFieldConst
    {
        public const string KeyID = "KeyID";
        public const string Message_Caption = "Message_Caption";
        public const string Message_Content = "Message_Content";
        public const string MessageAttr1 = "MessageAttr1";
        public const string MessageTitle = "MessageTitle";
        public const string MessageContent_Plain = "MessageContent_Plain";
    }
}
