using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;

namespace TALVITOR.ExamClient.Forms
{
    public partial class UserNoteItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserNoteItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.Name = "UserNoteItem";
            this.Size = new System.Drawing.Size(118, 25);
            this.Resize += new System.EventHandler(this.UserNoteItem_Resize);
            this.ResumeLayout(false);
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 创建答案区域
        /// </summary>
        private void BuildAnswer()
        {
            //如果此前区域已创建，则清除
            if (lstAnswer == null)
            {
                lstAnswer = new List<Control>();
            }
            else if (lstAnswer.Count > 0)
            {
                foreach (Control c in lstAnswer)
                {
                    if (this.Controls.Contains(c))
                    {
                        this.Controls.Remove(c);
                        c.Dispose();
                    }
                }
                lstAnswer.Clear();
            }
            //如果题型为空或为选择题且备选答案数量为0就退出
            if (_subjectType == Entity.SubjectType.None || (_answercount == 0 && (_subjectType == Entity.SubjectType.MultiSelect || _subjectType == Entity.SubjectType.MultiGuess || _subjectType == Entity.SubjectType.SingleSelect)))
            {
                return;
            }
            switch (_subjectType)
            {
                case Entity.SubjectType.SingleSelect:
                    for (int i = 0; i < _answercount; i++)
                    {
                        BuildCheckButton(((char)(65 + i)).ToString(), i);
                    }
                    break;
                case Entity.SubjectType.MultiSelect:
                case Entity.SubjectType.MultiGuess:
                    for (int i = 0; i < _answercount; i++)
                    {
                        BuildCheckButton(((char)(65 + i)).ToString(), i);
                    }
                    break;
                case Entity.SubjectType.Check:
                    BuildCheckButton("对", 0);
                    BuildCheckButton("错", 1);
                    break;
                case Entity.SubjectType.Text:
                    BuildTextAnswer();
                    break;
                case Entity.SubjectType.Memo:
                    BuildTextAnswer();
                    break;
                case Entity.SubjectType.None:
                    return;
            }
            if (_myanswer.Length > 0)
            {
                this.ApplyMyAnswer();
            }
        }

        private KryptonCheckButton BuildCheckButton(string caption, int index)
        {
            KryptonCheckButton btnCheck = new KryptonCheckButton();
            btnCheck.Location = new Point(-100, -100);
            btnCheck.Name = "btnChk" + index.ToString();
            btnCheck.Size = new Size(60, 25);
            btnCheck.StateCheckedNormal.Back.Color1 = System.Drawing.Color.CornflowerBlue;
            btnCheck.StateCheckedNormal.Back.Color2 = System.Drawing.Color.SteelBlue;
            btnCheck.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.White;
            btnCheck.StateCommon.Content.ShortText.Font = new Font("微软雅黑", 11F);
            btnCheck.StateNormal.Back.Color1 = System.Drawing.Color.White;
            btnCheck.StateNormal.Back.Color2 = System.Drawing.Color.WhiteSmoke;
            btnCheck.StateNormal.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            Image img1 = this._subjectType == Entity.SubjectType.SingleSelect ? Properties.Resources.ui_radio_button_uncheck : Properties.Resources.checkbox_unchecked_icon;
            Image img2 = this._subjectType == Entity.SubjectType.SingleSelect ? Properties.Resources.radio_button : Properties.Resources.checkbox_checked;
            btnCheck.TabStop = false;
            btnCheck.Values.Image = img1;
            btnCheck.Values.ImageStates.ImageCheckedNormal = img2;
            btnCheck.Values.ImageStates.ImageCheckedPressed = img2;
            btnCheck.Values.ImageStates.ImageCheckedTracking = img2;
            btnCheck.Values.Text = caption + "、";
            btnCheck.CheckedChanged += new EventHandler(btncheck_CheckedChanged);
            if (this._subjectType != Entity.SubjectType.MultiSelect && this._subjectType != Entity.SubjectType.MultiGuess)
            {
                btnCheck.AllowUncheck = false;
            }
            this.Controls.Add(btnCheck);
            lstAnswer.Add(btnCheck);
            return btnCheck;
        }

