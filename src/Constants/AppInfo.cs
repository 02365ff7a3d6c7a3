// ServiceInfo, CommonConst, AppConst: where the updater and version file live, the product code
// handed to the updater, and the program's message title.
using System.IO;
using TALVITOR.Utility;

namespace TALVITOR.ExamClient
{
    public static class ServiceInfo
    {
        /// <summary>
        /// The local version file, version.xml in the program folder.
        /// </summary>
        public static string VersionFile
        {
            get { return Path.Combine(FileHelper.GetCurrentDirectory(), "version.xml"); }
        }

        /// <summary>
        /// The folder holding updateapp.exe: the program folder.
        /// </summary>
        public static string ServiceFolder
        {
            get { return FileHelper.GetCurrentDirectory(); }
        }
    }

    public static class CommonConst
    {
        // The product code passed to updateapp.exe: the program's assembly name.
        public const string MCODE = "ExamClient";
    }

    public static class AppConst
    {
        // The program's name as its own update message gives it.
        public const string APPCAPTION = "刷题助手";
    }
}
