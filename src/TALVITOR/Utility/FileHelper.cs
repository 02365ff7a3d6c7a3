// FileHelper: the program folder, paths under it, text files, and starting files and web pages.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace TALVITOR.Utility
{
    public static class FileHelper
    {
        /// <summary>
        /// The program's folder, without a trailing separator.
        /// </summary>
        public static string GetCurrentDirectory()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string trimmed = dir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return trimmed.Length == 0 ? dir : trimmed;
        }

        /// <summary>
        /// A path relative to the program folder (".\skins\logo.png", "ds.html") made full.
        /// Backslashes are taken as separators; a rooted path is returned as it is.
        /// </summary>
        public static string GetFullFileName(string fileName)
        {
            string rel = (fileName ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            if (Path.IsPathRooted(rel))
            {
                return fileName;
            }
            return Path.GetFullPath(Path.Combine(GetCurrentDirectory(), rel));
        }

        public static void WriteStringToFile(string fileName, string text, bool append)
        {
            WriteStringToFile(fileName, text, append, new UTF8Encoding(false));
        }

        public static void WriteStringToFile(string fileName, string text, bool append, Encoding encoding)
        {
            string dir = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            using (StreamWriter writer = new StreamWriter(fileName, append, encoding))
            {
                writer.Write(text);
            }
        }

        /// <summary>
        /// Opens a web address in the browser. Failures are thrown to the caller.
        /// </summary>
        public static void OpenHTML(string url)
        {
            Process.Start(url);
        }

        /// <summary>
        /// Starts a file or program (the calculator links, a question file). A file that can't be
        /// started is ignored: the callers offer it as a convenience and have no error path.
        /// </summary>
        public static void OpenFile(string fileName)
        {
            try
            {
                Process.Start(fileName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens a chat with the QQ customer-service number through QQ's web chat link.
        /// </summary>
        public static void OpenQQCustomerService(string qq)
        {
            if (!string.IsNullOrEmpty(qq))
            {
                OpenHTML("http://wpa.qq.com/msgrd?v=3&uin=" + Uri.EscapeDataString(qq) + "&site=qq&menu=yes");
            }
        }

        /// <summary>
        /// Opens a chat with the WangWang customer-service id through its web chat link.
        /// </summary>
        public static void OpenWangWangCustomerService(string id)
        {
            if (!string.IsNullOrEmpty(id))
            {
                OpenHTML("http://www.taobao.com/webww/ww.php?ver=3&touid=" + Uri.EscapeDataString(id) + "&siteid=cntaobao&status=1&charset=utf-8");
            }
        }
    }
}