        private KryptonTextBox BuildTextAnswer()
        {
            KryptonTextBox txt = new KryptonTextBox();
            txt.Location = new System.Drawing.Point(-300, -100);
            txt.Name = "txtAnswer";
            txt.Size = new Size(202, 21);
            txt.StateCommon.Content.Font = new Font("微软雅黑", 11F);
            txt.TabIndex = 0;

            this.Controls.Add(txt);
            lstAnswer.Add(txt);
            txt.TextChanged += new EventHandler(txt_TextChanged);
            return txt;
        }

        private void ClearMyAnswer()
        {
            switch (this._subjectType)
            {
                case Entity.SubjectType.None:
                case Entity.SubjectType.SingleText:
                    break;
                case Entity.SubjectType.SingleSelect:
                case Entity.SubjectType.MultiSelect:
                case Entity.SubjectType.Check:
                case Entity.SubjectType.MultiGuess:
                    foreach (Control c in lstAnswer)
                    {
                        (c as KryptonCheckButton).Checked = false;
                    }
                    break;
                case Entity.SubjectType.Text:
                case Entity.SubjectType.Memo:
                    lstAnswer[0].Text = "";
                    break;

            }
        }

        private void ApplyMyAnswer()
        {
            if (_myanswer.Length == 0) return;
            switch (this._subjectType)
            {
                case Entity.SubjectType.None:
                    return;
                case Entity.SubjectType.SingleText:
                    return;
                case Entity.SubjectType.SingleSelect:
                    int idx = _myanswer[0] - 65;
                    if (idx >= 0 && idx < lstAnswer.Count)
                    {
                        (lstAnswer[idx] as KryptonCheckButton).Checked = true;
                    }
                    break;
                case Entity.SubjectType.MultiSelect:
                case Entity.SubjectType.MultiGuess:
                    char[] chs = _myanswer.ToCharArray();
                    foreach (char c in chs)
                    {
                        idx = c - 65;
                        if (idx >= 0 && idx < lstAnswer.Count)
                        {
                            (lstAnswer[idx] as KryptonCheckButton).Checked = true;
                        }
                    }
                    break;
                case Entity.SubjectType.Check:
                    if (_myanswer.TrimEnd('、') == "对")
                    {
                        (lstAnswer[0] as KryptonCheckButton).Checked = true;
                    }
                    else
                    {
                        (lstAnswer[1] as KryptonCheckButton).Checked = true;
                    }
                    break;
                case Entity.SubjectType.Text:
                    lstAnswer[0].Text = _myanswer;
                    break;
                case Entity.SubjectType.Memo:
                    lstAnswer[0].Text = _myanswer;
                    break;
            }
        }

        private void UpdateMyAnswer()
        {
            switch (this._subjectType)
            {
                case Entity.SubjectType.None:
                case Entity.SubjectType.SingleText:
                    return;
                case Entity.SubjectType.SingleSelect:
                case Entity.SubjectType.Check:
                    for (int i = 0; i < lstAnswer.Count; i++)
                    {
                        if ((lstAnswer[i] as KryptonCheckButton).Checked)
                        {
                            _myanswer = lstAnswer[i].Text;
                            return;
                        }
                    }
                    return;
                case Entity.SubjectType.MultiSelect:
                case Entity.SubjectType.MultiGuess:
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    for (int i = 0; i < lstAnswer.Count; i++)
                    {
                        if ((lstAnswer[i] as KryptonCheckButton).Checked)
                        {
                            sb.Append(lstAnswer[i].Text);
                        }
                    }
                    _myanswer = sb.ToString();
                    break;
                case Entity.SubjectType.Text:
                case Entity.SubjectType.Memo:
                    _myanswer = lstAnswer[0].Text;
                    break;
            }
        }

