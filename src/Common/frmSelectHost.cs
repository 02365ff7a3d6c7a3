/*
 * Dialog that lists hosts and saves the user's choice through CusSettingHelper. The constructor
 * loads the host table and fills the list, with a fixed first entry for automatic choice. Enter
 * maps the selected index back to a table row and saves that row's HostCode, or an empty string
 * for the first entry, then closes with OK. Load errors are shown in a message box, while errors
 * while saving are swallowed.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using TALVITOR.Utility;
using TALVITOR.BLLClient;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Common;

namespace TALVITOR.ExamClient.Common
{
    public class frmSelectHost : BaseDialogForm
    {
        private IContainer components;
        private KryptonLabel kryptonLabel2;
        private KryptonPanel kryptonPanel2;
        private KryptonListBox tlList;
        private KryptonButton btnCancel;
        private KryptonButton btnEnter;
        CusSettingHelper dalExchange = null;
        /// <summary>
        /// List entry i + 1 shows row i of this table, so the table must keep the order it was
        /// loaded in for the mapping in btnEnter_Click.
        /// </summary>
        DataTable tblHost;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlList = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnEnter = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.SuspendLayout();
            // 
            // tlList
            // 
            this.tlList.Location = new System.Drawing.Point(17, 68);
            this.tlList.Name = "tlList";
            this.tlList.Size = new System.Drawing.Size(268, 168);
            this.tlList.TabIndex = 15;
            this.tlList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tlList_MouseDoubleClick);
            this.tlList.DoubleClick += new System.EventHandler(this.tlList_DoubleClick);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonPanel2.Location = new System.Drawing.Point(16, 242);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(268, 2);
            this.kryptonPanel2.TabIndex = 14;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(12, 44);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(72, 18);
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel2.TabIndex = 6;
            this.kryptonLabel2.Values.Text = "";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(210, 254);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnCancel.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(186, 186, 186);
            this.btnCancel.Size = new System.Drawing.Size(69, 28);
            this.btnCancel.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnCancel.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(186, 186, 186);
            this.btnCancel.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(191, 191, 191);
            this.btnCancel.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnCancel.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnCancel.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(191, 191, 191);
            this.btnCancel.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(191, 191, 191);
            this.btnCancel.StateTracking.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.btnCancel.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Values.Text = "";
            // 
            // btnEnter
            // 
            this.btnEnter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnter.Location = new System.Drawing.Point(119, 254);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(82, 174, 228);
            this.btnEnter.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(27, 129, 204);
            this.btnEnter.Size = new System.Drawing.Size(69, 28);
            this.btnEnter.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(82, 174, 228);
            this.btnEnter.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(27, 129, 204);
            this.btnEnter.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(27, 129, 204);
            this.btnEnter.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(27, 129, 204);
            this.btnEnter.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(27, 129, 204);
            this.btnEnter.StateTracking.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.btnEnter.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.TabIndex = 17;
            this.btnEnter.Values.Text = "";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // frmSelectHost
            // 
            this.BackColor = System.Drawing.Color.FromArgb(64, 157, 211);
            this.ClientSize = new System.Drawing.Size(300, 294);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.tlList);
            this.Controls.Add(this.kryptonPanel2);
            this.DrawBottom = false;
            this.Font = new System.Drawing.Font("宋体", 11F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectHost";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 2;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 初始化服务器访问的新实例。
        /// </summary>
        public frmSelectHost()
        {
            InitializeComponent();
            try
            {
                // If the helper or the host load throws, the message is shown and the list may be
                // left empty or partly filled.
                dalExchange = new CusSettingHelper();
                _init();
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, this.Text);
            }

        }

        private void _init()
        {
            tblHost = dalExchange.LoadHostList();

            //插入默认项
            tlList.Items.Add("Dynamic (Auto Choose Host)");
            // Rows are added in table order after the default entry, which fixes the one-place
            // offset.
            foreach (DataRow row in tblHost.Rows)
            {
                tlList.Items.Add(TypeConvert.ToString(row["HostName"])); //添加主机列表
            }
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when nothing is selected. Example: index 3 saves the
                // HostCode of row 2.
                if (tlList.SelectedIndex >= 0)
                {
                    //保存
                    if (tlList.SelectedIndex == 0)
                    {
                        //保存默认Idc
                        dalExchange.SetHost("");
                    }
                    else
                    {
                        //保存（已经插入默认项，所以有一个数据前移位）
                        dalExchange.SetHost(TypeConvert.ToString(tblHost.Rows[tlList.SelectedIndex - 1]["HostCode"]));
                    }

                    //保存
                    this.DialogResult = DialogResult.OK;
                    // Setting DialogResult to OK makes ShowDialog return OK to the caller.
                    this.Close();
                }
                else
                {
                    AppFun.ShowErrorMessage("你还未选择要查看的机房！", this.Text);
                }
            }
            catch
            {
            }
        }

        private void tlList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            
        }

        private void tlList_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on a selected item goes through PerformClick, so it takes the same
            // save path as the Enter button.
            if (tlList.SelectedIndex >= 0)
            {
                btnEnter.PerformClick();
            }
        }
       
    }
}
