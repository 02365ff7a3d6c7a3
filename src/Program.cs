// Program: the entry point and the process-wide state the forms share (the running main form,
// the online flag, the machine id and the question display settings).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TALVITOR.ExamClient
{
    public static class Program
    {
        /// <summary>The running main form.</summary>
        public static frmMain frmm;
        /// <summary>Set by the connectivity timer; it must start false (CheckIsOnline acts on the change).</summary>
        public static bool IsOnline = false;
        /// <summary>The machine id; "" until AppFun.GetMacAddress has been read.</summary>
        public static string MachineId = "";
        public static Font SubjectFont = new Font("宋体", 13);
        public static Color SubjectBackColor = Color.White;
        public static Color SubjectForeColor = Color.Black;
        public static bool SubjectCloseInvoice;
        /// <summary>0 = next question after a right answer, 1 = always, other = never.</summary>
        public static int MoveNextSubjectType;
        public static decimal MultiGuessDeductPoints = 0.5M;
        /// <summary>Question type captions of the open course, indexed by SubjectType.</summary>
        public static List<string> lstSubjectType = new List<string>();
        /// <summary>Default score per question type, loaded on first use by AppFun.</summary>
        public static Hashtable lstSubjectScore;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The splash stays up while the main form loads its catalogue.
            frmLogo logo = new frmLogo();
            logo.Show();
            logo.Refresh();
            frmm = new frmMain();
            logo.Close();
            logo.Dispose();
            Application.Run(frmm);
        }
    }
}
