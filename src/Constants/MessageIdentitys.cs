// MessageIdentitys: the ItemName values of the local base-item change list.
namespace TALVITOR.ExamClient
{
    public static class MessageIdentitys
    {
        public const string BaseItemName_Subject = "Subject";
        public const string BaseItemName_Course = "Course";
        public const string BaseItemName_CusSetting = "CusSetting";
    }
}
