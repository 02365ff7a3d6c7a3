/*
 * Shows a vertically scrolling stack of SubjectShowItem controls, filling each one from the row
 * returned by CourseHelper.LoadSubjuectInfo and a note from GetSubjectMyNotetext. alList holds the
 * items in display order, while this.Controls keeps every child ever created. After Clear empties
 * alList, AddSubjectItem and AddTitleItem reuse the child at position alList.Count before they
 * create a new one. RedrawItemList stacks the items top to bottom with a 5-pixel gap, and it runs
 * again whenever an item resizes while the _redraw flag is set. A typed collection and two
 * event-argument classes come after the panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
using System.Windows.Forms;
using TALVITOR.Entity;
using TALVITOR.Utility;
using System.Data;
using TALVITOR.DBUtility;
using System.Diagnostics;
using TALVITOR.ExamClient.Properties;
using TALVITOR.BLLClient;
namespace TALVITOR.ExamClient.Forms {
    public class SubjectList : ComponentFactory.Krypton.Toolkit.KryptonPanel {
        /// <summary>
        /// Starts in Test mode with redraw enabled and an empty item collection; the three-column
        /// table is only cleared later, by Clear.
        /// </summary>
        public SubjectList() {
            _showtime = SubjectShowTime.Test;
            _redraw = true;
            isfirstShow = true;
            this.AutoScroll = true;
            this.StateCommon.Color1 = Color.White;
            this.StateCommon.Color2 = Color.White;
            alList = new SubjectCollection();
            tblSubject = new DataTable();
            tblSubject.Columns.Add("YIndex", typeof(int));
            tblSubject.Columns.Add("NeedUpdate", typeof(int));
            tblSubject.Columns.Add("SubjectID", typeof(long));
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together make the panel paint
            // through an off-screen buffer, and UpdateStyles applies them at once.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);//双缓冲 
            this.UpdateStyles();
        }
        /// <summary>
        /// Returns the panel's own collection object, so any change a caller makes to it changes
        /// what the panel lays out.
        /// </summary>
        public SubjectCollection Items {
            [DebuggerStepThrough()]
            get { return alList; }
        }

        private SubjectCollection alList;
         private DataTable tblSubject;
        private CourseHelper dalHelper;
        private SubjectShowTime _showtime;
        /// <summary>
        /// The setter only stores the mode; existing items keep theirs, and LoadSubjectInfo passes
        /// it to items loaded later. SetSubjectViewMode is what pushes View onto existing children.
        /// </summary>
        [DefaultValue(SubjectShowTime.Test)]
        public SubjectShowTime ShowTime {
            [DebuggerStepThrough()]
            get { return _showtime; }
            [DebuggerStepThrough()]
            set {

                _showtime = value;
            }
        }

        private bool _showanswer;
        /// <summary>
        /// Title rows (SubjectType.None) are skipped, so only real subjects switch their answer
        /// display.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowAnswer {
            [DebuggerStepThrough()]
            get { return _showanswer; }
            [DebuggerStepThrough()]
            set {

                _showanswer = value;
                foreach (SubjectShowItem s in alList) {
                    if (s.SubjectType != SubjectType.None) {
                        s.ShowAnswer = value;
                    }
                }
            }
        }
        /// <summary>
        /// Hidden from the designer's property grid; if it is never set, LoadSubjectInfo creates a
        /// CourseHelper on first use.
        /// </summary>
        [Browsable(false)]
        public CourseHelper  dalCourseHelper {
            [DebuggerStepThrough()]
            get { return dalHelper; }
            [DebuggerStepThrough()]
            set { dalHelper = value; }
        }
        


        /// <summary>
        /// Gates newItem_Resize. Clear sets it to false while it works, so item resizes during
        /// clearing do not trigger a relayout.
        /// </summary>
        private bool _redraw;
        public bool Redraw {
            [DebuggerStepThrough()]
            get { return _redraw; }
            // Setting true re-stacks every item with heights recalculated; setting false only
            // suppresses the relayouts that resizes would cause.
            set {
                _redraw = value;
                if (value) {
                    RedrawItemList(true);
                }
            }
        }
        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="jusetSetFlag">其实是否仅只设置需要清除标志，以加快清除速度</param>
        [DebuggerStepThrough()]
        public void Clear(bool jusetSetFlag) {
            // Children are never removed here, only hidden or marked, so the Add methods can
            // recycle them by position afterwards.
            _redraw = false;
            foreach (Control C in this.Controls) {
                if (C is SubjectShowItem) {
                    SubjectShowItem s = C as SubjectShowItem;
                    s.Redraw = false;
                    // With the flag set, items stay visible but are marked. The Add methods unmark
                    // whatever they reuse, and ClearNeedClearItems then hides the rest. Without
                    // the flag each item is hidden at once and moved to -1000.
                    if (jusetSetFlag) {
                        s.NeedClear = true;
                    } else {
                        s.Visible = false;
                        s.Top = -1000;
                    }
                    s.Redraw = true;
                } else {
                    // Children that are not SubjectShowItem are hidden and moved to the top.
                    C.Visible = false;
                    C.Top = 0;
                }
            }
            alList.Clear();
            tblSubject.Clear();
            // 清除滚动条位置
            this.VerticalScroll.Value = 0;
            // The value is read back after the first assignment, and it is set to 0 again only if
            // it is still not 0.
            if (this.VerticalScroll.Value != 0) {
                this.VerticalScroll.Value = 0;
            }
            _redraw = true;
        }
                
        /// <summary>
        /// 仅隐藏标记为需要清除的项目
        /// </summary>
        [DebuggerStepThrough()]
        public void ClearNeedClearItems() {
            foreach (Control C in this.Controls) {
                if (C is SubjectShowItem && (C as SubjectShowItem).NeedClear) {
                    C.Visible = false;
                }
            }
        }

        [DebuggerStepThrough()]
        public void SetSubjectViewMode() {
            _showtime = SubjectShowTime.View;
            foreach (Control C in this.Controls) {
                if (C is SubjectShowItem) {
                    SubjectShowItem s = C as SubjectShowItem;
                    s.ShowTime = SubjectShowTime.View;
                }
            }
        }
        /// <summary>
        /// 重定位
        /// </summary>
        [DebuggerStepThrough()]
        public void RedrawItemList(bool calcItemHeigth) {
            this.Invalidate();
            // Layout starts at the negative scroll offset, so that positions are relative to the
            // scrolled client area. With the panel scrolled down 200, the first item goes at -200.
            int oTop = -this.VerticalScroll.Value;
            // Width is the panel width less 10, and less 15 more when the vertical scrollbar
            // shows. A 600-pixel panel with the bar visible gives items 575.
            int oWidth = this.Width - 10;
            if (this.VerticalScroll.Visible) {
                oWidth -= 15;
            }
            
            for (int i = 0; i < alList.Count; i++) {
                // Layout stops at the first hidden item, and every item after it keeps its current
                // position.
                if (!alList[i].Visible) {                  
                    return;
                } 
                // 需要保证先计算好高度
                if (calcItemHeigth) {                       
                        alList[i].CalcDefaultHeight();                  
                }
                // Top and Width are written only when they differ. A width change can raise the
                // item's Resize event, which re-enters this method through newItem_Resize while
                // _redraw is true.
                if (alList[i].Top != oTop) {                    
                        alList[i].Top = oTop;                    
                }
                if (oWidth != alList[i].Width) {                    
                        alList[i].Width=oWidth;                   
                }
                
                // With scroll 0 and item heights of 120 and 80, the tops are 0 and 125, and the
                // next item would start at 210.
                oTop += alList[i].Height + 5;
            }
        }
        [DebuggerStepThrough()]
        public SubjectShowItem AddSubjectItem(int subjectId, int index) {
            // Adds a subject with an empty answer, not in single mode.
            return AddSubjectItem(subjectId, index, string.Empty, false);
        }
        /// <summary>
        /// 添加题目
        /// </summary>
        [DebuggerStepThrough()]
        public SubjectShowItem AddSubjectItem(int subjectId, int index,string myAnswer,bool isSingleMode) {
            SubjectShowItem newItem = null;
            bool isNewItem = true;
            // Controls has more children than alList after a Clear. The child at index
            // alList.Count is reused, so reuse follows child order and keeps alList positions
            // aligned with Controls positions.
            if (alList.Count < this.Controls.Count) {
                newItem = this.Controls[alList.Count] as SubjectShowItem;
                newItem.ShowAnswer = false;
                // A recycled item must lose its NeedClear mark, or a later ClearNeedClearItems
                // would hide it again. AddTitleItem resets this flag as well.
                newItem.NeedClear=false;
                isNewItem = false;
            } else {
                // A new item starts off-screen at y = -300 until RedrawItemList places it.
                newItem = new SubjectShowItem();
                newItem.Width = this.Width - 10;
                newItem.Location = new Point(5, -300);
                newItem.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            }
            // Redrawing is off while properties are set. LoadSubjectInfo turns it back on only
            // when the subject is found.
            newItem.Redraw = false;

            // Index shows the number counting from 1, while Name uses the zero-based index: index
            // 0 gives Index 1 and Name "SubjectItem0".
            newItem.Index = index + 1;
            newItem.Name = "SubjectItem" + index.ToString();
            newItem.ForeColor = Program.SubjectForeColor;
            newItem.SubjectBackColor = Program.SubjectBackColor;
            newItem.Font = Program.SubjectFont;
            newItem.TabIndex = 0;

            newItem.ShowSingleMode = isSingleMode;
            LoadSubjectInfo(newItem, subjectId);
            // LoadSubjectInfo resets MyAnswer to an empty string, so the caller's answer must be
            // applied after it.
            newItem.MyAnswer = myAnswer;
            alList.Add(newItem);
            // The Resize handler is attached only when the item is created, so a recycled item
            // never gets a second subscription.
            if (isNewItem) {
                this.Controls.Add(newItem);
                newItem.Resize += new EventHandler(newItem_Resize);
            } else {
                newItem.Visible = true;
            }

            // Covers the case where LoadSubjectInfo returned early for a missing subject and left
            // Redraw false.
            if (!newItem.Redraw) {
                newItem.Redraw = true;
            }
            newItem.LayoutSubjectToForm(true);
            return newItem;
        }
        /// <summary>
        /// 添加表示说明行
        /// </summary>
        [DebuggerStepThrough()]
        public SubjectShowItem AddTitleItem(string caption) {
            // Builds a caption row. SubjectId 0 and SubjectType.None mark it as a non-subject, so
            // ShowAnswer and ReloadSuject pass it by.
            SubjectShowItem newItem = null;
            bool isNewItem = true;
            if (alList.Count < this.Controls.Count) {
                newItem = this.Controls[alList.Count] as SubjectShowItem;
                newItem.ShowAnswer = false;
                newItem.NeedClear = false;
                isNewItem = false;
            } else {
                newItem = new SubjectShowItem();
                newItem.Width = this.Width - 10;
                newItem.Location = new Point(5, -300);
                newItem.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            }
            newItem.SubjectId = 0;
            newItem.MyAnswer = string.Empty;
            newItem.SubjectType = SubjectType.None;
            newItem.Title = caption;
            alList.Add(newItem);
            // Unlike AddSubjectItem, the layout call comes before the item is added to Controls,
            // and it passes isNewItem instead of true.
            newItem.LayoutSubjectToForm(isNewItem);
            if (isNewItem) {
                this.Controls.Add(newItem);
                newItem.Resize += new EventHandler(newItem_Resize);
            } else {
                newItem.Visible = true;
            }           
            return newItem;
        }

        /// <summary>
        /// 改变默认字体
        /// </summary>
        [DebuggerStepThrough()]
        public void RefreshSubjectFont() {
            // Reapplies Program's shared colours and font to each item and then re-stacks them
            // with heights recalculated. This replaces any font set by ZoomIn or ZoomOut.
            if (alList != null) {
                foreach (SubjectShowItem s in alList) {
                    s.ForeColor = Program.SubjectForeColor;
                    s.SubjectBackColor = Program.SubjectBackColor;
                    s.Font = Program.SubjectFont;
                    s.LayoutSubjectToForm(false);
                }
                RedrawItemList(true);
            }
        }
        /// <summary>
        /// 加载习题内容
        /// </summary>
        [DebuggerStepThrough()]
        private void LoadSubjectInfo(SubjectShowItem subjectItem, int subjectId) {
            // The helper is created lazily on the first load when none was assigned through
            // dalCourseHelper.
            if (dalHelper == null) {
                dalHelper = new CourseHelper();
            }
            DataTable tSubject = dalHelper.LoadSubjuectInfo(subjectId);
            // When the subject is missing, only the type and title are set, and all other
            // properties of the item keep their earlier values.
            if (tSubject.Rows.Count == 0) {
                subjectItem.SubjectType = SubjectType.None;
                subjectItem.Title = "该习题不存在";
                return;
            }
            subjectItem.Redraw = false;
            DataRow R = tSubject.Rows[0];
            subjectItem.SubjectId = subjectId;
            subjectItem.Finish = false;
            subjectItem.MyAnswer = "";
            // Answer, Question, Description and Title all pass through
            // VariableHelper.DecryptToString before they are assigned.
            subjectItem.Answer = VariableHelper.DecryptToString(TypeConvert.ToString(R["Answer"]));
            subjectItem.AnswerCount = TypeConvert.ToInt(R["AnswerCount"]);
            subjectItem.Question = VariableHelper.DecryptToString(TypeConvert.ToString(R["Question"]));
            subjectItem.ShowAnswer = _showanswer;
            subjectItem.ShowTime = _showtime;
            // The remember and collect flags are read only in Test or View mode; in any other mode
            // they keep their earlier values.
            if (_showtime == SubjectShowTime.Test||_showtime==SubjectShowTime.View) {
                subjectItem.RememberSubject = TypeConvert.ToBool(R["IsRemember"]);
                subjectItem.CollectSubject = TypeConvert.ToBool(R["IsCollect"]);
            }
            subjectItem.Description = VariableHelper.DecryptToString(TypeConvert.ToString(R["Description"]));
            subjectItem.MyNoteText = dalHelper.GetSubjectMyNotetext(subjectId);
            subjectItem.SubjectType = (SubjectType)TypeConvert.ToInt(R["SubjectType"]);
            subjectItem.Title = VariableHelper.DecryptToString(TypeConvert.ToString(R["Title"]));
            string tTypeName = TypeConvert.ToString(R["SubjectTypeTitle"]);
            // An empty SubjectTypeTitle in the row falls back to the name AppFun gives for the
            // subject type.
            if (tTypeName.Length > 0) {
                subjectItem.SubjectTypeTitle = tTypeName;
            } else {
                subjectItem.SubjectTypeTitle = AppFun.GetSubjectTypeName(subjectItem.SubjectType);
            }
            subjectItem.SubjectScore = TypeConvert.ToDecimal(R["Score"]);
            // A score of 0 is replaced by the default score AppFun gives for the subject type.
            if (subjectItem.SubjectScore==0) {
                subjectItem.SubjectScore = AppFun.GetSubjectDefaultScore(subjectItem.SubjectType);
            }
            subjectItem.Redraw = true;
        }
        /// <summary>
        /// 重设习题信息
        /// </summary>
        [DebuggerStepThrough()]
        public SubjectShowItem ReloadSuject(int subjectId) {
            // Id 0 returns null at once, so title rows are never reloaded. For other ids only the
            // first matching item is reloaded and repainted.
            if (subjectId == 0) {
                return null;
            }
            foreach (SubjectShowItem sitem in alList) {
                if (sitem.SubjectId == subjectId) {
                    LoadSubjectInfo(sitem, subjectId);
                    sitem.Invalidate();
                    return sitem;
                }
            }
            return null;
        }
        /// <summary>
        /// 查找习题
        /// </summary>
        [DebuggerStepThrough()]
        public SubjectShowItem FindSubject(int subjectId) {
            // Searches in display order and returns the first match, or null if there is none.
            // Passing 0 returns the first title row.
            foreach (SubjectShowItem sitem in alList) {
                if (sitem.SubjectId == subjectId) {
                    return sitem;
                }
            }
            return null;
        }

        /// <summary>
        /// 处理当项目大小发生变化时的情况
        /// </summary>
        [DebuggerStepThrough()]
        private void newItem_Resize(object sender, EventArgs e) {
            // Skips work while Clear runs or while Redraw is false. Otherwise it re-stacks the
            // items without recalculating heights.
            if (!_redraw) {
                return;
            }
            RedrawItemList(false);
        }

        #region 删除项目
        private bool isfirstShow;
        [DebuggerStepThrough()]
        public void RemoveItem(int index) {
            // Forwards with both flags set to true.
            RemoveItem(index, true, true);  
        }

        /// <summary>
        /// 删除项目
        /// </summary>
        [DebuggerStepThrough()]
        public void RemoveItem(int index, bool SelectNextAfterDelete, bool DeleteFile) {
            int selIndex = index;
            // When the removed child is not the last one, each later child takes the location of
            // the child before it. For example, with 4 children and index 1 removed, child 3 moves
            // to child 2's spot and child 2 moves to child 1's spot.
            bool NeedResetLocation = selIndex < this.Controls.Count - 1;
            if (selIndex == this.Controls.Count - 1) selIndex--;
           
            Control C = this.Controls[index];
            //将下面的项目向上移位
            if (NeedResetLocation) {
                for (int i = this.Controls.Count - 1; i > selIndex; i--) {
                    this.Controls[i].Location = this.Controls[i - 1].Location;
                }
            }
            this.Controls.Remove(C);
            // The same index is used for Controls and alList, which relies on the Add methods
            // taking child positions in order. RedrawItemList then re-stacks the remaining items.
            alList.RemoveAt(index);
            RedrawItemList(false);
        }

        [DebuggerStepThrough()]
        public void ZoomOut() {
            // Raises the panel font by 2 points, up to 20. A size of 19 becomes 21 and is clamped
            // to 20, and a size above 20 is left unchanged.
            if (this.Font.Size > 20) {
                return;
            }
            float fontSize = this.Font.Size + 2;
            if (fontSize > 20) {
                fontSize = 20;
            }
            this.Font = new Font(this.Font.FontFamily, fontSize);
            if (alList != null) {
                foreach (SubjectShowItem s in alList) {
                    s.Font = this.Font;
                    s.LayoutSubjectToForm(false);
                }
            }
            RedrawItemList(true);
        }
        [DebuggerStepThrough()]
        public void ZoomIn() {
            // Lowers the panel font by 2 points, down to 9. A size of 10 becomes 8 and is raised
            // to 9, and a size below 9 is left unchanged.
            if (this.Font.Size < 9) {
                return;
            }
            float fontSize = this.Font.Size - 2;
            if (fontSize < 9) {
                fontSize = 9;
            }
            this.Font = new Font(this.Font.FontFamily, fontSize);
            if (alList != null) {
                foreach (SubjectShowItem s in alList) {
                    s.Font = this.Font;
                    s.LayoutSubjectToForm(false);
                }
            }
            RedrawItemList(true);
        }
        public event AfterRemoveItemHandler AfterRemoveItem;
        public event EventHandler MouseClickItem;
        #endregion

    }
    /// <summary>
    /// 表示SubjectShowItem对象的集合。
    /// </summary>
    public class SubjectCollection : System.Collections.CollectionBase {
        /// <summary>
        /// 得到或设置集合中处于指定从零开始的索引的SubjectShowItem。
        /// </summary>
        public SubjectShowItem this[int index] {
            // The getter casts the stored object. The validation overrides below keep anything
            // that is not a SubjectShowItem out of the list.
            [DebuggerStepThrough()]
            get { return (SubjectShowItem)List[index]; }
            [DebuggerStepThrough()]
            set { List[index] = value; }
        }

        /// <summary>
        ///将SubjectShowItem对象添加到集合的末尾。
        /// </summary>
        /// <param name="value">要添加到集合末尾的SubjectShowItem。</param>
        [DebuggerStepThrough()]
        public int Add(SubjectShowItem value) {
            // Returns the position at which the item was stored.
            return (List.Add(value));
        }

        /// <summary>
        ///确定集合中特定SubjectShowItem的索引。
        /// </summary>
        /// <param name="value">要计算其索引的 SubjectShowItem。</param>
        /// <returns>SubjectShowItem在集合中的索引（如果找到的话）；否则为-1。</returns>
        [DebuggerStepThrough()]
        public int IndexOf(SubjectShowItem value) {
            // Returns -1 when the item is not in the collection.
            return (List.IndexOf(value));
        }

        /// <summary>
        ///从集合中移除特定对象的第一个匹配项。
        /// </summary>
        /// <param name="value">要从集合中移除的 SubjectShowItem。</param>
        [DebuggerStepThrough()]
        public void Remove(SubjectShowItem value) {
            List.Remove(value);
        }

        /// <summary>
        ///确定集合是否包含特定值。
        /// </summary>
        /// <param name="value">要在集合中定位的对象。</param>
        /// <returns>如果在集合中找到 value，则为 true；否则为 false。</returns>
        [DebuggerStepThrough()]
        public bool Contains(SubjectShowItem value) {
            return (List.Contains(value));
        }

        ///  <summary>
        ///插入前校验值的类型。
        /// </summary>
        /// <param name="index">从零开始的索引，应当在该处插入value。</param>
        /// <param name="value">要添加到集合的 SubjectShowItem 对象。</param>
        [DebuggerStepThrough()]
        protected override void OnInsert(int index, Object value) {
            // A null value fails the type test too, so null is rejected with the same exception.
            if (!(value is SubjectShowItem))
                throw new ArgumentException("value必须是SubjectShowItem类型", "value");
        }

        ///  <summary>
        ///以下内容扩展了基类的行为。
        /// </summary>
        /// <param name="index">从零开始的索引，在该处执行操作。</param>
        /// <param name="value">要从集合中移除的 SubjectShowItem 对象。</param>
        [DebuggerStepThrough()]
        protected override void OnRemove(int index, Object value) {
            // Runs before an item is removed and applies the same type test.
            if (!(value is SubjectShowItem))
                throw new ArgumentException("value必须是SubjectShowItem类型", "value");
        }

        ///  <summary>
        ///以下内容扩展了基类的行为。
        /// </summary>
        /// <param name="index">从零开始的索引，在该处执行操作。</param>
        /// <param name="oldValue">要从集合中替换的 SubjectShowItem 对象。</param>
        /// <param name="newValue">SubjectShowItem 对象是 oldValue 的新值。</param>
        [DebuggerStepThrough()]
        protected override void OnSet(int index, Object oldValue, Object newValue) {
            // Only the incoming value is checked; the value it replaces is not.
            if (!(newValue is SubjectShowItem))
                throw new ArgumentException("value必须是SubjectShowItem类型", "newValue");
        }

        ///  <summary>
        ///以下内容扩展了基类的行为。
        /// </summary>
        /// <param name="value">要验证的 SubjectShowItem 对象。</param>
        [DebuggerStepThrough()]
        protected override void OnValidate(Object value) {
            // CollectionBase calls this for inserts, sets and removals, so non-SubjectShowItem
            // values, and null, are refused.
            if (!(value is SubjectShowItem))
                throw new ArgumentException("value必须是SubjectShowItem类型", "value");
        }
    }
    /// <summary>
    /// 删除项目事件参数
    /// </summary>
    public class AfterRemoveItemEventArgs :EventArgs {
        /// <summary>
        /// The constructor's imageName and imageIndex are exposed as ItemName and ItemIndex.
        /// </summary>
        string imageName, fileName;
        int imageIndex;
        public AfterRemoveItemEventArgs(string imageName, string fileName, int imageIndex) {
            this.imageName = imageName;
            this.fileName = fileName;
            this.imageIndex = imageIndex;
        }
        public string ItemName {
            [DebuggerStepThrough()]
            get { return imageName; }
        }
        public string FileName {
            [DebuggerStepThrough()]
            get { return fileName; }
        }
        public int ItemIndex {
            [DebuggerStepThrough()]
            get { return imageIndex; }
        }
    }

    /// <summary>
    /// 选择项目事件参数
    /// </summary>
    public class AfterSelectedItemEventArgs : EventArgs {
        /// <summary>
        /// The constructor's imageIndex is exposed as ItemIndex, next to the selected item.
        /// </summary>
        SubjectShowItem _selectedItem;
        int _imageIndex;
        public AfterSelectedItemEventArgs(SubjectShowItem selectedItem, int imageIndex) {
            _selectedItem = selectedItem;
            _imageIndex = imageIndex;
        }
        public SubjectShowItem SelectedItem {
            [DebuggerStepThrough()]
            get { return _selectedItem; }
        }
        public int ItemIndex {
            [DebuggerStepThrough()]
            get { return _imageIndex; }
        }
    }
}
