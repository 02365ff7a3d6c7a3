// GlobalVariable: menu tags, setting-key names and fixed texts used by frmMain.
using TALVITOR.BLLClient;

namespace TALVITOR.ExamClient
{
    public static class GlobalVariable
    {
        // Tags of the course menu items (switch labels in frmMain.CourseMenuItem_Click).
        public const string SelectCourseByWeb = "SelectCourseByWeb";
        public const string SelectSubjectFromFile = "SelectSubjectFromFile";

        // Setting keys.
        public const string Option_InfomationPublisherId = "Option_InfomationPublisherId";
        public const string Option_SoftUsePageUrl = "Option_SoftUsePageUrl";
        public const string Opiton_DefImageAdPhotoLeft = "Opiton_DefImageAdPhotoLeft";
        public const string Opiton_DefImageAdPhotoTop = "Opiton_DefImageAdPhotoTop";
        public const string Opiton_DefImageAdPhotoWidth = "Opiton_DefImageAdPhotoWidth";
        public const string Opiton_DefImageAdPhotoHeight = "Opiton_DefImageAdPhotoHeight";
        public const string Opiton_DefImageAdPhotoLocationType = "Opiton_DefImageAdPhotoLocationType";

        public const string LogDateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        // The announcement label stops rotating once its text starts with this marker. Nothing in
        // the code shows the product's text, so the marker is a plain one of its own.
        public const string DefaultSystemFinishMessage = "DefaultSystemFinishMessage";

        /// <summary>
        /// Filter on the full-info download table: rows whose details have been fetched (Level '1')
        /// and not yet saved (the download flag not yet cleared to "").
        /// </summary>
        public static string WaitDownloadFullInfoCondition
        {
            get { return "Level='1' AND ISNULL([" + ClientDataExchange.FieldDownloadFullInfoFlag + "],'1')<>''"; }
        }
    }
}