        /// <summary>
        /// 当选项状态改变时的处理
        /// </summary>
        private void btncheck_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //如果是单选题而且按钮选中，则取消其他按钮选择
                if (_subjectType != Entity.SubjectType.MultiSelect && _subjectType != Entity.SubjectType.MultiGuess)
                {
                    KryptonCheckButton btn = sender as KryptonCheckButton;
                    if (!btn.Checked) return;
                    foreach (Control c in this.lstAnswer)
                    {
                        if (c != btn)
                        {
                            if ((c as KryptonCheckButton).Checked)
                                (c as KryptonCheckButton).Checked = false;
                        }
                    }
                }
                UpdateMyAnswer();
                if (this.AnswerChange != null)
                {
                    this.AnswerChange(this, new EventArgs());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 文本改变的时候发生更新
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            UpdateMyAnswer();
            if (this.AnswerChange != null)
            {
                this.AnswerChange(this, new EventArgs());
            }
        }

        private void BuildFunctionButton()
        {
            if (_showtime == Entity.SubjectShowTime.Test)
            {
                if (btnShowAnswer != null && !btnShowAnswer.IsDisposed)
                {
                    return;
                }
            }
            else
            {
                if (btnShowAnswer != null)
                {
                    this.Controls.Remove(btnRedo);
                    this.Controls.Remove(btnShowAnswer);
                    this.Controls.Remove(btnRemember);
                    this.Controls.Remove(btnWriteLog);
                    this.Controls.Remove(btnCollect);
                    this.Controls.Remove(btnErrorRecovery);
                    btnShowAnswer.Dispose();
                    btnRemember.Dispose();
                    btnWriteLog.Dispose();
                    btnCollect.Dispose();
                    btnErrorRecovery.Dispose();
                }
                return;
            }
            this.btnRedo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnShowAnswer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnRemember = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnWriteLog = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCollect = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnErrorRecovery = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            // 
            // btnRedo
            // 
            this.btnRedo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRedo.Location = new System.Drawing.Point(-100, -100);
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(61, 25);
            this.btnRedo.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnRedo.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.btnRedo.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.btnRedo.StateNormal.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnRedo.TabIndex = 0;
            this.btnRedo.TabStop = false;
            this.btnRedo.Visible = _finish;
            this.btnRedo.Values.Text = "重做";
            this.btnRedo.Click += new EventHandler(btnFun_Click);
            // 
            // btnShowAnswer
            // 
            this.btnShowAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowAnswer.Location = new System.Drawing.Point(-100, -100);
            this.btnShowAnswer.Name = "btnShowAnswer";
            this.btnShowAnswer.Size = new System.Drawing.Size(61, 25);
            this.btnShowAnswer.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnShowAnswer.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.btnShowAnswer.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.btnShowAnswer.StateNormal.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnShowAnswer.TabIndex = 0;
            this.btnShowAnswer.TabStop = false;
            this.btnShowAnswer.Values.Text = _showAnswer ? "隐藏" : "答案";
            this.btnShowAnswer.Click += new EventHandler(btnFun_Click);
            // 
            // btnRemember
            // 
            this.btnRemember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemember.Location = new System.Drawing.Point(-100, -100);
            this.btnRemember.Name = "btnRemember";
            this.btnRemember.Size = new System.Drawing.Size(61, 25);
            this.btnRemember.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnRemember.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.btnRemember.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.btnRemember.StateNormal.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnRemember.TabIndex = 1;
            this.btnRemember.TabStop = false;
            this.btnRemember.Values.Text = _rememberSubject ? "已记住" : "记住";
            this.btnRemember.Click += new EventHandler(btnFun_Click);
            // 
            // btnWriteLog
            // 
            this.btnWriteLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWriteLog.Location = new System.Drawing.Point(-100, -100);
            this.btnWriteLog.Name = "btnWriteLog";
            this.btnWriteLog.Size = new System.Drawing.Size(41, 25);
            this.btnWriteLog.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnWriteLog.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.btnWriteLog.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.btnWriteLog.StateNormal.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnWriteLog.TabIndex = 2;
            this.btnWriteLog.TabStop = false;
            this.btnWriteLog.Values.Text = "笔记";
            this.btnWriteLog.Click += new EventHandler(btnFun_Click);
            // 
            // btnCollect
            // 
            this.btnCollect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCollect.Location = new System.Drawing.Point(-100, -100);
            this.btnCollect.Name = "btnCollect";
            this.btnCollect.Size = new System.Drawing.Size(61, 25);
            this.btnCollect.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnCollect.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.btnCollect.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.btnCollect.StateNormal.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnCollect.TabIndex = 4;
            this.btnCollect.TabStop = false;
            this.btnCollect.Values.Text = _collectSubject ? "取消" : "收藏";
            this.btnCollect.Click += new EventHandler(btnFun_Click);
            // 
            // btnErrorRecovery
            // 
            this.btnErrorRecovery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnErrorRecovery.Location = new System.Drawing.Point(-100, -100);
            this.btnErrorRecovery.Name = "btnErrorRecovery";
            this.btnErrorRecovery.Size = new System.Drawing.Size(41, 25);
            this.btnErrorRecovery.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnErrorRecovery.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.btnErrorRecovery.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.btnErrorRecovery.StateNormal.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnErrorRecovery.TabIndex = 5;
            this.btnErrorRecovery.TabStop = false;
            this.btnErrorRecovery.Values.Text = "纠错";
            this.btnErrorRecovery.Click += new EventHandler(btnFun_Click);

            this.Controls.Add(this.btnErrorRecovery);
            this.Controls.Add(this.btnCollect);
            this.Controls.Add(this.btnWriteLog);
            this.Controls.Add(this.btnRemember);
            this.Controls.Add(this.btnShowAnswer);
            this.Controls.Add(this.btnRedo);
        }

