/*
 * Static helpers for the exam client's UI, machine identity, question-type lookups, error logging
 * and numeric input. Two wait dialogs live in static fields: each Create call builds and shows
 * one, and each Stop call hides, disposes and clears it, so they are meant to be used as
 * Create…Stop pairs on the UI thread. The modal error and information boxes call StopWaitDialog
 * first. The machine identifier is built once from WMI hardware queries and then read back from
 * the configuration file. Question-type names and default scores come from lists held on Program,
 * with built-in names or a server load as fallbacks.
 */
using System;
using System.Text;
using TALVITOR.Utility;
using System.Windows.Forms;
using TALVITOR.ExamClient.Common;
using System.Net;
using System.IO;
using TALVITOR.BLLClient;
using TALVITOR.Entity;
using System.Management;
using System.Text.RegularExpressions;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient
{
    /// <summary>
    /// 公共类，用于存放该系统的公共方法
    /// </summary>
    public class AppFun
    {
        /// <summary>
        /// The one shared wait dialog used by CreateWaitDialog, ChangeWaitDialogMessage and
        /// StopWaitDialog; null means none is open.
        /// </summary>
        private static WaitDialogForm waitform;
		/// <summary>
		/// Held apart from waitform, so the closable dialog can be open at the same time and is not
		/// closed by StopWaitDialog or the message-box helpers.
		/// </summary>
		private static WaitDialogFormAllowClose waitform_allowclose;

        /// <summary>
        /// 创建登录/查询等待窗口
        /// </summary>
        /// <param name="Message">等待信息</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CreateWaitDialog(string Message)
        {
			// A visible dialog makes the call return false without touching it, so nested callers
			// cannot stack dialogs. A hidden but undisposed one is disposed and rebuilt.
			if (waitform != null)
			{
				if (waitform.Visible)
					return false;
				else
				{
					waitform.Dispose();
					waitform = null;
				}
			}
			if (waitform == null)
			{
				// An empty message falls back to the default waiting text. Message is read with
				// .Length, so it must not be null.
				if (Message.Length > 0)
					waitform = new WaitDialogForm(Message);
				else
					waitform = new WaitDialogForm("正在处理数据，请稍候。");
			}
			else
			{
				waitform.ChangeShowText(Message);
				waitform.BringToFront();
			}
			waitform.Show();
			// Pumps pending messages so the dialog paints before the caller goes on with blocking
			// work on the UI thread.
			Application.DoEvents();
            return true;
        }

        /// <summary>
        /// 创建登录/查询等待窗口
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CreateWaitDialog(System.Drawing.Image imgInfo, bool allowClose)
        {
			// Uses the same visible/hidden rule and the same waitform field as the text overload.
			// Opening an image dialog while a text dialog is visible therefore returns false.
			if (waitform != null)
			{
				if (waitform.Visible)
					return false;
				else
				{
					waitform.Dispose();
					waitform = null;
				}
			}
            if (waitform == null)
            {
                // allowClose is passed to the dialog; StopWaitDialog still disposes it like any
                // other.
                waitform = new WaitDialogForm(imgInfo, allowClose);
            }
            waitform.Show();
            Application.DoEvents();
            return true;
        }

        /// <summary>
        /// 更改某等待窗口的当前说明信息
        /// </summary>
        /// <param name="Message">等待信息</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ChangeWaitDialogMessage(string Message)
        {
            // Does nothing when no dialog is open, so callers may call it without checking.
            if (waitform != null)
            {
                waitform.ChangeShowText(Message);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 关闭某等待窗口
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void StopWaitDialog()
        {
			// Clearing the field after Dispose is what lets the next CreateWaitDialog build a
			// fresh form, and makes a second Stop call harmless.
			if (waitform != null)
			{
				waitform.Hide();
				waitform.Dispose();
				waitform = null;
			}
        }

		/// <summary>
		/// 创建登录/查询等待窗口
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool CreateAllowCloseWaitDialog()
		{
			// Same rule as CreateWaitDialog: false while one is visible. Unlike it, this does not
			// call Application.DoEvents after showing.
			if (waitform_allowclose != null)
			{
				if (waitform_allowclose.Visible)
					return false;
				else
				{
					waitform_allowclose.Dispose();
					waitform_allowclose = null;
				}
			}
			waitform_allowclose = new WaitDialogFormAllowClose();
			waitform_allowclose.Show();

			return true;
		}

		/// <summary>
		/// 关闭某等待窗口
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void StopAllowCloseWaitDialog()
		{
			if (waitform_allowclose != null)
			{
				waitform_allowclose.Hide();
				waitform_allowclose.Dispose();
				waitform_allowclose = null;
			}
		}

        /// <summary>
        /// 提示错误信息，该提示信息窗口必须由用户确认并关闭
        /// </summary>
        /// <param name="Message">提示的错误显示</param>
        /// <param name="Title">提示的错误标题</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowErrorMessage(string Message, string Title)
        {
            // Empty or null messages show nothing and leave any wait dialog open.
            if (string.IsNullOrEmpty(Message))
                return;

            // Closes only the shared wait dialog so it is not left showing while the modal box
            // blocks; the closable dialog stays open.
            StopWaitDialog();
            MessageBox.Show(Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 提示用户是否执行某操作
        /// </summary>
        /// <param name="Message">信息描述</param>
        /// <param name="Title">标题</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DialogResult ShowQuestionMessage(string Message, string Title)
        {
            // Button2 (No) is the default, so pressing Enter declines.
            return MessageBox.Show(Message, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// 提示用户是否执行某操作
        /// </summary>
        /// <param name="Message">信息描述</param>
        /// <param name="Title">标题</param>
        /// <param name="defaultButton">焦点默认焦点按钮设定</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DialogResult ShowQuestionMessage(string Message, string Title, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(Message, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton);
        }

        /// <summary>
        /// 弹出自动关闭的提示信息，无须确认
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowInformationMessage(string message, int waitSecond)
        {
            if (string.IsNullOrEmpty(message))
                return;
            // Zero or negative durations become 2 seconds.
            if (waitSecond <= 0)
                waitSecond = 2;
            frmAutoHiddenMessage msgfrm = new frmAutoHiddenMessage(message, waitSecond);
            // The form is shown non-modally and on top only if it is not already disposed after
            // construction. The caller returns at once.
            if (!msgfrm.IsDisposed)
            {
                msgfrm.TopMost = true;
                msgfrm.Show();
            }
        }

        /// <summary>
        /// 提示信息，该窗口必须由用户确认并关闭
        /// </summary>
        /// <param name="Message">提示信息</param>
        /// <param name="Title">信息标题</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowInformationMessage(string Message, string Title)
        {
            if (string.IsNullOrEmpty(Message))
                return;

            StopWaitDialog();
            MessageBox.Show(Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 倒计时超时的等待窗口
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CreateTimeWaitFormForExamTimeout()
        {
            // A fixed 10-second countdown. Because CreateTimeWaitForm shows it modally, the caller
            // resumes only after it closes.
            CreateTimeWaitForm("本次考试会话时间超时,系统将自动进入交卷状态，请确认您的答题结果正确。本窗口即将关闭，交卷对话框将主动弹出!", 10);
        }

        /// <summary>
        /// 倒计时的时间等待窗口，一段时间后将自动关闭
        /// </summary>
        /// <param name="time">关闭时间，以秒为单位</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CreateTimeWaitForm(string message, int time)
        {
            // Zero or negative durations become 10 seconds.
            if (time <= 0)
                time = 10;

            frmTimeWaitBox frmInfo = new frmTimeWaitBox(message, time);
            if (frmInfo.IsDisposed)
                return;
            // ShowDialog blocks the calling code until the countdown form closes.
            frmInfo.ShowDialog();
        }

        /// <summary>
        /// 获取当前计算机的远程访问IP地址
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetMyRemoteIP()
        {
            // Asks an external web page for this machine's public address. Nothing here catches
            // network or HTTP errors, so they reach the caller.
            Uri uri = new Uri("http://iframe.ip138.com/ic.asp");
            HttpWebRequest myHttpWebRequest = (HttpWebRequest) WebRequest.Create(uri);
            myHttpWebRequest.Method = "POST";
            myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";
            myHttpWebRequest.ContentLength = 0;
            myHttpWebRequest.CookieContainer = new CookieContainer();
            // The request is an empty form POST: ContentLength 0 and a zero-byte write to the
            // request stream.
            myHttpWebRequest.GetRequestStream().Write(new byte[0], 0, 0);
            HttpWebResponse myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse();
            // The response body is decoded as GB2312 before matching.
            StreamReader loginReader = new StreamReader(myHttpWebResponse.GetResponseStream(), Encoding.GetEncoding("gb2312"));
            string responseString = loginReader.ReadToEnd();
            loginReader.Close();
            myHttpWebRequest.Abort();
            myHttpWebResponse.Close();
            Match mc = Regex.Match(responseString, @"\[.*?\].*?((?:[0-9]{1,3}.){3}[0-9]{1,3}).*?");

            if (mc.Success)
            {
                return mc.Groups[1].Value;
            }
            else
            {
                // An empty string means the page text held no such pattern.
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取mac地址
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetMacAddress()
        {
            // A stored value wins, so the identifier is computed only when the configuration file
            // has none.
            string mac = CusSettingHelper.GetMacFromConfigFile();
            if (mac.Length == 0)
            {
                // Joins the CPU ID and the disk serial with a hyphen. Either part may be empty:
                // "ABC" and "" give "ABC-", which is kept.
                mac = GetCpuID() + "-" + GetDiskSerialNumber();
                // Both parts empty leaves just "-". A generated string ID is then used instead,
                // and saved like the hardware value.
                if (mac == "-")
                    mac = StringHelper.GenerateStringID();
                CusSettingHelper.SetMacToConfigFile(mac);
            }
            return mac;
        }

        /// <summary>
        /// cpu序列号读取
        /// </summary>
        /// <returns>cpu编码</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetCpuID()
        {
            string strCpuID = null;
            try
            {
                // Only the first Win32_Processor instance is read, with colons removed from its
                // ProcessorId.
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    strCpuID = TypeConvert.ToString(mo.Properties["ProcessorId"].Value);
                    break;
                }
                // Any failure ends in the catch and returns an empty string, including having no
                // processor instance, which leaves strCpuID null.
                return strCpuID.Replace(":", "");//返回CPU码。
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 主板序列号读取
        /// </summary>
        /// <returns>主板编码</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetBoardID()
        {
            string strBoardID = null;
            try
            {
                // Scans Win32_BaseBoard instances and stops at the first whose trimmed
                // SerialNumber is non-empty.
                ManagementClass mc = new ManagementClass("Win32_BaseBoard");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    strBoardID = TypeConvert.ToString(mo.Properties["SerialNumber"].Value).Trim();

                    if (strBoardID.Length > 0)
                        break;
                }

                // Long serials are cut to their last 8 characters: "ABCDEFGHIJ" becomes
                // "CDEFGHIJ". Shorter ones are returned whole.
                if (string.IsNullOrEmpty(strBoardID))
                    return string.Empty;
                else
                    return strBoardID.Length > 8 ? strBoardID.Substring(strBoardID.Length - 8) : strBoardID;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 硬盘序列号读取
        /// </summary>
        /// <returns>硬盘编码</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetDiskSerialNumber()
        {
            try
            {
                ManagementObjectSearcher mos = new ManagementObjectSearcher();
                // Fetches only the Model, Signature and SerialNumber properties of
                // Win32_DiskDrive.
                mos.Query = new SelectQuery("Win32_DiskDrive", "", new string[] { "Model", "Signature", "SerialNumber" });

                ManagementObjectCollection moc = mos.Get();
                using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = moc.GetEnumerator())
                {
                    // Only the first drive the query enumerates is used.
                    enumerator.MoveNext();
                    ManagementBaseObject mbo = enumerator.Current;
					if (mbo == null)
						return string.Empty;
                    // A non-null SerialNumber is returned trimmed and at full length.
                    object sn = mbo.Properties["SerialNumber"].Value;
                    if (sn != null && sn != DBNull.Value)
                        return sn.ToString().Trim();

                    // Otherwise the Signature is used, cut to its last 8 characters in the same
                    // way as the board serial.
                    string strDriveID = TypeConvert.ToString(mbo.Properties["Signature"].Value);
                    return strDriveID.Length > 8 ? strDriveID.Substring(strDriveID.Length - 8) : strDriveID;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取题型的名称
        /// </summary>
        /// <param name="type">题型枚举值</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetSubjectTypeName(SubjectType type)
        {
            string san = string.Empty;
            // Program.lstSubjectType is indexed by the enum's integer value. A null list, a
            // negative value or an out-of-range value skip the lookup.
            if (Program.lstSubjectType != null && (int)type >= 0 && Program.lstSubjectType.Count > (int)type)
                san = Program.lstSubjectType[(int)type];
            if (string.IsNullOrEmpty(san))
            {
                // Fallback names when the list has no usable entry. Text and Memo share one name,
                // and a type not listed here returns an empty string.
                switch (type)
                {
                    case SubjectType.SingleSelect:
                        return "单选题";
                    case SubjectType.MultiSelect:
                        return "复选题";
                    case SubjectType.MultiGuess:
                        return "多选题";
                    case SubjectType.Check:
                        return "判断题";
                    case SubjectType.Text:
                        return "简答题";
                    case SubjectType.Memo:
                        return "简答题";
                    case SubjectType.SingleText:
                        return "连线题";

                    case SubjectType.None:
                        return "咨询题";

                }
            }
            return san;
        }

        /// <summary>
        /// 获取某一题型默认分值
        /// </summary>
        /// <param name="type">题型枚举值</param>
        /// <returns>分值</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static decimal GetSubjectDefaultScore(SubjectType type)
        {
            // The default-score table is loaded on first use through CourseHelper and kept on
            // Program for later calls.
            if (Program.lstSubjectScore == null)
            {
                CourseHelper courseHelper = new CourseHelper();
                Program.lstSubjectScore = courseHelper.LoadSubjectDefaultScore();
            }
            // The key passed is the type's integer value boxed as object, not the enum value
            // itself.
            return TypeConvert.ToDecimal(Program.lstSubjectScore[(object)(int)type], 1);
        }

        /// <summary>
        /// 写错误日志
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteErrorLogToFile(string errdescript)
        {
            // Logs go to an errlog folder under the current directory, created on demand.
            string pathRoot = FileHelper.GetCurrentDirectory() + "\\errlog";
            if (!Directory.Exists(pathRoot))
                Directory.CreateDirectory(pathRoot);
            // One file per calendar day, named in year-month-day form, so all entries written on
            // the same day share a file.
            string myTextPath = pathRoot+ "\\" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            FileHelper.WriteStringToFile(myTextPath, errdescript, true);
        }

        /// <summary>
        /// 验证TextBox的Text属性是否为有效的数字
        /// </summary>
        /// <param name="sender">TextBox控件</param>
        /// <param name="e">事件参数</param>
        /// <param name="AllowSign">是否允许 - 字符</param>
        /// <param name="AllowPoint">是否允许 . 字符</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ValidateNumeric(object sender, ref KeyPressEventArgs e, bool AllowSign, bool AllowPoint)
        {
            // Meant for a KeyPress handler. Setting chr to 0 marks the key as rejected, and the
            // end of the method turns that into e.Handled = true so the character is not inserted.
            int chr = e.KeyChar;
            switch (chr)
            {
                // A minus is accepted only when allowed and when the text has none yet. Its
                // position is not checked.
                case 45://‘-’
                    if (AllowSign)
                    {
                        // sender is cast directly, so it must be a KryptonTextBox.
                        if (((KryptonTextBox)sender).Text.IndexOf('-') != -1)
                            chr = 0;
                    }
                    else
                        chr = 0;
                    break;
                // A second decimal point is always rejected.
                case 46://‘.’
                    if (AllowPoint)
                    {
                        KryptonTextBox textbox = sender as KryptonTextBox;
                        int pointindex = textbox.Text.IndexOf('.');
                        if (pointindex != -1)
                        {
                            // If the caret sits just before the existing point, the caret skips
                            // over it. With "12.5" and the caret at 2, pressing '.' moves the
                            // caret to 3 and inserts nothing.
                            if (pointindex == textbox.SelectionStart)
                            {
                                textbox.SelectionStart += 1;
                            }
                            chr = 0;
                        }
                    }
                    else
                        chr = 0;
                    break;
                // Backspace (8), Enter (13) and the digits 0–9 pass through unchanged.
                case 8://‘<-’
                case 13://'<Enter'
                case 48://‘0’
                case 49://‘1’
                case 50://‘2’
                case 51://‘3’
                case 52://‘4’
                case 53://‘5’
                case 54://‘6’
                case 55://‘7’
                case 56://‘8’
                case 57://‘9’
                    break;
                // Every other character, letters and spaces included, is rejected.
                default:
                    chr = 0;
                    break;
            }
            // Handled is set on every path, so a rejection from an earlier handler is overwritten
            // here.
            if (chr == 0)
                e.Handled = true;
            else
                e.Handled = false;
        }
    }
}
