/*
 * Holds one question item's state and exposes it as properties that drive the drawing and
 * answer-control methods of the same class. Setting SubjectType, AnswerCount or Redraw rebuilds
 * the option buttons or text box through BuildAnswer, which reapplies the stored answer after it
 * builds controls. MyAnswer clears the old selection and then applies the new one onto those
 * controls. ShowTime creates or removes the row of function buttons, and ShowAnswer, Finish,
 * RememberSubject and CollectSubject keep that row's captions, visibility and enabled state in
 * step with their fields. Title, Question, Answer, Description and the images are read directly by
 * DrawControl, so they take effect on the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.Entity;
using TALVITOR.DBUtility;
using TALVITOR.Utility;
using System.Collections.Generic;

namespace TALVITOR.ExamClient.Forms
{
    public partial class UserNoteItem : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Created on first use by the remember and collect actions, then reused.
        /// </summary>
        TALVITOR.BLLClient.CourseHelper _dalCourse;
        private int _index;
        private int _subjectId;
        private string _title = string.Empty;
        private string _question = string.Empty;
        private string _answer = string.Empty;
        /// <summary>
        /// Number of lettered options; BuildAnswer labels them from 'A' upward, so 4 gives A to D,
        /// and 0 leaves a choice question with no option controls.
        /// </summary>
        private int _answercount;
        private string _description = string.Empty;
        private Image _imgQuestion;
        private Image _imgAnswer;
        private bool _showAnswer;
        private bool _finish;
        private bool _rememberSubject = false;
        private bool _collectSubject = false;

        /// <summary>
        /// Extra pixels added below each measured text line in DrawString.
        /// </summary>
        private int lienspace = 5;
        /// <summary>
        /// Left and top padding in pixels; DrawString also resets x to this after a line break.
        /// </summary>
        private int _marginSize = 10;
        /// <summary>
        /// For choice types this holds the checked buttons' captions joined, such as "A、C、";
        /// ApplyMyAnswer maps each character minus 65 to a button index, and '、' falls outside the
        /// range and is skipped.
        /// </summary>
        private string _myanswer = string.Empty;
        private TALVITOR.Entity.SubjectShowTime _showtime;
        /// <summary>
        /// Built in creation order, so index i is option 'A'+i; for the true/false type, index 0 is
        /// "对" and index 1 is "错".
        /// </summary>
        private List<Control> lstAnswer;
        /// <summary>
        /// 试题类型
        /// </summary>
        private SubjectType _subjectType = SubjectType.None;
        /// <summary>
        /// Raised after UpdateMyAnswer has refreshed _myanswer from a checked button or the text
        /// box.
        /// </summary>
        public event EventHandler AnswerChange;
        /// <summary>
        /// 页面重绘规划
        /// </summary>
        private bool _redraw = true;

        /// <summary>
        /// User painting with double buffering; all drawing runs in OnPaintBackground through
        /// DrawControl, which also sets Height.
        /// </summary>
        public UserNoteItem()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        #region 公开属性
        /// <summary>
        /// 允许进行布局
        /// </summary>
        public bool Redraw
        {
            get { return _redraw; }
            // While false, OnPaintBackground draws nothing and the setters skip BuildAnswer, so
            // many properties can be set before one rebuild on true.
            set
            {
                _redraw = value;
                if (_redraw)
                {
                    BuildAnswer();
                }
            }
        }

        /// <summary>
        /// 是否显示答案和解析
        /// </summary>
        public bool ShowAnswer
        {
            get { return _showAnswer; }
            set
            {
                // Only the caption changes here; the answer text appears or disappears on the next
                // paint.
                _showAnswer = value;
                if (btnShowAnswer != null)
                {
                    this.btnShowAnswer.Text = _showAnswer ? "隐藏" : "答案";
                }
            }
        }

        /// <summary>
        /// 是否完成
        /// </summary>
        [DefaultValue(false)]
        public bool Finish
        {
            get { return _finish; }
            set
            {
                // Controls created by a later BuildAnswer start enabled, so this takes effect only
                // on controls that already exist.
                this._finish = value;
                //更改重做按钮显示状态
                if (btnRedo != null)
                {
                    this.btnRedo.Visible = this._finish;
                }
                //禁用答案区域
                if (lstAnswer != null)
                {
                    foreach (Control c in this.lstAnswer)
                    {
                        c.Enabled = !this._finish;
                    }
                }
            }
        }

        /// <summary>
        /// 题目次序
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// 对应的试题ID
        /// </summary>
        public int SubjectId
        {
            get { return _subjectId; }
            set { _subjectId = value; }
        }

        /// <summary>
        /// 试题类型
        /// </summary>
        public SubjectType SubjectType
        {
            get { return _subjectType; }
            set
            {
                // Skipping an unchanged value avoids rebuilding, which would dispose the current
                // option controls.
                if (_subjectType == value) return;
                _subjectType = value;
                if (_redraw)
                {
                    BuildAnswer();
                }
            }
        }

        /// <summary>
        /// 用于应试的选项
        /// </summary>
        /// <value></value>
        public TALVITOR.Entity.SubjectShowTime ShowTime
        {
            get
            {
                return _showtime;
            }
            set
            {
                // Test builds the buttons once; any other value removes and disposes existing
                // ones.
                _showtime = value;
                BuildFunctionButton();
            }
        }
        /// <summary>
        /// 试题标题
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// 试题题干
        /// </summary>
        public string Question
        {
            get { return _question; }
            set { _question = value; }
        }
        /// <summary>
        /// 参考答案
        /// </summary>
        public string Answer
        {
            get { return _answer; }
            set { _answer = value; }
        }
        /// <summary>
        /// 学员从本地读取到的相应题型的备选答案数量
        /// </summary>
        public int AnswerCount
        {
            get { return _answercount; }
            set
            {
                if (_answercount == value)
                    return;
                _answercount = value;
                if (_redraw)
                {
                    BuildAnswer();
                }
            }
        }
        /// <summary>
        /// 解析
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// 题目关联图片
        /// </summary>
        public Image ImgQuestion
        {
            get { return _imgQuestion; }
            set { _imgQuestion = value; }
        }
        /// <summary>
        /// 解析关联图片
        /// </summary>
        public Image ImgAnswer
        {
            get { return _imgAnswer; }
            set { _imgAnswer = value; }
        }
        /// <summary>
        /// 我的作答
        /// </summary>
        public string MyAnswer
        {
            get { return _myanswer; }
            set
            {
                // Clearing fires CheckedChanged or TextChanged, which rewrite _myanswer and raise
                // AnswerChange, so the new value is assigned only afterwards.
                if (_myanswer.Length > 0)
                {
                    ClearMyAnswer();
                }
                _myanswer = value;
                if (_redraw)
                {
                    ApplyMyAnswer();
                }
            }
        }
        /// <summary>
        /// 记住
        /// </summary>
        public bool RememberSubject
        {
            get
            {
                return _rememberSubject;
            }
            set
            {
                // btnFun_Click chooses its action from the caption, so this text also decides
                // whether the next click remembers or cancels.
                _rememberSubject = value;
                if (btnRemember != null)
                {
                    btnRemember.Values.Text = _rememberSubject ? "已记住" : "记住";
                }
            }
        }
        /// <summary>
        /// 收藏
        /// </summary>
        public bool CollectSubject
        {
            get
            {
                return _collectSubject;
            }
            set
            {
                _collectSubject = value;
                if (btnCollect != null)
                {
                    btnCollect.Values.Text = _collectSubject ? "取消" : "收藏";
                }
            }
        }
        #endregion
        #region 浮动按钮
        /// <summary>
        /// Null until ShowTime is set to Test; DrawControl places them right to left along the
        /// answer bar.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRedo;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnShowAnswer;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRemember;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnWriteLog;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCollect;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnErrorRecovery;
        #endregion
    }
}