        /// <summary>
        /// 处理点击功能按钮事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFun_Click(object sender, EventArgs e)
        {
            try
            {
                KryptonButton btnFun = sender as KryptonButton;
                switch (btnFun.Text)
                {
                    case "答案":
                        this.DoShowAnswer();
                        break;
                    case "隐藏":
                        this.DoHiddenAnswer();
                        break;
                    case "记住":
                        this.DoRememberSubject();
                        break;
                    case "已记住":
                        this.DoCancelRememberSubject();
                        break;
                    case "笔记":
                        this.DoWriteLog();
                        break;
                    case "收藏":
                        this.DoCollectSubject();
                        break;
                    case "取消":
                        this.DoDeleteCollectSubject();
                        break;
                    case "纠错":
                        this.DoErrorRecovery();
                        break;
                    case "重做":
                        this.DoRedoAnswer();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 处理重做按钮
        /// </summary>
        private void DoRedoAnswer()
        {
            if (_finish) this.Finish = false;
            if (this._showAnswer) this.DoHiddenAnswer();
        }

        private void DoShowAnswer()
        {
            this._showAnswer = true;
            this.btnShowAnswer.Text = "隐藏";
            this.Refresh();
        }

        private void DoHiddenAnswer()
        {
            this._showAnswer = false;
            this.btnShowAnswer.Text = "答案";
            this.Refresh();
        }

        /// <summary>
        /// 记忆当前试题
        /// </summary>
        private void DoRememberSubject()
        {
            if (_subjectId == 0) return;
            if (_dalCourse == null) _dalCourse = new BLLClient.CourseHelper();
            _dalCourse.DoRememberSubject(_subjectId);
            this.RememberSubject = true;
        }

        /// <summary>
        /// 取消记忆当前试题
        /// </summary>
        private void DoCancelRememberSubject()
        {
            if (_subjectId == 0) return;
            if (_dalCourse == null) _dalCourse = new BLLClient.CourseHelper();
            _dalCourse.DoCancelRememberSubject(_subjectId);
            this.RememberSubject = false;
        }

        /// <summary>
        /// 写读书笔记
        /// </summary>
        private void DoWriteLog()
        {
        }
        /// <summary>
        /// 阅读读书笔记
        /// </summary>
        private void DoReadLog()
        {
        }

        /// <summary>
        /// 收藏当前试题
        /// </summary>
        private void DoCollectSubject()
        {
            if (_subjectId == 0) return;
            if (_dalCourse == null) _dalCourse = new BLLClient.CourseHelper();
            _dalCourse.DoCollectSubject(_subjectId);
            _dalCourse.DoRememberSubject(_subjectId);
            this.CollectSubject = true;
        }

        /// <summary>
        /// 删除当前试题的收藏
        /// </summary>
        private void DoDeleteCollectSubject()
        {
            if (_subjectId == 0) return;
            if (_dalCourse == null) _dalCourse = new BLLClient.CourseHelper();
            _dalCourse.DoDeleteCollectSubject(_subjectId);
            _dalCourse.DoCancelRememberSubject(_subjectId);
            this.CollectSubject = false;
        }
        private void DoErrorRecovery()
        {
            Subject.frmWriteError f = new Subject.frmWriteError(_subjectId);
            if (f.IsDisposed) return;
            f.ShowDialog();
        }
        #endregion 自定义方法

        #region 测试
        /// <summary>
        /// 不做任何实质操作，只计算所占空间高度
        /// </summary>
        public void CalcDefaultHeight()
        {
            this.DrawControl(this.CreateGraphics(), true);
        }

        public void CalcDefaultHeight(Graphics g)
        {
            this.DrawControl(g, true);
        }
        #endregion

        #region 试题设计器上用于绘制的内容
        protected override void OnPaintBackground(PaintEventArgs pea)
        {
            if (!_redraw) return;
            base.OnPaintBackground(pea);

            // Draw
            Graphics g = pea.Graphics;

            g.PageUnit = GraphicsUnit.Pixel;

            this.DrawControl(g, false);
        }

        private void DrawControl(Graphics g, bool justCalcSize)
        {
            Font fnt = this.Font;
            System.Drawing.StringFormat fmt = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.LineLimit);
            fmt.LineAlignment = StringAlignment.Near;
            fmt.Trimming = StringTrimming.None;
            int x, y;
            if (_subjectType == Entity.SubjectType.None)
            {
                if (!justCalcSize)
                {
                    x = 3;
                    y = _marginSize;
                    g.FillRectangle(new SolidBrush(Color.GhostWhite), new Rectangle(0, 0, this.Width, 30));
                    this.DrawString(g, fmt, new Font("微软雅黑", 10F, FontStyle.Bold), new SolidBrush(Color.Sienna), false, _title, ref x, ref y, false, false);
                }
                this.Height = 30;
                return;
            }

            int PadLeft = _marginSize; //内容左边起点
            int PadWidth = this.Width - PadLeft;//文本宽度
            int PadTop = _marginSize;//内容上边起点
            int PadHeight = 0;//文本高度
            x = _marginSize;
            y = _marginSize;
            RectangleF rect = new RectangleF(PadLeft, PadTop, PadWidth, PadHeight);
            Brush brush = new SolidBrush(this.ForeColor);
            //序号
            string drawString = _index.ToString() + "、";
            DrawString(g, fmt, new Font(fnt, FontStyle.Bold), new SolidBrush(Color.Blue), false, drawString, ref x, ref y, false, justCalcSize);
            //题干
            drawString = _title;
            this.DrawString(g, fmt, fnt, brush, false, drawString, ref x, ref y, true, justCalcSize);
            if (_imgQuestion != null)
            {
                DrawImage(g, _imgQuestion, x, ref y, justCalcSize);
            }
            //题目
            drawString = _question;
            DrawString(g, fmt, fnt, brush, true, drawString, ref x, ref y, true, justCalcSize);
            if (_imgAnswer != null)
            {
                DrawImage(g, _imgAnswer, x, ref y, justCalcSize);
            }


            Font fntSmall = new Font("微软雅黑", 10F);

            y = y + 5;
            const int AnswerHeight = 33;
            if (!justCalcSize)
            {
                SolidBrush back = new SolidBrush(Color.WhiteSmoke);
                g.FillRectangle(back, new Rectangle(0, y, this.Width, AnswerHeight));
                x = 2;
                int drawy = fntSmall.Height;
                drawy = y + (AnswerHeight - drawy) / 2 + 1;
                DrawString(g, fmt, fntSmall, new SolidBrush(Color.Gray), false, "我的答案：", ref x, ref drawy, false, false);
                x = x + 5;
                if (lstAnswer != null && lstAnswer.Count > 0)
                {
                    int drawy2 = y + (AnswerHeight - lstAnswer[0].Height) / 2;
                    for (int i = 0; i < lstAnswer.Count; i++)
                    {
                        lstAnswer[i].Location = new Point(x, drawy2);
                        x = x + lstAnswer[i].Width + 2;
                    }
                }
                if (_showtime == Entity.SubjectShowTime.Test && btnShowAnswer != null && !btnShowAnswer.IsDisposed)
                {
                    int top = y + 4;
                    int left = this.Width - btnErrorRecovery.Width - 4;
                    //纠错
                    btnErrorRecovery.Location = new Point(left, top);
                    left -= btnCollect.Width + 2;
                    //收藏
                    btnCollect.Location = new Point(left, top);
                    left -= btnWriteLog.Width + 2;
                    //笔记
                    btnWriteLog.Location = new Point(left, top);
                    left -= btnRemember.Width + 2;
                    //记住
                    this.btnRemember.Location = new Point(left, top);
                    left -= btnShowAnswer.Width + 2;
                    //答案
                    this.btnShowAnswer.Location = new Point(left, top);
                    left -= btnRedo.Width + 2;
                    btnRedo.Location = new Point(left, top);
                }
            }
            if (_showAnswer)
            {
                y = y + AnswerHeight + _marginSize;
                x = _marginSize;
                Brush brushTitle = new SolidBrush(Color.Brown);
                DrawString(g, fmt, fnt, brushTitle, false, "答案：", ref x, ref y, false, justCalcSize);
                DrawString(g, fmt, fnt, brush, true, _answer, ref x, ref y, true, justCalcSize);
                if (_description.Length > 0)
                {
                    x = _marginSize;
                    this.DrawString(g, fmt, fnt, brushTitle, false, "解析：", ref x, ref y, false, justCalcSize);
                    this.DrawString(g, fmt, fnt, brush, true, _description, ref x, ref y, true, justCalcSize);
                }
            }
            else
            {
                y = y + AnswerHeight;
            }
            this.Height = y;
            if (!justCalcSize)
            {
                g.DrawRectangle(new Pen(Color.LightGray, 1F), 1, 1, this.Width - 2, this.Height - 2);
            }
        }

        private void DrawImage(Graphics g, Image img, int x, ref int y, bool justCalcSize)
        {
            if (img == null) return;
            if (img.Width > 640)
            {
                img = Utility.ImageHelper.BuildThumbnailImage(img, 640);
            }
            if (!justCalcSize)
                g.DrawImage(img, x, y);
            y = y + img.Height;
        }

        private void DrawString(Graphics g, System.Drawing.StringFormat fmt, Font fnt, Brush brush, bool multi, string drawString, ref int x, ref int y, bool moveNewLineAfterDraw, bool justCalcSize)
        {
            if (multi)
            {
                string[] datas = drawString.Split('\n');
                System.Drawing.SizeF size;
                foreach (string s in datas)
                {
                    size = g.MeasureString(s, fnt, 0, fmt);
                    if (!justCalcSize)
                        g.DrawString(s, fnt, brush, x, y);
                    y = y + (int)size.Height + lienspace;
                }
                x = _marginSize;
            }
            else
            {
                System.Drawing.SizeF size;
                size = g.MeasureString(drawString, fnt, 0, fmt);
                if (!justCalcSize)
                    g.DrawString(drawString, fnt, brush, x, y);
                if (moveNewLineAfterDraw)
                {
                    x = _marginSize;
                    y = y + (int)size.Height + lienspace;
                }
                else
                {
                    x = x + (int)size.Width;
                }
            }
        }
        #endregion

        #region 组件方法
        private void UserNoteItem_Resize(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.Invalidate();
            }
        }
        #endregion
    }
}
