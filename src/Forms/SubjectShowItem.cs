/*
 * Renders one exam question as a user control. It has three parts: an HTML title label with the
 * numbered header, title and question text; a panel holding generated answer controls and function
 * buttons; and an HTML description label with the answer, the analysis and the personal note.
 * Setters such as SubjectType, AnswerCount, ShowTime and MyAnswer rebuild or re-enable controls
 * through BuildAnswer, BuildFunctionButton and ApplyMyAnswer. RefreshControls writes the HTML and
 * positions controls, then CalcDefaultHeight sizes the item from the panel height RefreshControls
 * computed. A learner's choice flows through UpdateMyAnswer into _myanswer and out through
 * AnswerChange and AnswerFinish, while _loading marks programmatic check changes so they skip
 * sound and AnswerChange.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using TALVITOR.BLLClient;
using TALVITOR.Entity;
using TALVITOR.ExamClient.Properties;
using TALVITOR.ExamClient.Subject;
using TALVITOR.Utility;
using ComponentFactory.Krypton.Toolkit;
using HtmlRenderer;
using HtmlRenderer.Entities;

#endregion

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// Hosts a single question. The content setters (Title, Question, Answer, Description,
    /// MyNoteText, SubjectScore, SubjectTypeTitle, Index) only store values. The HTML is
    /// regenerated only when RefreshControls runs, which happens on a ShowTime change, after a
    /// saved note, or through LayoutSubjectToForm. So set the content first, then call
    /// LayoutSubjectToForm, or the labels show stale text.
    /// </summary>
    public class SubjectShowItem : UserControl
    {
        /// <summary>
        /// Raised after _myanswer has been updated. It fires on each user change of a check button,
        /// but not on changes made while _loading. It also fires on every text change in the answer
        /// box, including programmatic ones, because txt_TextChanged does not test _loading.
        /// </summary>
        public event EventHandler AnswerChange;

        /// <summary>
        /// Raised both when the item becomes finished and when DoRedoAnswer resets it. Handlers
        /// must read Finish to tell the two apart.
        /// </summary>
        public event EventHandler AnswerFinish;

        /// <summary>
        /// Raised by DoCancelRememberSubject after CourseHelper has cancelled the mark and
        /// RememberSubject is false, and before the information message is shown.
        /// </summary>
        public event EventHandler AfterCancelRememberSubject;

        /// <summary>
        /// Raised only by DoShowAnswer, and only when not _loading. Setting the ShowAnswer property
        /// does not raise it.
        /// </summary>
        public event EventHandler AnswerShown;

        /// <summary>
        /// Created lazily by the first remember or collect action and reused for later ones.
        /// </summary>
        private CourseHelper _dalCourse;
        /// <summary>
        /// Only read, placed and shown or hidden when non-null; every use is guarded by a null
        /// check.
        /// </summary>
        private KryptonButton btnRedo;
        /// <summary>
        /// The four function buttons are created together by BuildFunctionButton for Test and View
        /// modes. Code that touches the other three relies on this whenever btnShowAnswer is live.
        /// </summary>
        private KryptonButton btnShowAnswer;
        private KryptonButton btnWriteLog;
        private KryptonButton btnCollect;
        private KryptonButton btnErrorRecovery;
        /// <summary>
        /// Shown as the question number in the header that RefreshControls builds.
        /// </summary>
        private int _index;
        private int _subjectId;
        private SubjectType _subjectType;
        private decimal _subjectScore;
        private string _subjectTypeTitle;
        private string _title;
        private string _question;
        private string _answer;
        /// <summary>
        /// Number of letter buttons built for SingleSelect, MultiSelect and MultiGuess. Check
        /// always gets two buttons and text types one box, whatever this value is.
        /// </summary>
        private int _answercount;
        private string _description;
        private string _mynote;
        /// <summary>
        /// Decides whether htmDescription is visible and whether its height is added to the item's
        /// Height in CalcDefaultHeight.
        /// </summary>
        private bool _showAnswer;
        /// <summary>
        /// Once true, DoFinishAnswerTheSubject returns early, so AnswerFinish fires only once until
        /// DoRedoAnswer clears it.
        /// </summary>
        private bool _finish;
        /// <summary>
        /// Written by RefreshControls: 100 for Memo and Text, 38 otherwise, plus extra rows of
        /// option buttons. CalcDefaultHeight reads it for panFun, so RefreshControls must run
        /// first.
        /// </summary>
        private int funPanelHeight;
        private bool _rememberSubject;
        private bool _collectSubject;
        /// <summary>
        /// Only stored and returned; nothing in this control reads it.
        /// </summary>
        private bool _needClear;
        /// <summary>
        /// While false, the SubjectType and AnswerCount setters skip BuildAnswer and ShowAnswer
        /// skips re-measuring. Setting it back to true runs one BuildAnswer, so several changes can
        /// be batched.
        /// </summary>
        private bool _redraw = true;
        /// <summary>
        /// Exists only in Test mode, in single mode or for text types (see BuildFinishAnswer). Set
        /// to null when ShowSingleMode switches to list mode for other types.
        /// </summary>
        private KryptonButton btnFinishAnswer;
        /// <summary>
        /// For select types, the answer as read back from the buttons' ExtraText: choosing A and C
        /// gives "A.C.". Check answers are "√" or "×", and text types store the raw text.
        /// </summary>
        private string _myanswer;
        /// <summary>
        /// Set while answers are applied or cleared programmatically. btncheck_CheckedChanged then
        /// skips the sound, UpdateMyAnswer and AnswerChange.
        /// </summary>
        private bool _loading;
        private bool _showSingleItem;
        private SubjectShowTime _showtime;
        private Color _subjectBackColor;
        /// <summary>
        /// Answer controls in build order. For letter types, index i is the option 'A'+i. Each Tag
        /// holds the SubjectType the control was built for, which BuildAnswer compares to decide
        /// whether the controls can be reused.
        /// </summary>
        private List<Control> lstAnswer;
        /// <summary>
        /// Created once from CreateGraphics on the first re-measure and reused for every
        /// HtmlRender.Measure call.
        /// </summary>
        private Graphics gMesaure;

        [Browsable(false)]
        public bool NeedClear
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _needClear; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _needClear = value; }
        }

        /// <summary>
        /// Pushes the colour to both HTML labels at once. RefreshControls copies it back to them
        /// whenever the title label's BackColor differs, for example after the None banner colour
        /// was applied.
        /// </summary>
        [Browsable(false)]
        public Color SubjectBackColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subjectBackColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _subjectBackColor = value;
                htmSubjectTitle.BackColor = value;
                htmDescription.BackColor = value;
            }
        }

        /// <summary>
        /// Forwards the colour to both HTML labels. BuildPStringOfHtml also writes it into every
        /// paragraph style when it is not black.
        /// </summary>
        [Browsable(false)]
        public override Color ForeColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return base.ForeColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ForeColor = value;
                htmSubjectTitle.ForeColor = value;
                htmDescription.ForeColor = value;
            }
        }

        /// <summary>
        /// Forwards the font to both HTML labels. Its size and family name are also written into
        /// the paragraph style of the generated HTML.
        /// </summary>
        [Browsable(false)]
        public override Font Font
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return base.Font; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Font = value;
                htmSubjectTitle.Font = value;
                htmDescription.Font = value;
            }
        }

        /// <summary>
        /// All string fields start empty because later code calls .Length on them without null
        /// checks: MyAnswer, ApplyMyAnswer, RefreshControls and BuildDescriptionHTML. Assigning
        /// null to these properties makes those calls throw. The style flags give double-buffered,
        /// user-drawn painting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SubjectShowItem()
        {
            _subjectTypeTitle = string.Empty;
            _title = string.Empty;
            _question = string.Empty;
            _answer = string.Empty;
            _description = string.Empty;
            _mynote = string.Empty;
            _myanswer = string.Empty;
            _subjectBackColor = Color.White;
            _subjectType = SubjectType.None;
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            MouseClick += SubjectShowItem_Html_MouseClick;
        }

        /// <summary>
        /// A click on the item's blank area moves focus to the containing control. This relies on
        /// the item having a Parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SubjectShowItem_Html_MouseClick(object sender, MouseEventArgs e)
        {
            Parent.Focus();
        }

        /// <summary>
        /// Setting this to true rebuilds the answer controls at once through BuildAnswer; setting
        /// it to false only stores the flag.
        /// </summary>
        public bool Redraw
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _redraw; }
            [MethodImpl(MethodImplOptions.NoInlining)]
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
        /// Updates the flag, the show-answer caption and the description's visibility. When _redraw
        /// is set, it also re-measures through RefreshShowItem. Unlike DoShowAnswer, it never
        /// raises AnswerShown.
        /// </summary>
        public bool ShowAnswer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _showAnswer; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _showAnswer = value;
                if (btnShowAnswer != null)
                {
                    // While the answer is shown the caption is "显示答案", which btnFun_Click maps to
                    // DoHiddenAnswer. While hidden it is "显示说明", which maps to DoShowAnswer.
                    btnShowAnswer.Text = _showAnswer ? "显示答案" : "显示说明";
                }
                htmDescription.Visible = value;

                if (_redraw)
                {
                    RefreshShowItem();
                }
            }
        }

        [DefaultValue(false)]
        public bool ShowSingleMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _showSingleItem; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _showSingleItem = value;
                if (!_showSingleItem)
                {
                    // In list mode during a test, text-type questions hide the show-answer button.
                    // Other types drop the finish button and show the show-answer button instead.
                    // Answer controls are re-enabled unless the item is in View mode or finished.
                    if (_showtime == SubjectShowTime.Test && (_subjectType == SubjectType.Text || _subjectType == SubjectType.Memo || _subjectType == SubjectType.SingleText))
                    {
                        if (btnShowAnswer != null)
                        {
                            btnShowAnswer.Visible = false;
                        }
                    }
                    else if (btnFinishAnswer != null)
                    {
                        // Disposing the finish button and nulling the field lets selection itself
                        // finish the item in list mode. BuildFinishAnswer can recreate the button
                        // later, because it only builds when the field is null.
                        btnFinishAnswer.Dispose();
                        btnFinishAnswer = null;
                        if (btnShowAnswer != null)
                        {
                            btnShowAnswer.Visible = true;
                        }
                    }
                }
                else if (btnShowAnswer != null)
                {
                    // In single mode the show-answer button is hidden. DoFinishAnswerTheSubject
                    // reveals the description through DoShowAnswer instead.
                    btnShowAnswer.Visible = false;
                }

                if (lstAnswer != null)
                {
                    foreach (Control c in lstAnswer)
                    {
                        c.Enabled = _showtime != SubjectShowTime.View && !_finish;
                    }
                }
            }
        }

        /// <summary>
        /// Locks or unlocks the answer controls to match the finished state and relabels the finish
        /// button. When true, checked buttons stay enabled but cannot be unchecked, so the chosen
        /// option still reads as selected. Unchecked buttons and the text box are disabled.
        /// </summary>
        [DefaultValue(false)]
        public bool Finish
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _finish; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _finish = value;
                if (btnRedo != null)
                {
                    btnRedo.Visible = _finish;
                }

                if (btnFinishAnswer != null)
                {
                    // The caption "重做题目" makes the next click run DoRedoAnswer, and "完成答题" makes
                    // it run DoFinishAnswerTheSubject.
                    btnFinishAnswer.Text = _finish ? "重做题目" : "完成答题";
                }

                if (lstAnswer != null)
                {
                    if (_finish)
                    {
                        foreach (Control c in lstAnswer)
                        {
                            if (c is KryptonCheckButton && (c as KryptonCheckButton).Checked)
                            {
                                (c as KryptonCheckButton).AllowUncheck = false;

                            }
                            else
                            {
                                c.Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        // Only the multi types get AllowUncheck back. SingleSelect and Check keep
                        // the AllowUncheck=false set by BuildCheckButton, so they stay radio-like.
                        // The cast relies on these types holding only check buttons.
                        if (_subjectType == SubjectType.MultiSelect || _subjectType == SubjectType.MultiGuess)
                        {
                            foreach (Control c in lstAnswer)
                            {
                                (c as KryptonCheckButton).AllowUncheck = true;
                                c.Enabled = true;
                            }
                        }
                        else
                        {
                            foreach (Control c in lstAnswer)
                            {
                                c.Enabled = !_finish;
                            }
                        }
                    }
                }
            }
        }

        public int Index
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _index; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _index = value; }
        }

        public int SubjectId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subjectId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _subjectId = value; }
        }

        /// <summary>
        /// Assigning the current value does nothing. Otherwise BuildAnswer discards and rebuilds
        /// the answer controls for the new type, but only when _redraw is set.
        /// </summary>
        public SubjectType SubjectType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subjectType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_subjectType == value)
                {
                    return;
                }

                _subjectType = value;
                if (_redraw)
                {
                    BuildAnswer();
                }
            }
        }

        /// <summary>
        /// On a real change, this rebuilds or disposes the function buttons and then regenerates
        /// the HTML and layout. It flips the answer controls' enabled state only when the first
        /// control's state disagrees with the new mode.
        /// </summary>
        public SubjectShowTime ShowTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _showtime; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_showtime != value)
                {
                    _showtime = value;
                    BuildFunctionButton();
                    RefreshControls();
                    if (_subjectType != SubjectType.None && lstAnswer != null && lstAnswer.Count > 0)
                    {
                        // lstAnswer[0] stands for the whole set. Example: moving from Test to View
                        // with the first control enabled gives enable=false. Checked multi-select
                        // buttons then stay enabled but locked, and all other controls are
                        // disabled.
                        if (_showtime == SubjectShowTime.View && lstAnswer[0].Enabled || _showtime != SubjectShowTime.View && !lstAnswer[0].Enabled)
                        {
                            bool enable = _showtime != SubjectShowTime.View;
                            if (_subjectType == SubjectType.MultiSelect || _subjectType == SubjectType.MultiGuess)
                            {
                                foreach (Control c in lstAnswer)
                                {
                                    if ((c as KryptonCheckButton).Checked)
                                    {
                                        c.Enabled = true;
                                        (c as KryptonCheckButton).AllowUncheck = enable;
                                    }
                                    else
                                    {
                                        c.Enabled = enable;
                                    }
                                }
                            }
                            else
                            {
                                foreach (Control c in lstAnswer)
                                {
                                    c.Enabled = enable;
                                }
                            }
                        }
                    }
                }
            }
        }

        public decimal SubjectScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subjectScore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _subjectScore = value; }
        }

        public string SubjectTypeTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subjectTypeTitle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _subjectTypeTitle = value; }
        }

        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _title; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _title = value; }
        }

        public string Question
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _question; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _question = value; }
        }

        public string Answer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _answer; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _answer = value; }
        }

        /// <summary>
        /// Assigning the current count does nothing. Otherwise BuildAnswer runs when _redraw is
        /// set, so the letter buttons are recreated with the new count.
        /// </summary>
        public int AnswerCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _answercount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_answercount == value)
                {
                    return;
                }

                _answercount = value;
                if (_redraw)
                {
                    BuildAnswer();
                }
            }
        }

        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _description; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _description = value; }
        }

        public string MyNoteText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _mynote; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _mynote = value; }
        }

        /// <summary>
        /// Clears any previously shown selection, stores the value and shows it on the controls.
        /// When a finish button exists, Finish follows the value: setting "C" on a SingleSelect
        /// checks the third button and sets Finish to true, and setting "" sets Finish to false and
        /// unlocks the controls.
        /// </summary>
        public string MyAnswer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _myanswer; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_myanswer.Length > 0)
                {
                    ClearMyAnswer();
                }

                _myanswer = value;
                ApplyMyAnswer();

                if (btnFinishAnswer != null)
                {
                    Finish = _myanswer.Length > 0;
                }
            }
        }

        public bool RememberSubject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _rememberSubject; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _rememberSubject = value; }
        }

        /// <summary>
        /// Also relabels btnCollect. btnFun_Click dispatches on that caption, so the label chooses
        /// between collecting and removing on the next click.
        /// </summary>
        public bool CollectSubject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _collectSubject; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _collectSubject = value;
                if (btnCollect != null)
                {
                    btnCollect.Values.Text = _collectSubject ? "重做本题" : "收藏本题";
                }
            }
        }

        /// <summary>
        /// Makes lstAnswer match _subjectType and _answercount. If the count and the Tag type
        /// already match, the existing controls are kept and only the finish button and saved
        /// answer are reapplied. Otherwise the old controls are removed and disposed, then new ones
        /// are built. Example: SingleSelect with count 4 builds A–D; Check builds two buttons; the
        /// text types build one box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildAnswer()
        {
            if (lstAnswer == null)
            {
                lstAnswer = new List<Control>();
            }
            else if (lstAnswer.Count > 0)
            {
                // The Tag holds the type the controls were built with, so a type change with an
                // equal count still forces a rebuild.
                if (lstAnswer.Count == _answercount && _subjectType != SubjectType.None && (SubjectType) lstAnswer[0].Tag == _subjectType)
                {
                    BuildFinishAnswer();
                    ApplyMyAnswer();
                    return;
                }

                // Only controls still inside panFun are disposed, but the list is cleared in every
                // case.
                foreach (Control c in lstAnswer)
                {
                    if (panFun.Controls.Contains(c))
                    {
                        panFun.Controls.Remove(c);
                        c.Dispose();
                    }
                }

                lstAnswer.Clear();
            }

            // None, or a multi type with zero options, leaves lstAnswer empty with no finish
            // button. A SingleSelect with zero options falls through and builds only the finish
            // button.
            if (_subjectType == SubjectType.None || (_answercount == 0 && (_subjectType == SubjectType.MultiSelect || _subjectType == SubjectType.MultiGuess || _subjectType == SubjectType.None)))
            {
                return;
            }

            switch (_subjectType)
            {
                case SubjectType.SingleSelect:
                    for (int i = 0; i < _answercount; i++)
                    {
                        // (char)(65 + i) gives the option letter: i=0 → "A", i=3 → "D". The letter
                        // becomes the caption, the resource image name and, with a dot appended,
                        // the ExtraText that UpdateMyAnswer stores.
                        BuildCheckButton(((char) (65 + i)).ToString(), i);
                    }

                    break;
                case SubjectType.MultiSelect:
                case SubjectType.MultiGuess:
                    for (int i = 0; i < _answercount; i++)
                    {
                        BuildCheckButton(((char) (65 + i)).ToString(), i);
                    } break;
                case SubjectType.Check:
                    BuildCheckButton("正确", 0);
                    BuildCheckButton("错误", 1);
                    break;
                case SubjectType.Text:
                    BuildTextAnswer();
                    break;
                case SubjectType.Memo:
                    BuildTextAnswer();
                    break;
                case SubjectType.SingleText:
                    BuildTextAnswer();
                    break;
                case SubjectType.None:
                    return;
            }

            // The finish button is built after the answer controls. A saved answer is applied only
            // when one exists, since ApplyMyAnswer returns at once on empty.
            BuildFinishAnswer();
            if (_myanswer.Length > 0)
            {
                ApplyMyAnswer();
            }
        }

        /// <summary>
        /// Creates one option button parked off-screen at (-100,-100) until RefreshControls places
        /// it. "正确" and "错误" use the YES and NO images, and letters use their own names. Image mode
        /// is used only when the "_active" variant exists; otherwise the caption plus a dot is
        /// shown as text. ExtraText always holds the caption plus a dot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private KryptonCheckButton BuildCheckButton(string caption, int index)
        {
            KryptonCheckButton btn = new KryptonCheckButton();
            btn.Location = new Point(-100, -100);
            btn.Name = "btn" + index.ToString();
            btn.Size = new Size(65, 40);
            btn.TabIndex = 43;
            btn.Values.Text = "";
            btn.TabStop = false;
            btn.StateCommon.Content.DrawFocus = InheritBool.False;
            btn.OverrideDefault.Content.DrawFocus = InheritBool.False;
            btn.OverrideFocus.Content.DrawFocus = InheritBool.False;
            string imgName = caption == "正确" ? "YES" : caption == "错误" ? "NO" : caption;
            Image img = Resources.ResourceManager.GetObject(imgName) as Image;
            Image imgchk = Resources.ResourceManager.GetObject(imgName + "_active") as Image;
            if (imgchk != null)
            {
                btn.StateCommon.Back.Draw = InheritBool.False;
                btn.StateCommon.Border.Draw = InheritBool.False;
                btn.Values.Image = img;
                btn.Values.ImageStates.ImageCheckedNormal = imgchk;
                btn.Values.ImageStates.ImageCheckedPressed = imgchk;
                btn.Values.ImageStates.ImageCheckedTracking = imgchk;
            }
            else
            {
                btn.Values.Text = caption + ".";
            }

            btn.Values.ExtraText = caption + ".";
            btn.Tag = _subjectType;
            btn.Cursor = Cursors.Hand;
            btn.CheckedChanged += btncheck_CheckedChanged;
            // SingleSelect and Check buttons cannot be unchecked by clicking, so a choice only
            // moves when another option is picked.
            if (_subjectType != SubjectType.MultiSelect && _subjectType != SubjectType.MultiGuess)
            {
                btn.AllowUncheck = false;
            }
            // In View mode the button is created disabled. ApplyMyAnswer re-enables checked
            // multi-select buttons afterwards.
            if (_showtime == SubjectShowTime.View)
            {
                btn.Enabled = false;
            }

            panFun.Controls.Add(btn);
            lstAnswer.Add(btn);

            return btn;
        }

        /// <summary>
        /// Creates the single answer box, parked off-screen until RefreshControls sizes and places
        /// it. Memo and Text get a multiline box with both scroll bars, while SingleText stays one
        /// line. In View mode it is read-only rather than disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private KryptonTextBox BuildTextAnswer()
        {
            KryptonTextBox txt = new KryptonTextBox();
            txt.Location = new Point(-300, -100);
            txt.Name = "txtAnswer";
            txt.Size = new Size(400, 21);
            txt.StateCommon.Content.Font = new Font("微软雅黑", 11f);
            txt.TabIndex = 0;
            txt.Tag = _subjectType;
            txt.TabStop = false;
            txt.AlwaysActive = false;
            if (_subjectType == SubjectType.Memo || _subjectType == SubjectType.Text)
            {
                txt.Multiline = true;
                txt.ScrollBars = ScrollBars.Both;
            }

            panFun.Controls.Add(txt);
            lstAnswer.Add(txt);
            // Every text change, typed or assigned, goes through txt_TextChanged into _myanswer.
            txt.TextChanged += txt_TextChanged;

            if (_showtime == SubjectShowTime.View)
            {
                txt.ReadOnly = true;
            }

            return txt;
        }

        /// <summary>
        /// Moves focus to btnShowAnswer, so it expects the function buttons to exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txt_MouseLeave(object sender, EventArgs e)
        {
            btnShowAnswer.Focus();
        }

        /// <summary>
        /// Gives the hovered answer box focus, unless it already has it or is read-only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txt_MouseEnter(object sender, EventArgs e)
        {
            KryptonTextBox txt = sender as KryptonTextBox;
            if (!txt.Focused && !txt.ReadOnly)
            {
                txt.Focus();
            }
        }

        /// <summary>
        /// Moves focus from the box to the containing control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txt_MouseWheel(object sender, MouseEventArgs e)
        {
            Parent.Focus();
        }

        /// <summary>
        /// Unchecks every option or empties the text box under _loading. It restores _loading only
        /// if this call set it, so nested callers keep their flag. Emptying the box still fires
        /// txt_TextChanged, which sets _myanswer to "" and raises AnswerChange.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearMyAnswer()
        {
            bool flag = _loading;
            if (!flag)
            {
                _loading = true;
            }

            switch (_subjectType)
            {
                case SubjectType.SingleSelect:
                case SubjectType.MultiSelect:
                case SubjectType.Check:
                case SubjectType.MultiGuess:
                    foreach (Control c in lstAnswer)
                    {
                        (c as KryptonCheckButton).Checked = false;
                    }

                    break;
                case SubjectType.Text:
                case SubjectType.Memo:
                case SubjectType.SingleText:
                    // Text types always have exactly one control, built by BuildTextAnswer.
                    lstAnswer[0].Text = string.Empty;
                    break;
                case SubjectType.None:
                    return;
            }

            if (!flag)
            {
                _loading = false;
            }
        }

        /// <summary>
        /// Shows _myanswer on the controls under _loading, so the resulting CheckedChanged events
        /// skip sound and AnswerChange. The finally block restores _loading even if a cast or index
        /// throws. Checking a single-choice button also makes the handler uncheck the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyMyAnswer()
        {
            if (_myanswer.Length == 0)
            {
                return;
            }

            bool loadingme = false;
            if (!_loading)
            {
                _loading = true;
                loadingme = true;
            }

            try
            {
                switch (_subjectType)
                {
                    case SubjectType.SingleSelect:
                        // Only the first character counts. "C" gives 67-65=2, the third button,
                        // and "C." behaves the same. A character outside A to the last option is
                        // ignored.
                        int ia = _myanswer[0] - 65;
                        if (ia >= 0 && ia < lstAnswer.Count)
                        {
                            (lstAnswer[ia] as KryptonCheckButton).Checked = true;
                        }

                        break;
                    case SubjectType.MultiSelect:
                    case SubjectType.MultiGuess:
                        // Characters below 'A' are skipped. "A.C." checks buttons 0 and 2 because
                        // each '.' gives a negative index.
                        foreach (char da in _myanswer)
                        {
                            int ib = da - 65;
                            if (ib >= 0 && ib < lstAnswer.Count)
                            {
                                (lstAnswer[ib] as KryptonCheckButton).Checked = true;
                            }
                        }

                        // In View mode, checked options stay enabled but locked so they read as
                        // chosen, and the rest are disabled.
                        if (_showtime == SubjectShowTime.View)
                        {
                            foreach (Control c in lstAnswer)
                            {
                                if ((c as KryptonCheckButton).Checked)
                                {
                                    c.Enabled = true;
                                    (c as KryptonCheckButton).AllowUncheck = false;
                                }
                                else
                                {
                                    c.Enabled = false;
                                }
                            }
                        } break;
                    case SubjectType.Check:
                        // Only "√" selects the first button. Any other non-empty value, including
                        // "×", selects the second.
                        if (_myanswer == "√")
                        {
                            (lstAnswer[0] as KryptonCheckButton).Checked = true;
                        }
                        else
                        {
                            (lstAnswer[1] as KryptonCheckButton).Checked = true;
                        }

                        break;
                    case SubjectType.Text:
                        lstAnswer[0].Text = _myanswer;
                        break;
                    case SubjectType.Memo:
                        lstAnswer[0].Text = _myanswer;
                        break;
                    case SubjectType.SingleText:
                        lstAnswer[0].Text = _myanswer;
                        break;
                    case SubjectType.None:
                        return;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (loadingme)
                {
                    _loading = false;
                }
            }
        }

        /// <summary>
        /// Reads the controls back into _myanswer. SingleSelect and Check take the first checked
        /// button; if none is checked, _myanswer is left unchanged. MultiSelect and MultiGuess join
        /// the ExtraText of every checked button in order: A and C give "A.C.", and none gives "".
        /// Text types copy the box text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateMyAnswer()
        {
            switch (_subjectType)
            {
                case SubjectType.SingleSelect:
                case SubjectType.Check:
                    for (int i = 0; i < lstAnswer.Count; i++)
                    {
                        if ((lstAnswer[i] as KryptonCheckButton).Checked)
                        {
                            _myanswer = (lstAnswer[i] as KryptonCheckButton).Values.ExtraText.Trim();

                            if (_subjectType == SubjectType.Check)
                            {
                                // TrimEnd('.') strips the dot that BuildCheckButton appended, so
                                // "正确." maps to "√" and "错误." to "×".
                                if (_myanswer.TrimEnd('.') == "正确")
                                {
                                    _myanswer = "√";
                                }
                                else if (_myanswer.TrimEnd('.') == "错误")
                                {
                                    _myanswer = "×";
                                }
                            }
                            break;
                        }
                    }

                    break;
                case SubjectType.MultiSelect:
                case SubjectType.MultiGuess:
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < lstAnswer.Count; i++)
                    {
                        if ((lstAnswer[i] as KryptonCheckButton).Checked)
                        {
                            sb.Append((lstAnswer[i] as KryptonCheckButton).Values.ExtraText.Trim());
                        }
                    }

                    _myanswer = sb.ToString();

                    break;
                case SubjectType.Text:
                    _myanswer = lstAnswer[0].Text;
                    break;
                case SubjectType.Memo:
                    _myanswer = lstAnswer[0].Text;
                    break;
                case SubjectType.SingleText:
                    _myanswer = lstAnswer[0].Text;
                    break;
                case SubjectType.None:
                    break;
            }
        }

        /// <summary>
        /// Handles every option button's CheckedChanged. Single-choice types ignore uncheck events
        /// and uncheck the other buttons when one is checked; those unchecks re-enter here and
        /// return at the Checked test. Exceptions from the whole handler are swallowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btncheck_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (_subjectType != SubjectType.MultiSelect && _subjectType != SubjectType.MultiGuess)
                {
                    KryptonCheckButton btn = sender as KryptonCheckButton;
                    if (!btn.Checked)
                    {
                        return;
                    }

                    foreach (Control c in lstAnswer)
                    {
                        if (c != btn && (c as KryptonCheckButton).Checked)
                        {
                            (c as KryptonCheckButton).Checked = false;
                        }
                    }
                }

                // Only user-driven changes play the sound, update _myanswer and raise
                // AnswerChange.
                if (!_loading)
                {
                    PlaySound("OptionSelect");
                    UpdateMyAnswer();

                    if (AnswerChange != null)
                    {
                        AnswerChange(this, new EventArgs());
                    }

                    // In list mode any selection finishes the item at once. In single mode only
                    // Check does this, while SingleSelect and the multi types wait for the finish
                    // button.
                    if (!_showSingleItem || _subjectType == SubjectType.None || _subjectType == SubjectType.Check)
                    {
                        DoFinishAnswerTheSubject();
                    }
                }
                else
                {
                    // A saved answer applied in single mode finishes the item, which also reveals
                    // the description.
                    if (_showSingleItem)
                    {
                        DoFinishAnswerTheSubject();
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Plays "&lt;typename&gt;.wav" from the directory returned by
        /// FileHelper.GetCurrentDirectory, so "OptionSelect" plays OptionSelect.wav. Nothing plays
        /// if the file is absent, and any error is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PlaySound(string typename)
        {
            try
            {
                string svav = System.IO.Path.Combine(FileHelper.GetCurrentDirectory(), typename + ".wav");
                if (File.Exists(svav))
                {
                    WavFilePlayer wp = new WavFilePlayer();
                    wp.Play(svav);
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Runs on every keystroke and on programmatic text assignments. It never calls
        /// DoFinishAnswerTheSubject, so text answers finish only through the finish button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txt_TextChanged(object sender, EventArgs e)
        {
            UpdateMyAnswer();
            if (AnswerChange != null)
            {
                AnswerChange(this, new EventArgs());
            }
        }

        /// <summary>
        /// In Test and View modes it creates the four function buttons, unless a live btnShowAnswer
        /// already exists. In any other mode it removes them from panFun and disposes them, but the
        /// fields keep the disposed objects. That is why the Test/View check tests IsDisposed and
        /// not just null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildFunctionButton()
        {
            switch (_showtime)
            {
                case SubjectShowTime.Test:
                case SubjectShowTime.View:
                    if (btnShowAnswer != null && !btnShowAnswer.IsDisposed)
                    {
                        return;
                    }

                    break;
                default:
                    if (btnShowAnswer != null)
                    {
                        panFun.Controls.Remove(btnRedo);
                        panFun.Controls.Remove(btnShowAnswer);
                        panFun.Controls.Remove(btnWriteLog);
                        panFun.Controls.Remove(btnCollect);
                        panFun.Controls.Remove(btnErrorRecovery);

                        btnShowAnswer.Dispose();
                        btnWriteLog.Dispose();
                        btnCollect.Dispose();
                        btnErrorRecovery.Dispose();
                    }

                    return;
            }

            // The new buttons are parked off-screen; RefreshControls right-aligns them. Their
            // captions are the commands btnFun_Click dispatches on.
            btnShowAnswer = new KryptonButton();
            btnWriteLog = new KryptonButton();
            btnCollect = new KryptonButton();
            btnErrorRecovery = new KryptonButton();
            //
            // btnShowAnswer
            //
            btnShowAnswer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnShowAnswer.Location = new Point(-100, -100);
            btnShowAnswer.Name = "btnShowAnswer";
            btnShowAnswer.Size = new Size(88, 32);
            SetButtonProperty(btnShowAnswer, "btnshowanswer");
            btnShowAnswer.TabIndex = 0;
            btnShowAnswer.Values.Text = _showAnswer ? "显示答案" : "显示说明";
            btnShowAnswer.Click += btnFun_Click;
            //
            // btnWriteLog
            //
            btnWriteLog.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnWriteLog.Location = new Point(-100, -100);
            btnWriteLog.Name = "btnWriteLog";
            btnWriteLog.Size = new Size(67, 32);
            SetButtonProperty(btnWriteLog, "btnwritenote");
            btnWriteLog.TabIndex = 2;
            btnWriteLog.Values.Text = "笔记";
            btnWriteLog.Click += btnFun_Click;
            //
            // btnCollect
            //
            btnCollect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCollect.Location = new Point(-100, -100);
            btnCollect.Name = "btnCollect";
            btnCollect.Size = new Size(88, 32);
            SetButtonProperty(btnCollect, "btncollect");
            btnCollect.TabIndex = 4;
            btnCollect.Values.Text = _collectSubject ? "重做本题" : "收藏本题";
            btnCollect.Click += btnFun_Click;
            //
            // btnErrorRecovery
            //
            btnErrorRecovery.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnErrorRecovery.Location = new Point(-100, -100);
            btnErrorRecovery.Name = "btnErrorRecovery";
            btnErrorRecovery.Size = new Size(67, 32);
            SetButtonProperty(btnErrorRecovery, "btnwriteerror");
            btnErrorRecovery.TabIndex = 5;
            btnErrorRecovery.Values.Text = "报错";
            btnErrorRecovery.Click += btnFun_Click;

            panFun.Controls.Add(btnErrorRecovery);
            panFun.Controls.Add(btnCollect);
            panFun.Controls.Add(btnWriteLog);
            panFun.Controls.Add(btnShowAnswer);
        }

        /// <summary>
        /// Gives a button the flat, image-only look with focus rectangles off. It loads the
        /// resources named imgName, imgName+"_active" and imgName+"_hover". A missing resource
        /// leaves that image null because of the 'as' cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetButtonProperty(KryptonButton btn, string imgName)
        {
            btn.StateCommon.Back.Draw = InheritBool.False;
            btn.StateCommon.Border.Draw = InheritBool.False;
            btn.StateCommon.Content.DrawFocus = InheritBool.False;
            btn.OverrideDefault.Content.DrawFocus = InheritBool.False;
            btn.OverrideFocus.Content.DrawFocus = InheritBool.False;
            btn.TabStop = false;
            btn.Values.Image = Resources.ResourceManager.GetObject(imgName) as Image;
            btn.Values.ImageStates.ImagePressed = Resources.ResourceManager.GetObject(imgName + "_active") as Image;
            btn.Values.ImageStates.ImageTracking = Resources.ResourceManager.GetObject(imgName + "_hover") as Image;
        }

        /// <summary>
        /// Builds the finish button once, only in Test mode and only while the field is null. In
        /// list mode only Text, Memo and SingleText get one, since the other types finish on
        /// selection. For Check the button starts hidden, and its caption routes clicks to
        /// DoFinishAnswerTheSubject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildFinishAnswer()
        {
            if (btnFinishAnswer == null && _showtime == SubjectShowTime.Test)
            {
                if (_showSingleItem || _subjectType == SubjectType.Text || _subjectType == SubjectType.Memo || _subjectType == SubjectType.SingleText)
                {
                    btnFinishAnswer = new KryptonButton();
                    btnFinishAnswer.Location = new Point(-100, -100);
                    btnFinishAnswer.Name = "btnFinishAnswer";
                    btnFinishAnswer.StateCommon.Back.Draw = InheritBool.False;
                    btnFinishAnswer.StateCommon.Border.Draw = InheritBool.False;
                    btnFinishAnswer.StateCommon.Content.DrawFocus = InheritBool.False;
                    btnFinishAnswer.Size = new Size(67, 32);
                    btnFinishAnswer.TabIndex = 0;
                    btnFinishAnswer.TabStop = false;
                    btnFinishAnswer.Values.Image = Resources.btnredo;
                    btnFinishAnswer.Values.ImageStates.ImagePressed = Resources.btnredo_active;
                    btnFinishAnswer.Values.ImageStates.ImageTracking = Resources.btnredo_hover;
                    btnFinishAnswer.Visible = _subjectType != SubjectType.None && _subjectType != SubjectType.Check;
                    btnFinishAnswer.Values.Text = "完成答题";
                    btnFinishAnswer.Click += btnFun_Click;

                    panFun.Controls.Add(btnFinishAnswer);
                }
            }
        }

        /// <summary>
        /// Dispatches on the clicked button's current caption, so a toggled caption changes what
        /// the next click does. Example: btnShowAnswer reads "显示说明" and runs DoShowAnswer, which
        /// relabels it "显示答案", so the next click runs DoHiddenAnswer. Any exception is shown in a
        /// message box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnFun_Click(object sender, EventArgs e)
        {
            try
            {
                KryptonButton btn = sender as KryptonButton;
                switch (btn.Text)
                {
                    case "显示说明":
                        DoShowAnswer();
                        break;
                    case "显示答案":
                        DoHiddenAnswer();
                        break;
                    case "收藏题目":
                        DoRememberSubject();
                        break;
                    case "取消收藏":
                        DoCancelRememberSubject();
                        break;
                    case "笔记":
                        DoWriteLog(0);
                        break;
                    case "收藏本题":
                        DoCollectSubject();
                        break;
                    case "重做本题":
                        DoDeleteCollectSubject();
                        break;
                    case "报错":
                        DoErrorRecovery();
                        break;
                    case "重做题目":
                        DoRedoAnswer();
                        break;
                    case "完成答题":
                        DoFinishAnswerTheSubject();
                        break;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Sets the field directly rather than the ShowAnswer property. Description visibility is
        /// then applied by CalcDefaultHeight through RefreshShowItem. While _loading, neither
        /// AnswerShown nor the refresh happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoShowAnswer()
        {
            _showAnswer = true;
            btnShowAnswer.Text = "显示答案";
            if (!_loading)
            {
                if (AnswerShown != null)
                {
                    AnswerShown(this, new EventArgs());
                }
            }

            if (!_loading)
            {
                RefreshShowItem();
            }
        }

        /// <summary>
        /// Forces a full re-measure by skipping CalcDefaultHeight's early exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshShowItem()
        {
            CalcDefaultHeight(false);
        }

        /// <summary>
        /// Hides the answer and re-measures so the description's height leaves Height. The refresh
        /// is skipped while _loading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoHiddenAnswer()
        {
            _showAnswer = false;
            btnShowAnswer.Text = "显示说明";
            if (!_loading)
            {
                RefreshShowItem();
            }
        }

        /// <summary>
        /// Does nothing for subject id 0. Otherwise it marks the subject through CourseHelper,
        /// records the flag and shows a confirmation message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoRememberSubject()
        {
            if (_subjectId == 0)
            {
                return;
            }

            if (_dalCourse == null)
            {
                _dalCourse = new CourseHelper();
            }

            _dalCourse.DoRememberSubject(_subjectId);
            RememberSubject = true;
            AppFun.ShowInformationMessage("成功收藏题目", 1);
        }

        /// <summary>
        /// Does nothing for id 0. It cancels the mark, clears the flag and raises
        /// AfterCancelRememberSubject before the confirmation message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoCancelRememberSubject()
        {
            if (_subjectId == 0)
            {
                return;
            }

            if (_dalCourse == null)
            {
                _dalCourse = new CourseHelper();
            }

            _dalCourse.DoCancelRememberSubject(_subjectId);
            RememberSubject = false;
            if (AfterCancelRememberSubject != null)
            {
                AfterCancelRememberSubject(this, new EventArgs());
            }

            AppFun.ShowInformationMessage("收藏已取消", 1);
        }

        /// <summary>
        /// Opens the note dialog for this subject. The type is 0 from the note button and 1 from
        /// the "edit" link. If the form is already disposed after construction, nothing is shown.
        /// On OK the note is copied and RefreshControls rebuilds the description HTML that includes
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoWriteLog(int type)
        {
            if (_subjectId == 0)
            {
                return;
            }

            // 添加笔记
            frmWriteNote frm = new frmWriteNote(_subjectId, type);
            if (frm.IsDisposed)
            {
                return;
            }

            if (frm.ShowDialog() == DialogResult.OK)
            {
                _mynote = frm.MyNoteText;
                RefreshControls();
            }
        }

        /// <summary>
        /// Does nothing for id 0. Otherwise it records the subject in both collect and remember
        /// lists, then flips btnCollect's caption through CollectSubject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoCollectSubject()
        {
            if (_subjectId == 0)
            {
                return;
            }
            if (_dalCourse == null)
            {
                _dalCourse = new CourseHelper();
            }

            _dalCourse.DoCollectSubject(_subjectId);
            _dalCourse.DoRememberSubject(_subjectId);//将收藏的试题同时添加到收藏夹中

            CollectSubject = true;
            AppFun.ShowInformationMessage("本题收藏成功", 1);
        }

        /// <summary>
        /// Reverses DoCollectSubject: it removes the subject from both lists and flips btnCollect's
        /// caption back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoDeleteCollectSubject()
        {
            if (_subjectId == 0)
            {
                return;
            }

            if (_dalCourse == null)
            {
                _dalCourse = new CourseHelper();
            }

            _dalCourse.DoDeleteCollectSubject(_subjectId);
            _dalCourse.DoCancelRememberSubject(_subjectId);

            CollectSubject = false;
            AppFun.ShowInformationMessage("本题已经从收藏本取消", 1);
        }

        /// <summary>
        /// Opens the error-report dialog modally for this subject and ignores its result. Id 0 and
        /// a form disposed during construction show nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoErrorRecovery()
        {
            if (_subjectId == 0)
            {
                return;
            }

            frmWriteError ew = new frmWriteError(_subjectId);
            if (ew.IsDisposed)
            {
                return;
            }

            ew.ShowDialog();
        }

        /// <summary>
        /// Finishes the item at most once. With a live finish button it locks the controls through
        /// Finish, relabels and shows the button, and reveals the description. Without one it only
        /// sets the flag, leaves the controls as they are, and reveals the description in single
        /// mode only. Both paths raise AnswerFinish.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoFinishAnswerTheSubject()
        {
            if (_finish)
            {
                return;
            }

            if (btnFinishAnswer != null && !btnFinishAnswer.IsDisposed)
            {
                Finish = true;
                btnFinishAnswer.Text = "重做题目";
                btnFinishAnswer.Visible = true;
                DoShowAnswer();
            }
            else
            {
                _finish = true;
                if (_showSingleItem)
                {
                    DoShowAnswer();
                }
            }

            if (AnswerFinish != null)
            {
                AnswerFinish(this, new EventArgs());
            }
        }

        /// <summary>
        /// Works only on a finished item. It empties _myanswer before clearing the controls so that
        /// no stale answer is reapplied. It then unlocks through Finish=false, hides the
        /// description if shown, and restores the finish caption. AnswerFinish is raised with
        /// Finish already false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoRedoAnswer()
        {
            if (!_finish)
            {
                return;
            }

            _myanswer = string.Empty;
            ClearMyAnswer();
            Finish = false;
            if (_showAnswer)
            {
                DoHiddenAnswer();
            }

            if (btnFinishAnswer != null && !btnFinishAnswer.IsDisposed)
            {
                btnFinishAnswer.Text = "完成答题";
            }

            if (AnswerFinish != null)
            {
                AnswerFinish(this, new EventArgs());
            }
        }

        /// <summary>
        /// Re-measures only when a label's height or the description's visibility is out of date.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalcDefaultHeight()
        {
            CalcDefaultHeight(true);
        }

        /// <summary>
        /// Lays out the labels and panel and sets Height. The title sits at (5,1) with width
        /// Width-10, and each label is re-measured with HtmlRender.Measure only when its height
        /// differs from its rendered ActualSize. The description is measured only while the answer
        /// is shown. It uses the funPanelHeight from the last RefreshControls call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalcDefaultHeight(bool checkHeight)
        {
            if (checkHeight)
            {
                // The early exit requires both labels to match their rendered heights and the
                // description's visibility to already equal _showAnswer.
                if (htmSubjectTitle.Height == (int) htmSubjectTitle.ActualSize.Height)
                {
                    if (htmDescription.Height == (int) htmDescription.ActualSize.Height && _showAnswer == htmDescription.Visible)
                    {
                        return;
                    }
                }
            }

            htmSubjectTitle.Location = new Point(5, 1);
            htmSubjectTitle.Width = htmDescription.Width = Width - 10;
            panFun.Width = Width - 2;
            int h = 0;

            SizeF sz = htmSubjectTitle.ActualSize;
            if ((int) sz.Height != htmSubjectTitle.Height)
            {
                if (gMesaure == null)
                {
                    gMesaure = this.CreateGraphics();
                }

                SizeF szf = HtmlRender.Measure(gMesaure, htmSubjectTitle.Text, htmSubjectTitle.Width, null, null, null);
                h = (int) szf.Height;
                htmSubjectTitle.Height = h;
                if (h > htmSubjectTitle.Height)
                {
                    htmSubjectTitle.Height = h;
                }
            }

            if (_showAnswer)
            {
                sz = htmDescription.ActualSize;
                if ((int) sz.Height != htmDescription.Height)
                {
                    if (gMesaure == null)
                    {
                        gMesaure = this.CreateGraphics();
                    }

                    SizeF szf = HtmlRender.Measure(gMesaure, htmDescription.Text, htmDescription.Width, null, null, null);
                    h = (int) szf.Height;
                    htmDescription.Height = h;
                    if (h != htmDescription.Height)
                    {
                        htmDescription.Height = h;
                    }
                }
            }

            // A None item is a section banner: its height is just the title plus 2, and the panel
            // and description are left as RefreshControls hid them.
            if (_subjectType == SubjectType.None)
            {
                Height = htmSubjectTitle.Height + 2;
                return;
            }

            int fph = funPanelHeight;
            panFun.Location = new Point(1, htmSubjectTitle.Top + htmSubjectTitle.Height + 1);
            panFun.Height = fph;
            htmDescription.Location = new Point(htmSubjectTitle.Left, panFun.Top + panFun.Height);

            kryptonBorderEdge5.Visible = true;
            panFun.Visible = true;
            htmDescription.Visible = _showAnswer;
            // Example: title 80, panel 38 and description 120 shown gives 80+38+125+2 = 245. With
            // the answer hidden it gives 80+38+2 = 120.
            Height = htmSubjectTitle.Height + panFun.Height + (_showAnswer ? htmDescription.Height + 5 : 0) + 2;
        }

        /// <summary>
        /// Regenerates the HTML and control positions, then re-measures if asked. Single mode
        /// always re-measures fully, while list mode skips the work when the heights are already
        /// current.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LayoutSubjectToForm(bool resize)
        {
            RefreshControls();
            if (resize)
            {
                CalcDefaultHeight(!_showSingleItem);
            }
        }

        /// <summary>
        /// Builds the opening paragraph tag used throughout the HTML: zero top margin, 1px bottom
        /// margin, 24px line height, and the control's font size in points and font family. A
        /// colour is added only when ForeColor is not black. With black text and 11pt font only the
        /// size and family vary.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildPStringOfHtml()
        {
            return "<p style=\"margin-top:0;margin-bottom:1px;line-height:24px;" +
                   (ForeColor != Color.Black ? " color:" + ColorTranslator.ToHtml(ForeColor) + ";" : "") +
                   " font-size:" + Font.Size.ToString() +
                   "pt;font-family:" + Font.FontFamily.Name + ";\">";
        }

        /// <summary>
        /// Appends the answer and analysis HTML shared by RefreshControls and printing. Every type
        /// except Text and Memo shows the bracketed answer, SingleText included. The analysis
        /// section appears only for a non-empty description. Each CRLF becomes a paragraph break,
        /// so "a\r\nb" becomes "a&lt;/p&gt;&lt;p&gt;b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildDescriptionHTML(StringBuilder sbhtml, string pstring)
        {
            if (_subjectType != SubjectType.Text && _subjectType != SubjectType.Memo)
            {
                sbhtml.AppendLine(pstring + "<b>[答案:" + _answer + "]</b></p>");
            }

            if (_description.Length > 0)
            {
                sbhtml.AppendLine(pstring + "&nbsp;<br/>[试题解析]</p>");
                sbhtml.AppendLine(pstring);
                sbhtml.AppendLine("<div style=\"text-indent:2em;\">");
                sbhtml.AppendLine(_description.Replace("\r\n", "</p><p>"));
                sbhtml.AppendLine("&nbsp;</div>");
            }
        }

        /// <summary>
        /// Regenerates both HTML labels, then computes funPanelHeight and places the caption, the
        /// answer controls and the function buttons inside panFun. A None item becomes a coloured
        /// banner showing only _title, and returns before any panel layout, leaving funPanelHeight
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshControls()
        {
            string pstring = BuildPStringOfHtml();
            if (_subjectType == SubjectType.None)
            {
                htmDescription.Visible = false;
                panFun.Visible = false;
                kryptonBorderEdge5.Visible = false;
                htmSubjectTitle.BackColor = Color.FromArgb(30, 188, 202);
                htmSubjectTitle.Text = pstring + "<BODY><SPAN STYLE=\"font-size:18px;font-family:\"" + Font.FontFamily.Name +
                                       "\"\">" + _title + "</SPAN></P></BODY>";
                return;
            }

            StringBuilder sbhtml = new StringBuilder();
            // Header example: Index 3 with score 2 renders "第3题 [type title] (2.0 分)"; the score
            // always shows one decimal place.
            sbhtml.AppendLine(pstring + "<BODY><SPAN STYLE=\"font-size:18px;font-family:\"\"><B>第" + _index.ToString() + "题 [" +
                              _subjectTypeTitle + "] (" +
                              _subjectScore.ToString("F1") + " 分)</B></p>");
            if (_title.Length > 0)
            {
                sbhtml.AppendLine(pstring);
                sbhtml.AppendLine(_title.Replace("\r\n", "</p><p>"));
                sbhtml.AppendLine("&nbsp;</div>");
            }

            if (_question.Length > 0)
            {
                sbhtml.AppendLine(pstring);
                sbhtml.AppendLine(_question.Replace("\r\n", "</p><p>"));
                sbhtml.AppendLine("&nbsp;</div>");
            }

            // Closes the question paragraph before the text is handed to the title label.
            sbhtml.AppendLine("</p><p>");
            htmSubjectTitle.Text = sbhtml.ToString();

            // The same builder is emptied and reused for the description label.
            sbhtml.Remove(0, sbhtml.Length);

            BuildDescriptionHTML(sbhtml, pstring);

            // The personal note section is always appended, even when no note exists.
            sbhtml.AppendLine(pstring + "<b>[个人笔记]</b></p>");
            sbhtml.AppendLine(pstring);
            sbhtml.AppendLine("<div style=\"text-indent:2em;\">");
            sbhtml.AppendLine(_mynote.Replace("\r\n", "</p><p>"));
            sbhtml.AppendLine("&nbsp;</div></BODY>");

            htmDescription.Text = sbhtml.ToString();

            Font font = new Font("微软雅黑", 11f);
            // Memo and Text need room for the multiline box. Other types start with one row of
            // option buttons, and extra rows are added below.
            funPanelHeight = _subjectType == SubjectType.Memo || _subjectType == SubjectType.Text ? 100 : 38;
            int x = 5;
            int y = 1;
            int th = font.Height;

            // For multiline types the caption sits near the top and the box fills the rest.
            // Example with a 16px caption: ys = 1+3+16+1 = 21, the box height is 100-4-20 = 76,
            // and the box top is 20. The finish button's bottom edge lines up with the box's
            // bottom, just to its right.
            if (_subjectType == SubjectType.Memo || _subjectType == SubjectType.Text)
            {
                int ys = y + (funPanelHeight - th) / 2 + 1;
                ys = y + 3;
                lblAnswerCaption.Text = @"填写答案：";
                lblAnswerCaption.Location = new Point(x, ys);
                ys += lblAnswerCaption.Height + 1;
                if (lstAnswer != null && lstAnswer.Count > 0)
                {
                    lstAnswer[0].Height = funPanelHeight - 4 - (ys - y);
                    int nys = ys - 2;
                    lstAnswer[0].Location = new Point(x, nys + 1);
                    x += lstAnswer[0].Width + 2;
                    if (btnFinishAnswer != null && !btnFinishAnswer.IsDisposed)
                    {
                        btnFinishAnswer.Location = new Point(x, lstAnswer[0].Top + lstAnswer[0].Height - btnFinishAnswer.Height);
                    }
                }
            }
            else
            {
                lblAnswerCaption.Text =
                    _subjectType == SubjectType.Text || _subjectType == SubjectType.Memo ? "填写答案：" : "选择答案：";
                lblAnswerCaption.Location = new Point(x, y + (funPanelHeight - lblAnswerCaption.Height) / 2);
                lblAnswerCaption.SendToBack();
                x += lblAnswerCaption.Width + 3;
                if (lstAnswer != null && lstAnswer.Count > 0)
                {
                    // Rows are the ceiling of count/6: 8 options give 1+1 = 2 rows, and 6 options
                    // give 1.
                    int lrCount = lstAnswer.Count / 6 + (lstAnswer.Count % 6 == 0 ? 0 : 1);
                    if (lrCount > 1)
                    {
                        // Each extra row adds the button height plus 2. With 40px buttons and two
                        // rows, the panel grows from 38 to 80.
                        funPanelHeight += (lstAnswer[0].Height + 2) * (lrCount - 1);
                    }

                    int ys = y + (funPanelHeight - lstAnswer[0].Height * lrCount - (lrCount - 1) * 2) / 2 - 2;
                    int r = 0;
                    int c = 0;
                    int nx = x;
                    int retx = x;
                    // Buttons overlap by 3px: a 65px button advances x by 62. After the sixth
                    // button in a row (c==5) the row wraps, but only if more buttons remain. On
                    // the first wrap retx is bumped once by that button's width, because the wrap
                    // branch does not advance nx; retx then marks the right edge where the finish
                    // button goes.
                    for (int i = 0; i < lstAnswer.Count; i++)
                    {
                        lstAnswer[i].Location = new Point(nx, ys);
                        if (c == 5 && i < lstAnswer.Count - 1)
                        {
                            r++;
                            if (r == 1)
                            {
                                retx += lstAnswer[i].Width - 3;
                            }

                            c = 0;
                            ys += lstAnswer[0].Height - 5;
                            nx = x;
                        }
                        else
                        {
                            c++;
                            nx += lstAnswer[i].Width - 3;
                            if (retx < nx)
                            {
                                retx = nx;
                            }
                        }
                    }

                    if (btnFinishAnswer != null && !btnFinishAnswer.IsDisposed)
                    {
                        // The finish button is centred vertically in the panel, right of the
                        // widest option row.
                        btnFinishAnswer.Location = new Point(retx, (funPanelHeight - btnFinishAnswer.Height) / 2);
                    }
                }
            }

            // Function buttons are laid out right to left from the control's right edge with 2px
            // gaps, and btnRedo goes last when it exists. Example with Width 714: error at 643,
            // collect at 553, note at 484, show-answer at 394. Text types bottom-align the row,
            // and others centre it.
            if (_showtime == SubjectShowTime.Test || _showtime == SubjectShowTime.View)
            {
                if (btnShowAnswer != null && !btnShowAnswer.IsDisposed)
                {
                    int ys = _subjectType == SubjectType.Memo || _subjectType == SubjectType.Text || _subjectType == SubjectType.SingleText
                        ? y + (funPanelHeight - btnShowAnswer.Height - 4)
                        : y + (funPanelHeight - btnShowAnswer.Height) / 2;

                    int rgtx = Width - btnErrorRecovery.Width - 4;
                    btnErrorRecovery.Location = new Point(rgtx, ys);
                    rgtx = rgtx - btnCollect.Width - 2;

                    btnCollect.Location = new Point(rgtx, ys);
                    rgtx = rgtx - btnWriteLog.Width - 2;

                    btnWriteLog.Location = new Point(rgtx, ys);
                    if (btnFinishAnswer == null || btnFinishAnswer.IsDisposed)
                    {
                        rgtx = rgtx - btnShowAnswer.Width - 2;

                        btnShowAnswer.Location = new Point(rgtx, ys);
                    }
                    else
                    {
                        // When the finish button exists and the item isn't an unfinished Check,
                        // the finish button is shown. The show-answer button keeps its slot but is
                        // hidden. An unfinished Check shows the show-answer button instead.
                        if ((_subjectType != SubjectType.None && _subjectType != SubjectType.Check) || btnFinishAnswer.Text == "重做题目")
                        {
                            btnFinishAnswer.Visible = true;
                            if (btnShowAnswer != null)
                            {
                                rgtx = rgtx - btnShowAnswer.Width - 2;

                                btnShowAnswer.Location = new Point(rgtx, ys);
                                btnShowAnswer.Visible = false;
                            }
                        }
                        else
                        {
                            btnFinishAnswer.Visible = false;
                            rgtx = rgtx - btnShowAnswer.Width - 2;
                            btnShowAnswer.Location = new Point(rgtx, ys);
                        }
                    }

                    if (btnRedo != null)
                    {
                        rgtx = rgtx - btnRedo.Width - 2;
                        btnRedo.Location = new Point(rgtx, ys);
                    }
                }
            }

            // Restores the chosen background if the labels drifted from it, for example after the
            // None banner colour.
            if (_subjectBackColor != htmSubjectTitle.BackColor)
            {
                htmSubjectTitle.BackColor = _subjectBackColor;
                htmDescription.BackColor = _subjectBackColor;
            }
        }

        /// <summary>
        /// Both HTML labels route their Paint event here, and it returns without drawing anything
        /// extra.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void htmSubjectTitle_Paint(object sender, PaintEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Shared by both labels and panFun: a click gives focus to the control that was clicked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void htmSubjectTitle_Click(object sender, EventArgs e)
        {
            (sender as Control).Focus();
        }

        /// <summary>
        /// Handles links in either HTML label. "edit" opens the note dialog with type 1. "maxflash"
        /// works only in single mode, and asks the SubjectShowPanel above the parent SubjectList to
        /// move to the next subject. Any exception is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void htmSubjectTitle_LinkClicked(object sender, HtmlLinkClickedEventArgs e)
        {
            try
            {
                if (e.Link == "edit")
                {
                    DoWriteLog(1);
                }
                else if (e.Link == "maxflash")
                {
                    if (!_showSingleItem)
                    {
                        return;
                    }

                    if (Parent is SubjectList)
                    {
                        SubjectList list = Parent as SubjectList;
                        SubjectShowPanel panel = list.Parent as SubjectShowPanel;
                        if (panel != null)
                        {
                            panel.MoveNextSubject(false);
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Appends the title HTML as last built by RefreshControls, plus the answer and analysis
        /// when shown. The personal note is not included in the printed output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RenderSubjectToPrintHTML(StringBuilder sbhtml)
        {
            sbhtml.AppendLine(htmSubjectTitle.Text);
            if (_showAnswer)
            {
                BuildDescriptionHTML(sbhtml, BuildPStringOfHtml());
            }
        }

        #region

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the designer layout. The sizes and positions here are only starting values that
        /// RefreshControls and CalcDefaultHeight replace. Four border edges dock around the item,
        /// and edges 5 and 6 draw the panel's top and bottom lines. Both HTML labels share the
        /// paint, link and click handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            htmSubjectTitle = new HtmlLabel();
            panFun = new KryptonPanel();
            kryptonBorderEdge6 = new KryptonBorderEdge();
            lblAnswerCaption = new KryptonLabel();
            kryptonBorderEdge5 = new KryptonBorderEdge();
            htmDescription = new HtmlLabel();
            kryptonBorderEdge1 = new KryptonBorderEdge();
            kryptonBorderEdge2 = new KryptonBorderEdge();
            kryptonBorderEdge3 = new KryptonBorderEdge();
            kryptonBorderEdge4 = new KryptonBorderEdge();
            ((ISupportInitialize) (panFun)).BeginInit();
            panFun.SuspendLayout();
            SuspendLayout();
            // 
            // htmSubjectTitle
            // 
            htmSubjectTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            htmSubjectTitle.AutoSize = false;
            htmSubjectTitle.BackColor = Color.White;
            htmSubjectTitle.BaseStylesheet = null;
            htmSubjectTitle.IsContextMenuEnabled = false;
            htmSubjectTitle.IsSelectionEnabled = false;
            htmSubjectTitle.Location = new Point(4, 24);
            htmSubjectTitle.Name = "htmSubjectTitle";
            htmSubjectTitle.Size = new Size(710, 52);
            htmSubjectTitle.TabIndex = 0;
            htmSubjectTitle.Paint += htmSubjectTitle_Paint;
            htmSubjectTitle.LinkClicked += htmSubjectTitle_LinkClicked;
            htmSubjectTitle.Click += htmSubjectTitle_Click;
            // 
            // panFun
            // 
            panFun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panFun.Controls.Add(kryptonBorderEdge6);
            panFun.Controls.Add(lblAnswerCaption);
            panFun.Controls.Add(kryptonBorderEdge5);
            panFun.Location = new Point(15, 82);
            panFun.Name = "panFun";
            panFun.Size = new Size(710, 47);
            panFun.StateCommon.Color1 = Color.FromArgb(237, 242, 246);
            panFun.StateCommon.Color2 = Color.FromArgb(237, 242, 246);
            panFun.StateCommon.ColorStyle = PaletteColorStyle.OneNote;
            panFun.TabIndex = 1;
            panFun.Click += htmSubjectTitle_Click;
            // 
            // kryptonBorderEdge6
            // 
            kryptonBorderEdge6.Dock = DockStyle.Bottom;
            kryptonBorderEdge6.Location = new Point(0, 46);
            kryptonBorderEdge6.Name = "kryptonBorderEdge6";
            kryptonBorderEdge6.Size = new Size(710, 1);
            kryptonBorderEdge6.StateCommon.Color1 = Color.FromArgb(180, 214, 241);
            // 
            // lblAnswerCaption
            // 
            lblAnswerCaption.Location = new Point(13, 10);
            lblAnswerCaption.Name = "lblAnswerCaption";
            lblAnswerCaption.Size = new Size(94, 16);
            lblAnswerCaption.StateCommon.ShortText.Color1 = Color.Gray;
            lblAnswerCaption.StateCommon.ShortText.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (134)));
            lblAnswerCaption.TabIndex = 0;
            lblAnswerCaption.Values.Text = "选择答案:";
            // 
            // kryptonBorderEdge5
            // 
            kryptonBorderEdge5.Dock = DockStyle.Top;
            kryptonBorderEdge5.Location = new Point(0, 0);
            kryptonBorderEdge5.Name = "kryptonBorderEdge5";
            kryptonBorderEdge5.Size = new Size(710, 1);
            kryptonBorderEdge5.StateCommon.Color1 = Color.FromArgb(180, 214, 241);
            kryptonBorderEdge5.Text = "kryptonBorderEdge5";
            // 
            // htmDescription
            // 
            htmDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            htmDescription.AutoSize = false;
            htmDescription.BackColor = SystemColors.Window;
            htmDescription.BaseStylesheet = null;
            htmDescription.IsContextMenuEnabled = false;
            htmDescription.IsSelectionEnabled = false;
            htmDescription.Location = new Point(4, 156);
            htmDescription.Name = "htmDescription";
            htmDescription.Size = new Size(710, 16);
            htmDescription.TabIndex = 2;
            htmDescription.Paint += htmSubjectTitle_Paint;
            htmDescription.LinkClicked += htmSubjectTitle_LinkClicked;
            htmDescription.Click += htmSubjectTitle_Click;
            // 
            // kryptonBorderEdge1
            // 
            kryptonBorderEdge1.Dock = DockStyle.Top;
            kryptonBorderEdge1.Location = new Point(0, 0);
            kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            kryptonBorderEdge1.Size = new Size(714, 1);
            kryptonBorderEdge1.StateCommon.Color1 = Color.FromArgb(180, 214, 241);
            kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // kryptonBorderEdge2
            // 
            kryptonBorderEdge2.Dock = DockStyle.Left;
            kryptonBorderEdge2.Location = new Point(0, 1);
            kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            kryptonBorderEdge2.Orientation = Orientation.Vertical;
            kryptonBorderEdge2.Size = new Size(1, 342);
            kryptonBorderEdge2.StateCommon.Color1 = Color.FromArgb(180, 214, 241);
            kryptonBorderEdge2.Text = "kryptonBorderEdge2";
            // 
            // kryptonBorderEdge3
            // 
            kryptonBorderEdge3.Dock = DockStyle.Bottom;
            kryptonBorderEdge3.Location = new Point(1, 342);
            kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            kryptonBorderEdge3.Size = new Size(713, 1);
            kryptonBorderEdge3.StateCommon.Color1 = Color.FromArgb(180, 214, 241);
            kryptonBorderEdge3.Text = "kryptonBorderEdge3";
            // 
            // kryptonBorderEdge4
            // 
            kryptonBorderEdge4.Dock = DockStyle.Right;
            kryptonBorderEdge4.Location = new Point(713, 1);
            kryptonBorderEdge4.Name = "kryptonBorderEdge4";
            kryptonBorderEdge4.Orientation = Orientation.Vertical;
            kryptonBorderEdge4.Size = new Size(1, 341);
            kryptonBorderEdge4.StateCommon.Color1 = Color.FromArgb(180, 214, 241);
            kryptonBorderEdge4.Text = "kryptonBorderEdge4";
            // 
            // SubjectShowItem
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            Controls.Add(htmDescription);
            Controls.Add(panFun);
            Controls.Add(htmSubjectTitle);
            Controls.Add(kryptonBorderEdge4);
            Controls.Add(kryptonBorderEdge3);
            Controls.Add(kryptonBorderEdge2);
            Controls.Add(kryptonBorderEdge1);
            Font = new Font("微软雅黑", 11f);
            Name = "SubjectShowItem";
            Size = new Size(714, 343);
            ((ISupportInitialize) (panFun)).EndInit();
            panFun.ResumeLayout(false);
            panFun.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Holds the header, title and question HTML. Its Text is also reused verbatim for
        /// printing.
        /// </summary>
        private HtmlLabel htmSubjectTitle;
        /// <summary>
        /// Parent of every generated answer control and function button; its height comes from
        /// funPanelHeight.
        /// </summary>
        private KryptonPanel panFun;
        /// <summary>
        /// Shows the answer, analysis and personal note; visible only while _showAnswer is set.
        /// </summary>
        private HtmlLabel htmDescription;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonBorderEdge kryptonBorderEdge2;
        private KryptonBorderEdge kryptonBorderEdge3;
        private KryptonBorderEdge kryptonBorderEdge4;
        /// <summary>
        /// Panel's top line. CalcDefaultHeight shows it, and RefreshControls hides it for None
        /// items.
        /// </summary>
        private KryptonBorderEdge kryptonBorderEdge5;
        /// <summary>
        /// Caption before the answers; RefreshControls rewrites its text and position for each
        /// type.
        /// </summary>
        private KryptonLabel lblAnswerCaption;
        private KryptonBorderEdge kryptonBorderEdge6;
        private IContainer components;

        #endregion
    }
}
