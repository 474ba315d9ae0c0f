/*
 * A scrolling list that can filter and page, built from LListBoxCell rows stacked in panel_List at
 * 50 px steps. Rows are moved by hand to scroll, with the offset held in
 * l_ScrollBar.L_ShowPosition; most handlers place row i at i * 50 minus that offset. Data flows
 * from L_AllItems through pLoadFilter into _FilterItems, then through the L_PageNowIndex setter
 * and pLoadPage into the L_Items setter, and finally to pLoadItems, which rebuilds every cell with
 * top-most items first. The selection is the Guid string in _ClickedGuid, shown by checking
 * matching cells. Clicks, scrollbar item changes and L_pAddItem update it, raise L_Clicked and
 * shift rows so the chosen row is fully visible. L_pAddItem, L_pRemoveItem, L_pSwitchTopMost and
 * L_pChangeItem act on _Items and the cells; L_pRemoveSelected acts on _AllItems.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FENDEDOR
{
    [DefaultEvent("L_Clicked")]
    public partial class LListBoxPlus : UserControl
    {
        #region 事件
        /// <summary>
        /// Raised for cell clicks, for selection moves from the scrollbar's L_ItemChanged and from
        /// L_pAddItem; the argument is the selected Guid string.
        /// </summary>
        public delegate void L_ClickedEventHandler(object sender, L_DoEventArgs e);
        public event L_ClickedEventHandler L_Clicked;

        public delegate void L_RightClickedEventHandler(object sender, L_DoEventArgs e);
        public event L_RightClickedEventHandler L_RightClicked;

        /// <summary>
        /// Raised only when the scrollbar raises L_Entered while an item is selected.
        /// </summary>
        public delegate void L_EnteredEventHandler(object sender, L_DoEventArgs e);
        public event L_EnteredEventHandler L_Entered;

        /// <summary>
        /// 筛选框文本改变后（列表已按新文本筛选），参数为筛选文本
        /// </summary>
        public delegate void L_FilteredEventHandler(object sender, L_DoEventArgs e);
        public event L_FilteredEventHandler L_Filtered;
        #endregion

        #region 变量
        /// <summary>
        /// The list behind the current cells; the L_Items setter replaces it and L_pAddItem and
        /// L_pRemoveItem edit it.
        /// </summary>
        List<L_ListBoxItem> _Items = new List<L_ListBoxItem>();
        /// <summary>
        /// "" means no selection; pLoadItems clears the selection on every rebuild.
        /// </summary>
        string _ClickedGuid = "";
        /// <summary>
        /// Parses the Color_Left1 and Color_Title strings with the invariant culture, for example a
        /// named color such as Red.
        /// </summary>
        ColorConverter cc = new ColorConverter();
        /// <summary>
        /// L_AllItems holds every item, _FilterItems those whose title or subtitle contains the
        /// filter text, and _Items (the rows shown) one page of _FilterItems, or all of them while
        /// the page bar is hidden.
        /// </summary>
        List<L_ListBoxItem> _AllItems = new List<L_ListBoxItem>();
        List<L_ListBoxItem> _FilterItems = new List<L_ListBoxItem>();
        /// <summary>
        /// Used by pPageCount for the page count and by pLoadPage for Skip and Take.
        /// </summary>
        int _PageSize = 50;
        /// <summary>
        /// One-based.
        /// </summary>
        int _PageNowIndex = 1;
        bool _PageCtlBarVisible = false;
        bool _FilterVisible = false;
        #endregion
        #region 属性
        /// <summary>
        /// Assigning rebuilds the cells from the given list directly, bypassing the filter and
        /// paging lists.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<L_ListBoxItem> L_Items
        {
            get
            {
                return _Items;
            }
            set
            {
                _Items = value;
                pLoadItems(_Items);
            }
        }

        /// <summary>
        /// Checks every cell whose L_Argument equals the value and unchecks the rest. A matching
        /// row that hangs below the panel moves all rows up by its overhang: a Bottom of 250 in a
        /// 215 px panel shifts them up 35. A matching row above the top is not moved.
        /// </summary>
        [Category("FENDEDOR"), Description("选中项的GUID\r\n为空则代表未选中项"), Browsable(false)]
        public string L_ClickedGuid
        {
            get
            {
                return _ClickedGuid;
            }
            set
            {
                _ClickedGuid = value;
                int i = 0;
                foreach (Control control in panel_List.Controls)
                {
                    // The cast relies on cells holding the Guid strings that pLoadItems and
                    // L_pAddItem put into L_Argument.
                    if ((string)((LListBoxCell)control).L_Argument != _ClickedGuid)
                    {
                        ((LListBoxCell)control).L_Checked = false;
                    }
                    else
                    {
                        ((LListBoxCell)control).L_Checked = true;
                        if (control.Bottom > panel_List.Height)
                        {
                            i = control.Bottom - panel_List.Height;
                        }
                    }
                }
                //判断是否需要滚动界面
                if (i != 0)
                {
                    for (int j = 0; j < panel_List.Controls.Count; j++)
                    {
                        panel_List.Controls[j].Location = new Point(0, panel_List.Controls[j].Top - i);
                    }
                    if (panel_List.Controls.Count > 0)
                    {
                        // The scrollbar position is read back from the first row, so a first-row
                        // Top of -35 gives 35.
                        l_ScrollBar.L_ShowPosition = Math.Abs(panel_List.Controls[0].Top);
                    }
                }
            }
        }

        /// <summary>
        /// This and the four properties below pass straight through to the scrollbar.
        /// </summary>
        [Category("FENDEDOR"), Description("滚动条背景条颜色")]
        public Color L_BarColor
        {
            get
            {
                return l_ScrollBar.L_BarColor;
            }

            set
            {
                l_ScrollBar.L_BarColor = value;
            }
        }
        [Category("FENDEDOR"), Description("滑块颜色")]
        public Color L_SliderColor
        {
            get
            {
                return l_ScrollBar.L_SliderColor;
            }

            set
            {
                l_ScrollBar.L_SliderColor = value;
            }
        }
        [Category("FENDEDOR"), Description("鼠标进入时滑块颜色")]
        public Color L_SliderMouseInColor
        {
            get
            {
                return l_ScrollBar.L_SliderMouseInColor;
            }

            set
            {
                l_ScrollBar.L_SliderMouseInColor = value;
            }
        }
        [Category("FENDEDOR"), Description("是否是圆角")]
        public bool L_IsRound
        {
            get
            {
                return l_ScrollBar.L_IsRound;
            }

            set
            {
                l_ScrollBar.L_IsRound = value;
            }
        }
        [Category("FENDEDOR"), Description("鼠标滚轮和上下左右键每次移动距离（对文档视图言）")]
        public float L_ScrollInterval
        {
            get
            {
                return l_ScrollBar.L_ScrollInterval;
            }

            set
            {
                l_ScrollBar.L_ScrollInterval = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<L_ListBoxItem> L_AllItems
        {
            get
            {
                return _AllItems;
            }
            // The filter is applied again and the first page shown.
            set
            {
                _AllItems = value;
                pLoadFilter(true);
            }
        }

        /// <summary>
        /// 选中项（按 L_ClickedGuid）；赋值则替换选中项并刷新其显示
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public L_ListBoxItem L_Selected
        {
            get
            {
                // Searches _AllItems only, so an item added only through L_pAddItem gives the
                // default.
                return _AllItems.FirstOrDefault(item => item.Guid == _ClickedGuid);
            }
            set
            {
                // Replaces the entry at the selected Guid in each list while keeping its index.
                // _ClickedGuid is left as it was even if the new item has another Guid.
                foreach (List<L_ListBoxItem> ls in new[] { _AllItems, _FilterItems, _Items })
                {
                    int i = ls.FindIndex(item => item.Guid == _ClickedGuid);
                    if (i >= 0)
                    {
                        ls[i] = value;
                    }
                }
                // Updates the text, colors and tip of the matching cells only; order and filtering
                // are not redone.
                L_pChangeItem(value);
            }
        }

        [Category("FENDEDOR"), Description("筛选文本")]
        public string L_FilterString
        {
            get
            {
                return tBox_Filter.Text;
            }
            // Setting the same text filters again, so "" also refreshes the list.
            set
            {
                if (tBox_Filter.Text == value)
                {
                    pLoadFilter(true);
                }
                else
                {
                    tBox_Filter.Text = value;
                }
            }
        }

        [Category("FENDEDOR"), Description("是否显示筛选框")]
        public bool L_FilterVisible
        {
            get
            {
                return _FilterVisible;
            }
            set
            {
                // Only toggles visibility; text already in the box still filters while it is
                // hidden.
                _FilterVisible = value;
                tBox_Filter.Visible = value;
            }
        }

        [Category("FENDEDOR"), Description("筛选框背景色")]
        public Color L_FilterBoxBackColor
        {
            get { return tBox_Filter.BackColor; }
            set { tBox_Filter.BackColor = value; }
        }

        [Category("FENDEDOR"), Description("筛选框文字颜色")]
        public Color L_FilterBoxFontColor
        {
            get { return tBox_Filter.ForeColor; }
            set { tBox_Filter.ForeColor = value; }
        }

        [Category("FENDEDOR"), Description("筛选框边框")]
        public BorderStyle L_FilterBoxBorder
        {
            get { return tBox_Filter.BorderStyle; }
            set { tBox_Filter.BorderStyle = value; }
        }

        [Category("FENDEDOR"), Description("是否分页（显示分页栏）")]
        public bool L_PageCtlBarVisible
        {
            get
            {
                return _PageCtlBarVisible;
            }
            set
            {
                // Turning paging on or off returns to page 1 and rebuilds the rows; with paging
                // off, pLoadPage shows every filtered item.
                _PageCtlBarVisible = value;
                tStrip_Page.Visible = value;
                pLoadFilter(true);
            }
        }

        [Category("FENDEDOR"), Description("每页项数")]
        public int L_PageSize
        {
            get
            {
                return _PageSize;
            }
            set
            {
                // Changing the page size also returns to page 1.
                _PageSize = value;
                pLoadFilter(true);
            }
        }

        [Category("FENDEDOR"), Description("当前页（从1开始）")]
        public int L_PageNowIndex
        {
            get
            {
                return _PageNowIndex;
            }
            set
            {
                // Not clamped here; the paging buttons, the page box and pLoadFilter keep the
                // value within 1 to the page count before assigning it.
                _PageNowIndex = value;
                pLoadPage();
            }
        }
        #endregion
        #region 构造
        public LListBoxPlus()
        {
            // The designer creates the child controls and wires every handler in the events region
            // below.
            InitializeComponent();
        }
        #endregion

        #region 方法
        /// <summary>
        /// 线程安全地添加控件到panel_List.Controls
        /// </summary>
        void pPanelAddControl(Control control)
        {
            if (panel_List.InvokeRequired)
            {
                // Invoke runs this method again on the panel's thread, where InvokeRequired is
                // false and the control is added.
                panel_List.Invoke(new Action<Control>(pPanelAddControl), control);
            }
            else
            {
                panel_List.Controls.Add(control);
            }
        }
        /// <summary>
        /// 加载项，会清空相关参数
        /// </summary>
        void pLoadItems(List<L_ListBoxItem> items)
        {
            // Rebuilds everything: the selection is cleared and every cell is removed and
            // recreated. Top-most items come first, then the rest, each group in its original
            // order. Items A, B(top), C and D(top) give rows B, D, A and C at y = 0, 50, 100 and
            // 150.
            _ClickedGuid = "";
            panel_List.Controls.Clear();
            List<L_ListBoxItem> items_no_top = new List<L_ListBoxItem>(items); //没有置顶项的链表
            List<int> iIdx_TopMost = new List<int>();
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].TopMost)
                {
                    iIdx_TopMost.Add(i);

                    LListBoxCell llbc = new LListBoxCell();
                    llbc.L_Argument = items[i].Guid;
                    llbc.L_Title = items[i].Title;
                    llbc.L_SubTitle = items[i].Sub;
                    llbc.L_Left1 = String.IsNullOrEmpty(items[i].Color_Left1) ? Color.Transparent : (Color)cc.ConvertFromInvariantString(items[i].Color_Left1);
                    llbc.L_TitleColor = String.IsNullOrEmpty(items[i].Color_Title) ? Color.Black : (Color)cc.ConvertFromInvariantString(items[i].Color_Title);
                    llbc.Size = new Size(panel_List.Width, 50);
                    llbc.Location = new Point(0, panel_List.Controls.Count * 50);
                    llbc.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    llbc.L_Tip = items[i].Tip;
                    llbc.L_TopMosted = items[i].TopMost;
                    llbc.MouseWheel += Llbc_MouseWheel;
                    llbc.L_Clicked += Llbc_L_Clicked;
                    llbc.L_RightClicked += Llbc_L_RightClicked;
                    panel_List.Controls.Add(llbc);
                }
            }
            // Removes from the highest index down so earlier indices stay valid; removing index 1
            // first would move index 3 to 2.
            for (int i = iIdx_TopMost.Count - 1; i >= 0; i--)
            {
                items_no_top.RemoveAt(iIdx_TopMost[i]);
            }
            for (int i = 0; i < items_no_top.Count; i++)
            {
                LListBoxCell llbc = new LListBoxCell();
                llbc.L_Argument = items_no_top[i].Guid;
                llbc.L_Title = items_no_top[i].Title;
                llbc.L_SubTitle = items_no_top[i].Sub;
                llbc.L_Left1 = String.IsNullOrEmpty(items_no_top[i].Color_Left1) ? Color.Transparent : (Color)cc.ConvertFromInvariantString(items_no_top[i].Color_Left1);
                llbc.L_TitleColor = String.IsNullOrEmpty(items_no_top[i].Color_Title) ? Color.Black : (Color)cc.ConvertFromInvariantString(items_no_top[i].Color_Title);
                llbc.Size = new Size(panel_List.Width, 50);
                // items.Count - items_no_top.Count is the number of top-most rows, so with two of
                // them the first other row goes at y = 100.
                llbc.Location = new Point(0, (items.Count - items_no_top.Count + i) * 50);
                llbc.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                llbc.L_Tip = items_no_top[i].Tip;
                llbc.L_TopMosted = items_no_top[i].TopMost;
                llbc.MouseWheel += Llbc_MouseWheel;
                llbc.L_Clicked += Llbc_L_Clicked;
                llbc.L_RightClicked += Llbc_L_RightClicked;
                panel_List.Controls.Add(llbc);
            }
            // An empty list uses the panel height as the document size instead of zero, which
            // makes it exactly one page.
            l_ScrollBar.L_DocSize = panel_List.Controls.Count * 50 == 0 ? panel_List.Height : panel_List.Controls.Count * 50;
            l_ScrollBar.L_PageSize = panel_List.Height;
            // Matches the fresh cells, which were placed from y = 0.
            l_ScrollBar.L_ShowPosition = 0;
        }
        /// <summary>
        /// 按筛选框文本筛选 L_AllItems（不区分大小写），再显示首页或当前页
        /// </summary>
        void pLoadFilter(bool bResetPage)
        {
            // Both sides are upper-cased, so matching ignores case. An empty filter matches every
            // item because Contains("") is true. A null Title or Sub counts as "".
            string s = tBox_Filter.Text.ToUpper();
            _FilterItems = _AllItems.Where(item => (item.Title ?? "").ToUpper().Contains(s) || (item.Sub ?? "").ToUpper().Contains(s)).ToList();
            // Assigning the property runs pLoadPage. With bResetPage false the current page is
            // kept but capped: page 3 becomes page 2 if removals leave two pages.
            L_PageNowIndex = bResetPage ? 1 : Math.Min(_PageNowIndex, pPageCount());
        }
        /// <summary>
        /// 总页数，至少为 1：23 项每页 10 项为 3 页
        /// </summary>
        int pPageCount()
        {
            // Ceiling division: 0 items gives 0, raised to 1.
            return Math.Max(1, (_FilterItems.Count + _PageSize - 1) / _PageSize);
        }
        /// <summary>
        /// 显示当前页的项
        /// </summary>
        void pLoadPage()
        {
            // Updates the page box and the "/N" label before the rows are rebuilt.
            tTbox_NowPage.Text = _PageNowIndex.ToString();
            tLbl_AllPages.Text = "/" + pPageCount();
            // Page 2 with a page size of 50 takes items 50 to 99; the last page may be shorter.
            // Assigning L_Items runs pLoadItems, so every page change rebuilds the cells and
            // clears the selection.
            L_Items = _PageCtlBarVisible ? _FilterItems.Skip((_PageNowIndex - 1) * _PageSize).Take(_PageSize).ToList() : _FilterItems.ToList();
        }
        #endregion
        #region 事件
        /// <summary>
        /// Wheel events come from the cells. Scrolling happens only when the rows are taller than
        /// the panel. The new position is clamped to 0 through rows * 50 - panel height. With 10
        /// rows in a 215 px panel the maximum is 285, so 270 + 25 becomes 285.
        /// </summary>
        void Llbc_MouseWheel(object sender, MouseEventArgs e)
        {
            if (panel_List.Controls.Count * 50 > panel_List.Height)
            {
                // IsUp is true for a Delta of zero or less, and then the position grows, which
                // moves the rows up.
                bool IsUp = e.Delta > 0 ? false : true;
                float f = 0f;
                if (IsUp)
                {
                    f = l_ScrollBar.L_ShowPosition + l_ScrollBar.L_ScrollInterval;
                }
                else
                {
                    f = l_ScrollBar.L_ShowPosition - l_ScrollBar.L_ScrollInterval;
                }
                if (f < 0 || f > panel_List.Controls.Count * 50 - panel_List.Height)
                {
                    if (f < 0)
                    {
                        f = 0;
                    }
                    else
                    {
                        f = panel_List.Controls.Count * 50 - panel_List.Height;
                    }
                }
                l_ScrollBar.L_ShowPosition = f;
                for (int i = 0; i < panel_List.Controls.Count; i++)
                {
                    // Each row is placed from the position instead of being shifted, so rounding
                    // errors don't add up.
                    panel_List.Controls[i].Location = new Point(0, i * 50 - Convert.ToInt32(l_ScrollBar.L_ShowPosition));
                }
            }
        }
        void Llbc_L_RightClicked(object sender, L_DoEventArgs e)
        {
            // Forwards the cell's arguments unchanged; the selection is not touched.
            L_RightClicked?.Invoke(this, e);
        }
        void Llbc_L_Clicked(object sender, L_DoEventArgs e)
        {
            // Moves keyboard focus to the scrollbar, whose L_ItemChanged and L_Entered events
            // drive keyboard selection here.
            l_ScrollBar.Select();
            _ClickedGuid = (string)e.Argument;
            //所有相同Item都选中，其他的取消选中
            foreach (Control control in panel_List.Controls)
            {
                // The clicked cell has already checked itself in OnMouseDown, so this loop only
                // unchecks rows with another argument.
                if (((LListBoxCell)control).L_Argument != e.Argument)
                {
                    ((LListBoxCell)control).L_Checked = false;
                }
            }
            for (int i = 0; i < panel_List.Controls.Count; i++)
            {
                if (((LListBoxCell)panel_List.Controls[i]).L_Argument == e.Argument)
                {
                    // A row cut off at the top moves all rows down by its negative Top, so a Top
                    // of -20 shifts everything down 20. A row cut off at the bottom moves them up
                    // by Bottom - panel_List.Height.
                    if (panel_List.Controls[i].Top < 0)
                    {
                        int iDegree = Math.Abs(panel_List.Controls[i].Top);
                        for (int j = 0; j < panel_List.Controls.Count; j++)
                        {
                            panel_List.Controls[j].Location = new Point(0, panel_List.Controls[j].Top + iDegree);
                        }
                        l_ScrollBar.L_ShowPosition = Math.Abs(panel_List.Controls[0].Top);
                    }
                    else if (panel_List.Controls[i].Bottom > panel_List.Height)
                    {
                        int iDegree = panel_List.Controls[i].Bottom - panel_List.Height;
                        for (int j = 0; j < panel_List.Controls.Count; j++)
                        {
                            panel_List.Controls[j].Location = new Point(0, panel_List.Controls[j].Top - iDegree);
                        }
                        l_ScrollBar.L_ShowPosition = Math.Abs(panel_List.Controls[0].Top);
                    }
                }
            }
            //单击事件
            L_Clicked?.Invoke(this, e);
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 添加项
        /// </summary>
        public void L_pAddItem(L_ListBoxItem item)
        {
            // The new cell goes at count * 50 and the item is added to _Items only. A later filter
            // or page reload, which rebuilds from _AllItems, does not include it unless it is
            // there too.
            LListBoxCell llbc = new LListBoxCell();
            llbc.L_Argument = item.Guid;
            llbc.L_Title = item.Title;
            llbc.L_SubTitle = item.Sub;
            llbc.L_Left1 = String.IsNullOrEmpty(item.Color_Left1) ? Color.Transparent : (Color)cc.ConvertFromInvariantString(item.Color_Left1);
            llbc.L_TitleColor = String.IsNullOrEmpty(item.Color_Title) ? Color.Black : (Color)cc.ConvertFromInvariantString(item.Color_Title);
            llbc.Size = new Size(panel_List.Width, 50);
            llbc.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            llbc.L_Tip = item.Tip;
            llbc.Location = new Point(0, panel_List.Controls.Count * 50);
            llbc.L_TopMosted = item.TopMost;
            llbc.MouseWheel += Llbc_MouseWheel;
            llbc.L_Clicked += Llbc_L_Clicked;
            llbc.L_RightClicked += Llbc_L_RightClicked;
            panel_List.Controls.Add(llbc);
            _Items.Add(item);
            // Updated before any reload so the scrollbar covers the new row.
            l_ScrollBar.L_DocSize = panel_List.Controls.Count * 50;

            // A top-most item needs pLoadItems to move its cell to the top. That reload also
            // clears _ClickedGuid and resets the position to 0 before the selection below.
            if (item.TopMost)
            {
                pLoadItems(_Items);
            }
            //添加的项置为选择状态
            int degree = 0; //控制底部显示调整度数
            for (int i = 0; i < panel_List.Controls.Count; i++)
            {
                if ((string)((LListBoxCell)panel_List.Controls[i]).L_Argument == item.Guid)
                {
                    ((LListBoxCell)panel_List.Controls[i]).L_Checked = true;
                    //判断是否需要滚动界面
                    if (panel_List.Controls[i].Top <= 0 || panel_List.Controls[i].Bottom >= panel_List.Height)
                    {
                        // If the row's Top is above 0, degree is its overhang past the bottom;
                        // otherwise it is the row's Top. For six rows in a 215 px panel the new
                        // row spans 250 to 300, so degree is 85 and the last row ends up at 165 to
                        // 215.
                        degree = panel_List.Controls[i].Top > 0 ? panel_List.Controls[i].Bottom - panel_List.Height : panel_List.Controls[i].Top;
                    }
                }
            }
            l_ScrollBar.Select();
            _ClickedGuid = item.Guid;
            //所有相同Item都选中，其他的取消选中
            foreach (Control control in panel_List.Controls)
            {
                if ((string)((LListBoxCell)control).L_Argument != item.Guid)
                {
                    ((LListBoxCell)control).L_Checked = false;
                }
            }
            //单击事件
            L_Clicked?.Invoke(this, new L_DoEventArgs(item.Guid));

            if (degree != 0)
            {
                for (int i = 0; i < panel_List.Controls.Count; i++)
                {
                    // Rows are placed from i * 50, so any earlier scroll offset is replaced by
                    // degree.
                    panel_List.Controls[i].Location = new Point(0, i * 50 - degree);
                }
            }
            if (panel_List.Controls.Count > 0)
            {
                // The scrollbar position is taken from the first row's resulting Top.
                l_ScrollBar.L_ShowPosition = Math.Abs(panel_List.Controls[0].Top);
            }
        }
        /// <summary>
        /// 按GUID移除项
        /// </summary>
        public void L_pRemoveItem(string sGuid)
        {
            // Only the first matching cell and the first matching _Items entry are removed;
            // _AllItems is left as it was.
            for (int i = 0; i < panel_List.Controls.Count; i++)
            {
                if ((string)((LListBoxCell)panel_List.Controls[i]).L_Argument == sGuid)
                {
                    panel_List.Controls.RemoveAt(i);
                    break;
                }
            }
            for (int i = 0; i < _Items.Count; i++)
            {
                if (_Items[i].Guid == sGuid)
                {
                    _Items.RemoveAt(i);
                    break;
                }
            }
            // The selection is cleared only when no remaining cell still carries the removed Guid.
            if (_ClickedGuid == sGuid && !panel_List.Controls.Cast<LListBoxCell>().Any(c => (string)c.L_Argument == sGuid))
            {
                _ClickedGuid = "";
            }
            l_ScrollBar.L_DocSize = panel_List.Controls.Count * 50;
            //删除项之后判断是否需要调整滚动条位置
            if (panel_List.Controls.Count * 50 <= panel_List.Height)
            {
                l_ScrollBar.L_ShowPosition = 0f;
            }
            for (int i = 0; i < panel_List.Controls.Count; i++)
            {
                panel_List.Controls[i].Location = new Point(0, i * 50 - Convert.ToInt32(l_ScrollBar.L_ShowPosition));
            }
        }
        /// <summary>
        /// 切换置顶状态
        /// </summary>
        /// <param name="sGuid"></param>
        public void L_pSwitchTopMost(string sGuid)
        {
            // Toggles the flag on the first matching cell and the first matching _Items entry.
            // pLoadItems then rebuilds the order so the item joins or leaves the top group, which
            // also clears the selection.
            for (int i = 0; i < panel_List.Controls.Count; i++)
            {
                if ((string)((LListBoxCell)panel_List.Controls[i]).L_Argument == sGuid)
                {
                    ((LListBoxCell)panel_List.Controls[i]).L_TopMosted = !((LListBoxCell)panel_List.Controls[i]).L_TopMosted;
                    break;
                }
            }
            for (int i = 0; i < _Items.Count; i++)
            {
                if (_Items[i].Guid == sGuid)
                {
                    _Items[i].TopMost = !_Items[i].TopMost;
                    break;
                }
            }
            pLoadItems(_Items);
            for (int i = 0; i < panel_List.Controls.Count; i++)
            {
                // pLoadItems has just set the position to 0, so this places rows at i * 50.
                panel_List.Controls[i].Location = new Point(0, i * 50 - Convert.ToInt32(l_ScrollBar.L_ShowPosition));
            }
        }
        /// <summary>
        /// 改变指定项的内容
        /// </summary>
        /// <param name="item"></param>
        public void L_pChangeItem(L_ListBoxItem item)
        {
            // Updates every cell with the item's Guid. The item's TopMost value is not applied,
            // and _Items is not changed.
            for (int i = 0; i < panel_List.Controls.Count; i++)
            {
                if ((string)((LListBoxCell)panel_List.Controls[i]).L_Argument == item.Guid)
                {
                    ((LListBoxCell)panel_List.Controls[i]).L_Title = item.Title;
                    ((LListBoxCell)panel_List.Controls[i]).L_SubTitle = item.Sub;
                    ((LListBoxCell)panel_List.Controls[i]).L_Left1 = String.IsNullOrEmpty(item.Color_Left1) ? Color.Transparent : (Color)cc.ConvertFromInvariantString(item.Color_Left1);
                    ((LListBoxCell)panel_List.Controls[i]).L_TitleColor = String.IsNullOrEmpty(item.Color_Title) ? Color.Black : (Color)cc.ConvertFromInvariantString(item.Color_Title);
                    ((LListBoxCell)panel_List.Controls[i]).L_Tip = item.Tip;
                }
            }
        }
        /// <summary>
        /// 移除选中项
        /// </summary>
        public void L_pRemoveSelected()
        {
            // Removes every _AllItems entry with the selected Guid, then filters again while
            // keeping the current page as far as the new page count allows. The rebuild clears the
            // selection.
            _AllItems.RemoveAll(item => item.Guid == _ClickedGuid);
            pLoadFilter(false);
        }
        #endregion
        #region 控件事件
        private void LListBoxPlus_Load(object sender, EventArgs e)
        {

        }
        private void l_ScrollBar_LScrolled(object sender, L_ScrollEventArgs e)
        {
            // Runs when the scrollbar moves; each row is placed from the reported position.
            for (int i = 0; i < panel_List.Controls.Count; i++)
            {
                panel_List.Controls[i].Location = new Point(0, i * 50 - Convert.ToInt32(e.ShowPosition));
            }
        }
        private void LListBoxPlus_Resize(object sender, EventArgs e)
        {
            // A first row pushed below the top is pulled back to 0. The page size follows the new
            // panel height and the position is read from the first row before all rows are placed
            // again; anchoring lets the cells follow the width.
            if (panel_List.Controls.Count > 0)
            {
                if (panel_List.Controls[0].Top > 0)
                {
                    panel_List.Controls[0].Top = 0;
                }
                l_ScrollBar.L_PageSize = panel_List.Height;
                l_ScrollBar.L_ShowPosition = -panel_List.Controls[0].Top;
                for (int i = 0; i < panel_List.Controls.Count; i++)
                {
                    panel_List.Controls[i].Location = new Point(0, i * 50 - Convert.ToInt32(l_ScrollBar.L_ShowPosition));
                }
            }
        }
        private void l_ScrollBar_L_ItemChanged(object sender, L_ItemChangedEventArgs e)
        {
            // With no selection, the first row whose Top is at or below the panel's top edge is
            // checked and reported. Otherwise the selection moves one row down or up, and the rows
            // shift by that row's overhang so it is fully visible.
            if (String.IsNullOrEmpty(_ClickedGuid))
            {
                //未选中项，选第一项
                for (int i = 0; i < panel_List.Controls.Count; i++)
                {
                    if (panel_List.Controls[i].Top >= 0)
                    {
                        ((LListBoxCell)panel_List.Controls[i]).L_Checked = true;
                        _ClickedGuid = (string)((LListBoxCell)panel_List.Controls[i]).L_Argument;
                        L_Clicked?.Invoke(this, new L_DoEventArgs(_ClickedGuid));
                        break;
                    }
                }
            }
            else
            {
                //已选中项，上下移动至下一项或上一项
                if (e.IsToDownRight)
                {
                    //下一项
                    for (int i = 0; i < panel_List.Controls.Count; i++)
                    {
                        if ((string)((LListBoxCell)panel_List.Controls[i]).L_Argument == _ClickedGuid)
                        {
                            // On the last row, a move down changes nothing and raises no event.
                            if (i < panel_List.Controls.Count - 1)
                            {
                                ((LListBoxCell)panel_List.Controls[i]).L_Checked = false;
                                ((LListBoxCell)panel_List.Controls[i + 1]).L_Checked = true;
                                _ClickedGuid = (string)((LListBoxCell)panel_List.Controls[i + 1]).L_Argument;
                                //判断是否需要调整下面的空间
                                if (panel_List.Controls[i + 1].Bottom > panel_List.Height)
                                {
                                    int iDegree = panel_List.Controls[i + 1].Bottom - panel_List.Height;
                                    for (int j = 0; j < panel_List.Controls.Count; j++)
                                    {
                                        panel_List.Controls[j].Location = new Point(0, panel_List.Controls[j].Top - iDegree);
                                    }
                                    l_ScrollBar.L_ShowPosition = Math.Abs(panel_List.Controls[0].Top);
                                }

                                L_Clicked?.Invoke(this, new L_DoEventArgs(_ClickedGuid));
                                break;
                            }
                        }
                    }
                }
                else
                {
                    //上一项
                    for (int i = 0; i < panel_List.Controls.Count; i++)
                    {
                        if ((string)((LListBoxCell)panel_List.Controls[i]).L_Argument == _ClickedGuid)
                        {
                            // On the first row, a move up changes nothing and raises no event.
                            if (i > 0)
                            {
                                ((LListBoxCell)panel_List.Controls[i]).L_Checked = false;
                                ((LListBoxCell)panel_List.Controls[i - 1]).L_Checked = true;
                                _ClickedGuid = (string)((LListBoxCell)panel_List.Controls[i - 1]).L_Argument;
                                //判断是否需要调整上面的空间
                                if (panel_List.Controls[i - 1].Top < 0)
                                {
                                    int iDegree = Math.Abs(panel_List.Controls[i - 1].Top);
                                    for (int j = 0; j < panel_List.Controls.Count; j++)
                                    {
                                        panel_List.Controls[j].Location = new Point(0, panel_List.Controls[j].Top + iDegree);
                                    }
                                    l_ScrollBar.L_ShowPosition = Math.Abs(panel_List.Controls[0].Top);
                                }

                                L_Clicked?.Invoke(this, new L_DoEventArgs(_ClickedGuid));
                                break;
                            }
                        }
                    }
                }
            }
        }
        private void tBox_Filter_TextChanged(object sender, EventArgs e)
        {
            // Filtering first means L_Filtered listeners see the list already rebuilt on page 1,
            // with the selection cleared.
            pLoadFilter(true);
            L_Filtered?.Invoke(this, new L_DoEventArgs(tBox_Filter.Text));
        }
        private void tBtn_ToStart_Click(object sender, EventArgs e)
        {
            L_PageNowIndex = 1;
        }
        private void tBtn_Pre_Click(object sender, EventArgs e)
        {
            // Guarding the ends avoids rebuilding the rows when the page would not change.
            if (_PageNowIndex > 1)
            {
                L_PageNowIndex = _PageNowIndex - 1;
            }
        }
        private void tBtn_Next_Click(object sender, EventArgs e)
        {
            if (_PageNowIndex < pPageCount())
            {
                L_PageNowIndex = _PageNowIndex + 1;
            }
        }
        private void tBtn_ToEnd_Click(object sender, EventArgs e)
        {
            // An empty filter result still has one page, so this goes to page 1.
            L_PageNowIndex = pPageCount();
        }
        private void tTbox_NowPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter goes to the typed page, kept within 1 to the page count.
            if (e.KeyChar == (char)Keys.Enter)
            {
                // A failed parse leaves 0, which is raised to 1, so "abc" goes to page 1 and "99"
                // with three pages goes to page 3. Marking the key handled keeps the text box from
                // processing Enter.
                int.TryParse(tTbox_NowPage.Text, out int i);
                L_PageNowIndex = Math.Min(Math.Max(i, 1), pPageCount());
                e.Handled = true;
            }
        }
        private void l_ScrollBar_L_Entered(object sender, L_ScrollEventArgs e)
        {
            // L_Entered is raised only when something is selected.
            if (!String.IsNullOrEmpty(_ClickedGuid))
            {
                L_Entered?.Invoke(this, new L_DoEventArgs(_ClickedGuid));
            }
        }
        #endregion
    }
}
