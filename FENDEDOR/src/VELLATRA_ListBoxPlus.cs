/*
 * Combines a search box, a list box, a configurable button strip and a paging strip into one list
 * control. The full list is kept in L_allList. Each change to the search text filters it by a
 * case-insensitive substring test and records in L_NowInAll_IndexList where each match sits in the
 * full list. The matches then either fill the list box directly or, when the paging strip is
 * shown, go to L_Page_NowList so that pLoadPage loads one page slice. L_SelectIndexInAll walks
 * that chain back from list box row, through page offset and index map, to the full-list position,
 * which the edit and remove helpers rely on. Clicks, key presses, selection changes and count
 * changes from the inner controls are re-raised through the public events declared here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FENDEDOR
{
    public partial class VELLATRA_ListBoxPlus : UserControl
    {
        /// <summary>
        /// The delegates below share the shapes of EventHandler and KeyEventHandler, so subscribers
        /// receive the inner control or button as sender.
        /// </summary>
        public delegate void BtnClickEventHandle(Object sender, EventArgs e);          //自定义处理按钮单击事件的方法
        public delegate void LBoxSelectChangedEventHandle(Object sender, EventArgs e); //自定义处理列表项改变事件的方法
        public delegate void TBoxTextChangedEventHandle(Object sender, EventArgs e);   //自定义处理搜索框文本改变事件的方法
        /// <summary>
        /// ItemEventArgs is built from the value assigned to L_ItemNum, so handlers receive that
        /// count rather than reading the list box.
        /// </summary>
        public delegate void LBoxItemNumChangedEventHandle(object sender, ItemEventArgs e);//自定义数量改变事件
        public delegate void LBoxClickEventHandle(Object sender, EventArgs e);
        public delegate void LBoxKeyDownEventHandle(Object sender, KeyEventArgs e);
        public delegate void PageSettingEndEventHandle(Object sender, EventArgs e);

        /// <summary>
        /// Raised through the L_ItemNum setter: by the L_AllList setter with the full count, and by
        /// the non-paged branch of L_pLoadFilter with the filtered count.
        /// </summary>
        public event LBoxItemNumChangedEventHandle LBoxItemNumChanged;   //自定义事件列表项数量发生变化
        public event LBoxClickEventHandle LBoxClick;                     //自定义事件列表项单击
        public event LBoxKeyDownEventHandle LBoxKeyDown;                 //自定义事件列表项按下键盘
        public event PageSettingEndEventHandle PageSettingEnd;         //分页设置按钮单击
        /// <summary>
        /// Maps each position in the current filtered sequence to its index in L_allList, e.g. [0,
        /// 2] when only items 0 and 2 match; the L_AllList setter resets it to 0..n-1 and
        /// L_pLoadFilter rebuilds it from the matches.
        /// </summary>
        List<int> L_NowInAll_IndexList = new List<int>();

        //自定义事件列表项数量发生变化
        protected virtual void OnLBoxItemNuumChanged(ItemEventArgs e)
        {
            //如果有对象注册
            if (LBoxItemNumChanged != null)
                //调用所有注册对象的方法
                LBoxItemNumChanged(this, e);
        }

        /// <summary>
        /// 空白用户控件
        /// </summary>
        public VELLATRA_ListBoxPlus()
        {
            // Leaves L_allList empty and adds no default buttons; callers fill the list through
            // L_AllList.
            InitializeComponent();
        }

        /// <summary>
        /// 用LIST列表可以生成单选列表控件
        /// </summary>
        public VELLATRA_ListBoxPlus(List<string> l_AllList)
        {
            // Must run before the assignments below, because the L_AllList setter writes into
            // lBox_List and reads the paging strip.
            InitializeComponent();
            this.L_AllList = l_AllList;
            // Setting the empty filter on a search box that is still empty fires no TextChanged,
            // so the explicit L_pLoadFilter inside the setter is what builds the filtered view and
            // index map here.
            this.L_FilterString = "";
        }

        List<string> L_allList = new List<string>();                         //全部列表
        /// <summary>
        /// 全部列表
        /// </summary>
        public List<string> L_AllList
        {
            set
            {
                // Stores the caller's list object itself, so later changes the caller makes to
                // that list are seen here without a refresh.
                L_allList = value;
                // Identity mapping, which is valid while no filter is applied; to honour the
                // search text afterwards, callers run L_pLoadFilter, as L_pAddItem does.
                L_NowInAll_IndexList.Clear();
                for (int i = 0; i < value.Count; i++)
                {
                    L_NowInAll_IndexList.Add(i);
                }

                // In paging mode the list box is filled by the L_Page_NowIndex setter, which calls
                // pLoadPage for page 1.
                if (L_Page_Visiable)
                {
                    // Shares the same list object with L_allList until the next L_pLoadFilter
                    // swaps in a filtered copy.
                    L_Page_NowList = value;
                    pSetPageMsg();
                    L_Page_NowIndex = 1;
                }
                else
                {
                    lBox_List.Items.Clear();
                    lBox_List.BeginUpdate();
                    for (int i = 0; i < value.Count; i++)
                    {
                        lBox_List.Items.Add(value[i]);
                    }
                    lBox_List.EndUpdate();
                }
                // Only raises LBoxItemNumChanged with the full count; the L_ItemNum getter still
                // reports what the list box holds, which in paging mode is one page.
                this.L_ItemNum = value.Count;

            }
            get
            {
                return L_allList;
            }
        }

        /// <summary>
        /// 当前列表
        /// </summary>
        public List<string> L_NowList
        {
            // Builds a fresh snapshot of the rows currently shown, so in paging mode it holds only
            // the current page, and edits to it do not reach the control.
            get
            {
                List<string> r_List = new List<string>();
                for (int i = 0; i < lBox_List.Items.Count; i++)
                {
                    r_List.Add(lBox_List.Items[i].ToString());
                }
                return r_List;
            }
        }

        /// <summary>
        /// 过滤条件 会触发列表项及事件
        /// </summary>
        public string L_FilterString
        {
            set
            {
                // Assigning a changed text fires TextChanged, which already reloads the filter;
                // the explicit call below covers an unchanged text, which fires nothing.
                tBox_List.Text = value;
                L_pLoadFilter();
            }
            get
            {
                return tBox_List.Text;
            }
        }

        /// <summary>
        /// 当前列表框索引 会触发列表项改变事件
        /// </summary>
        public int L_NowSelectIndex
        {
            set
            {
                // The index is relative to the rows shown, that is the current page, and setting
                // it raises SelectedIndexChanged and so LBoxSelectChanged.
                lBox_List.SelectedIndex = value;
            }
            get
            {
                return lBox_List.SelectedIndex;
            }
        }

        /// <summary>
        /// 全部列表的选项索引，null为-1
        /// </summary>
        public int L_SelectIndexInAll
        {
            get
            {
                // -1 means nothing is selected; otherwise the row is turned into a filtered
                // position and looked up in the index map.
                if (L_NowSelectIndex > -1)
                {
                    // With paging, the rows of earlier pages are added first: page 3, size 100,
                    // row 5 gives filtered position 205, and L_NowInAll_IndexList[205] is the
                    // full-list index.
                    if (L_Page_Visiable)
                        return L_NowInAll_IndexList[(L_Page_NowIndex - 1) * L_Page_Size + L_NowSelectIndex];
                    else
                        return L_NowInAll_IndexList[L_NowSelectIndex];
                }
                else
                    return -1;

            }
        }

        /// <summary>
        /// 当前列表框文本 会触发列表项改变事件
        /// </summary>
        public string L_NowSelectItem
        {
            set
            {
                // Does nothing when no row is selected.
                if (L_NowSelectIndex > -1)
                {
                    lBox_List.Items[L_NowSelectIndex] = value;
                    // Writes through the full-list index so the new text survives the next filter
                    // or page reload.
                    L_AllList[L_SelectIndexInAll] = value;
                }
            }
            get
            {
                // Returns an empty string rather than null when nothing is selected.
                string str = "";
                if (L_NowSelectIndex > -1)
                {
                    str = lBox_List.SelectedItem.ToString();
                }
                return str;
            }
        }

        /// <summary>
        /// 增加列表项并更新并触发搜索 会触发列表项及事件
        /// </summary>
        /// <param name="str">增加项</param>
        public void L_pAddItem(string str)
        {
            // This is the stored list object, so Add changes it in place; assigning it back runs
            // the setter, which rebuilds the index map, resets paging to page 1 and raises the
            // count event.
            List<string> temp = this.L_AllList;
            temp.Add(str);
            this.L_AllList = temp;
            // Reapplies the current search text; false keeps the page index, which the setter has
            // just set to 1.
            this.L_pLoadFilter(false);
        }

        /// <summary>
        /// 删除列表当前项并更新并触发搜索 会触发列表项及事件
        /// </summary>
        public void L_pRemoveSelect()
        {
            // Read before any change, so both uses here give the same full-list index; with
            // nothing selected nothing is removed.
            if (this.L_SelectIndexInAll > -1)
            {
                List<string> listTemp = this.L_AllList;
                listTemp.RemoveAt(this.L_SelectIndexInAll);
                this.L_AllList = listTemp;
                this.L_pLoadFilter(false);
            }
        }

        /// <summary>
        /// 立即刷新搜索
        /// </summary>
        public void L_pLoadFilter(bool bResetPageNowIndex = true)
        {
            // Matching is a current-culture uppercase substring test, so an empty search text
            // matches every item. Example: items Apple, grape and Kiwi with text "ap" keep Apple
            // and grape and set the map to [0, 1].
            List<string> filterList = new List<string>();
            L_NowInAll_IndexList.Clear();
            for (int i = 0; i < L_AllList.Count; i++)
            {
                if (L_AllList[i].ToUpper().Contains(tBox_List.Text.ToUpper()))
                {
                    filterList.Add(L_AllList[i]);
                    L_NowInAll_IndexList.Add(i);
                }
            }

            // Cleared in both branches; in paging mode pLoadPage refills it.
            lBox_List.Items.Clear();

            if(this.L_Page_Visiable)
            {
                // Remembered so the page that was shown before the filter changed can be reloaded
                // below.
                int lastPage = this.L_Page_NowIndex;
                this.L_Page_NowList = filterList;
                pSetPageMsg();
                // true, the default and the value used by typing in the search box, jumps to page
                // 1; false keeps the page unless it now lies past the last page, in which case it
                // moves to the new last page. Each branch assigns L_Page_NowIndex, and that
                // assignment is what reloads the rows.
                if (bResetPageNowIndex)
                {
                    this.L_Page_NowIndex = 1;
                }
                else
                {
                    if (this.L_Page_NowIndex > this.L_Page_Count)
                        this.L_Page_NowIndex = this.L_Page_Count;
                    else
                        this.L_Page_NowIndex = lastPage;
                }
            }
            else
            {
                this.lBox_List.Items.AddRange(filterList.ToArray());
                // Only this branch raises the count event; the paged branch does not.
                this.L_ItemNum = filterList.Count;
            }
        }

        /// <summary>
        /// 无 is 0, so no buttons exist until L_UseDefaultMode is set.
        /// </summary>
        ListBoxDefaultButton L_iDefaultMode = ListBoxDefaultButton.无;
        /// <summary>
        /// 使用默认的按钮模式
        /// </summary>
        public ListBoxDefaultButton L_UseDefaultMode
        {
            set
            {
                L_iDefaultMode = value;
                // Cleared first, so setting the mode again replaces the buttons instead of adding
                // a second set.
                tStrip_List.Items.Clear();
                pSetDefault(L_iDefaultMode);
            }
            get
            {
                return L_iDefaultMode;
            }
        }
        /// <summary>
        /// 搜索框边框样式
        /// </summary>
        public BorderStyle L_FilterStyle
        {
            set
            {
                tBox_List.BorderStyle = value;
            }
            get
            {
                return tBox_List.BorderStyle;
            }
        }
        /// <summary>
        /// 列表框边框样式
        /// </summary>
        public BorderStyle L_ListBoxStyle
        {
            set
            {
                lBox_List.BorderStyle = value;
            }
            get
            {
                return lBox_List.BorderStyle;
            }
        }
        /// <summary>
        /// 是否可见搜索框
        /// </summary>
        public bool L_VisibleFilter
        {
            set
            {
                tBox_List.Visible = value;
            }
            get
            {
                return tBox_List.Visible;
            }
        }
        /// <summary>
        /// 整体的背景色
        /// </summary>
        public Color L_BC_All
        {
            // Applies one color to the control and to the button strip, list box, search box and
            // paging strip; the getter reads only the control's own color.
            set
            {
                this.BackColor = value;
                tStrip_List.BackColor = this.BackColor;
                lBox_List.BackColor = this.BackColor;
                tBox_List.BackColor = this.BackColor;
                this.toolStrip1.BackColor = this.BackColor;
            }
            get
            {
                return this.BackColor;
            }
        }

        /// <summary>
        /// 整体的前景色
        /// </summary>
        public Color L_FC_All
        {
            // Same fan-out as L_BC_All, for the text color.
            set
            {
                this.ForeColor = value;
                tStrip_List.ForeColor = this.ForeColor;
                lBox_List.ForeColor = this.ForeColor;
                tBox_List.ForeColor = this.ForeColor;
                this.toolStrip1.ForeColor = this.ForeColor;
            }
            get
            {
                return this.ForeColor;
            }
        }

        /// <summary>
        /// 整体的字体
        /// </summary>
        public Font L_FF_All
        {
            // Same fan-out as L_BC_All, for the font.
            set
            {
                this.Font = value;
                tStrip_List.Font = this.Font;
                lBox_List.Font = this.Font;
                tBox_List.Font = this.Font;
                this.toolStrip1.Font = this.Font;
            }
            get
            {
                return this.Font;
            }
        }

        /// <summary>
        /// 默认按钮生成的函数
        /// </summary>
        /// <param name="iMode"></param>
        private void pSetDefault(ListBoxDefaultButton iMode)
        {
            
            //刷新Refresh
            ToolStripButton ts_Refresh = new ToolStripButton();
            // All buttons are built on each call, but only those whose bit is set in iMode are
            // added. They share Btn_Click, so BtnClick handlers tell them apart by sender, e.g.
            // its Name such as tBtn_Delete.
            ts_Refresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ts_Refresh.Image = global::FENDEDOR.Res_VELLATRA.刷新;
            ts_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            ts_Refresh.Name = "tBtn_Refresh";
            ts_Refresh.Size = new System.Drawing.Size(23, 20);
            ts_Refresh.Text = "刷新";
            ts_Refresh.Click += new EventHandler(Btn_Click);
            //分割线
            ToolStripSeparator separator_Refresh = new ToolStripSeparator();
            separator_Refresh.Name = "toolStripSeparator1";
            separator_Refresh.Size = new System.Drawing.Size(6, 23);
            //上移Up
            ToolStripButton ts_Up = new ToolStripButton();
            ts_Up.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ts_Up.Image = global::FENDEDOR.Res_VELLATRA.箭头_上;
            ts_Up.ImageTransparentColor = System.Drawing.Color.Magenta;
            ts_Up.Name = "tBtn_Up";
            ts_Up.Size = new System.Drawing.Size(23, 20);
            ts_Up.Text = "上移";
            ts_Up.Click += new EventHandler(Btn_Click);
            //下移Down
            ToolStripButton ts_Down = new ToolStripButton();
            ts_Down.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ts_Down.Image = global::FENDEDOR.Res_VELLATRA.箭头_下;
            ts_Down.ImageTransparentColor = System.Drawing.Color.Magenta;
            ts_Down.Name = "tBtn_Down";
            ts_Down.Size = new System.Drawing.Size(23, 20);
            ts_Down.Text = "下移";
            ts_Down.Click += new EventHandler(Btn_Click);
            //分割线
            ToolStripSeparator separator_UP = new ToolStripSeparator();
            separator_UP.Name = "toolStripSeparator2";
            separator_UP.Size = new System.Drawing.Size(6, 23);
            //删除Delete
            ToolStripButton ts_Delete = new ToolStripButton();
            ts_Delete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ts_Delete.Image = global::FENDEDOR.Res_VELLATRA.减号;
            ts_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            ts_Delete.Name = "tBtn_Delete";
            ts_Delete.Size = new System.Drawing.Size(23, 20);
            ts_Delete.Text = "删除";
            ts_Delete.Click += new EventHandler(Btn_Click);
            //分割线
            ToolStripSeparator separator_Delete = new ToolStripSeparator();
            separator_Delete.Name = "toolStripSeparator5";
            separator_Delete.Size = new System.Drawing.Size(6, 23);
            //增加Add
            ToolStripButton ts_Add = new ToolStripButton();
            ts_Add.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ts_Add.Image = global::FENDEDOR.Res_VELLATRA.加号;
            ts_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            ts_Add.Name = "tBtn_Add";
            ts_Add.Size = new System.Drawing.Size(23, 20);
            ts_Add.Text = "增加";
            ts_Add.Click += new EventHandler(Btn_Click);
            //分割线
            ToolStripSeparator separator_Add = new ToolStripSeparator();
            separator_Add.Name = "toolStripSeparator4";
            separator_Add.Size = new System.Drawing.Size(6, 23);
            //修改Edit
            ToolStripButton ts_Edit = new ToolStripButton();
            ts_Edit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ts_Edit.Image = global::FENDEDOR.Res_VELLATRA.重命名;
            ts_Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            ts_Edit.Name = "tBtn_Edit";
            ts_Edit.Size = new System.Drawing.Size(23, 20);
            ts_Edit.Text = "修改";
            ts_Edit.Click += new EventHandler(Btn_Click);
            //分割线
            ToolStripSeparator separator_Edit = new ToolStripSeparator();
            separator_Edit.Name = "toolStripSeparator3";
            separator_Edit.Size = new System.Drawing.Size(6, 23);
            //确认OK
            ToolStripButton ts_OK = new ToolStripButton();
            ts_OK.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ts_OK.Image = global::FENDEDOR.Res_VELLATRA.对号;
            ts_OK.ImageTransparentColor = System.Drawing.Color.Magenta;
            ts_OK.Name = "tBtn_OK";
            ts_OK.Size = new System.Drawing.Size(23, 20);
            ts_OK.Text = "确定";
            ts_OK.Click += new EventHandler(Btn_Click);


            // Each test keeps a button when its bit is present: for Refresh_Add_Delete (1 | 65536
            // | 4096 = 69633), 69633 & 4096 is 4096, so delete is added, while 69633 & 16 is 0, so
            // up is skipped. Buttons appear in the order of these checks, not in enum value order.
            if((Convert.ToInt32(iMode) & Convert.ToInt32(ListBoxDefaultButton.刷新)) == Convert.ToInt32(ListBoxDefaultButton.刷新))
            {
                tStrip_List.Items.Add(ts_Refresh);
            }

            if ((Convert.ToInt32(iMode) & Convert.ToInt32(ListBoxDefaultButton.上移)) == Convert.ToInt32(ListBoxDefaultButton.上移))
            {
                tStrip_List.Items.Add(ts_Up);
            }

            if ((Convert.ToInt32(iMode) & Convert.ToInt32(ListBoxDefaultButton.下移)) == Convert.ToInt32(ListBoxDefaultButton.下移))
            {
                tStrip_List.Items.Add(ts_Down);
            }

            if ((Convert.ToInt32(iMode) & Convert.ToInt32(ListBoxDefaultButton.删除)) == Convert.ToInt32(ListBoxDefaultButton.删除))
            {
                tStrip_List.Items.Add(ts_Delete);
            }

            if ((Convert.ToInt32(iMode) & Convert.ToInt32(ListBoxDefaultButton.增加)) == Convert.ToInt32(ListBoxDefaultButton.增加))
            {
                tStrip_List.Items.Add(ts_Add);
            }

            if ((Convert.ToInt32(iMode) & Convert.ToInt32(ListBoxDefaultButton.修改)) == Convert.ToInt32(ListBoxDefaultButton.修改))
            {
                tStrip_List.Items.Add(ts_Edit);
            }

            if ((Convert.ToInt32(iMode) & Convert.ToInt32(ListBoxDefaultButton.确认)) == Convert.ToInt32(ListBoxDefaultButton.确认))
            {
                tStrip_List.Items.Add(ts_OK);
            }
        }
        
          

        /// <summary>
        /// 列表项数量属性
        /// </summary>
        public int L_ItemNum
        {
            // Reports what the list box holds, while the setter only raises LBoxItemNumChanged
            // with the given value and stores nothing, so reading after a set can return a
            // different number.
            get
            {
                return this.lBox_List.Items.Count;
            }
            set
            {
                //当属性发生改变的时候
                ItemEventArgs e = new ItemEventArgs(value);
                //触发事件
                OnLBoxItemNuumChanged(e);
            }
            
        }
        #region 可开关的控件
        /// <summary>
        /// 设置和获取按钮的Enabled
        /// </summary>
        public Dictionary<int, bool> L_AllToolButtonEnabled
        {
            get
            {
                Dictionary<int, bool> MyDic = new Dictionary<int, bool>();
                // Keys are positions in tStrip_List.Items, and only items whose runtime type is
                // exactly ToolStripButton are included, so a caller can read the map, change
                // values and assign it back.
                for (int i = 0; i < tStrip_List.Items.Count; i++)
                {
                    if(tStrip_List.Items[i].GetType().Name == "ToolStripButton")
                    {
                        MyDic.Add(i, tStrip_List.Items[i].Enabled);
                    }
                }
                return MyDic;

            }
            set
            {
                foreach (var item in value)
                {
                    // Keys are used directly as item positions, so a key outside the strip's item
                    // range makes the indexer throw.
                    tStrip_List.Items[item.Key].Enabled = item.Value;
                }
            }
        }
        #endregion
        #region 按钮等的可被获得位置和大小
        /// <summary>
        /// 按钮栏位置
        /// </summary>
        public Point L_Location_ToolStrip
        {
            // The location and size getters below only read the inner controls' current layout,
            // which their docking sets; they change nothing.
            get
            {
                return this.tStrip_List.Location;
            }
        }
        /// <summary>
        /// 搜索框位置
        /// </summary>
        public Point L_Location_TextBox
        {
            get
            {
                return this.tBox_List.Location;
            }
        }

        /// <summary>
        /// 列表框位置
        /// </summary>
        public Point L_Location_ListBox
        {
            get
            {
                return this.lBox_List.Location;
            }
        }

        /// <summary>
        /// 分页栏位置
        /// </summary>
        public Point L_Location_Page
        {
            get
            {
                return this.toolStrip1.Location;
            }
        }

        /// <summary>
        /// 按钮栏大小
        /// </summary>
        public Size L_Size_ToolStrip
        {
            get
            {
                return this.tStrip_List.Size;
            }
        }
        /// <summary>
        /// 搜索框大小
        /// </summary>
        public Size L_Size_TextBox
        {
            get
            {
                return this.tBox_List.Size;
            }
        }

        /// <summary>
        /// 列表框大小
        /// </summary>
        public Size L_Size_ListBox
        {
            get
            {
                return this.lBox_List.Size;
            }
        }

        /// <summary>
        /// 分页栏大小
        /// </summary>
        public Size L_Size_Page
        {
            get
            {
                return this.toolStrip1.Size;
            }
        }
        #endregion
        #region 列表翻页管理

        /// <summary>
        /// 是否可见分页栏
        /// </summary>
        bool? l_Page_Visiable = null;
        public bool L_Page_Visiable
        {
            get
            {
                // Returns the value last assigned. Until one is assigned it reads Control.Visible,
                // which is false while this control or any parent is not shown.
                return l_Page_Visiable ?? this.toolStrip1.Visible;
            }
            // Stored as well as applied, so the paging checks in L_AllList, L_pLoadFilter and
            // L_SelectIndexInAll follow the assigned value even while the control is not on
            // screen.
            set
            {
                this.l_Page_Visiable = value;
                this.toolStrip1.Visible = value;
            }
        }

        int l_Page_Size = 100;
        /// <summary>
        /// 每页项数
        /// </summary>
        public int L_Page_Size
        {
            get
            {
                return l_Page_Size;
            }
            // Recomputes the page count for the current L_Page_NowList and reloads from page 1;
            // the filter is not rerun.
            set
            {
                this.l_Page_Size = value;
                this.pSetPageMsg();
                this.L_Page_NowIndex = 1;
            }
        }

        /// <summary>
        /// 分页总页数
        /// </summary>
        public int L_Page_Count
        {
            // Written by pSetPageMsg; the Next, ToEnd and page-entry handlers clamp against it.
            get;
            set;
        }

        int l_Page_NowIndex = 1;
        /// <summary>
        /// 当前索引 从1开始
        /// </summary>
        public int L_Page_NowIndex
        {
            get
            {
                return l_Page_NowIndex;
            }
            // No range check here; callers clamp to 1..L_Page_Count before assigning. The text box
            // is written and the rows reloaded on every set, even when the value is unchanged.
            set
            {
                this.l_Page_NowIndex = value;
                this.tTbox_NowPage.Text = value.ToString();
                this.pLoadPage();
            }
        }

        /// <summary>
        /// 分页所用的当前列表
        /// </summary>
        public List<string> L_Page_NowList { get; set; } = new List<string>();

        private void pLoadPage()
        {
            int startNum = (this.L_Page_NowIndex - 1) * this.L_Page_Size;
            // End is capped at the list length: page 3 with size 100 and 250 entries loads entries
            // 200 to 249. A page past the end leaves the list box empty because the loop does not
            // run.
            int endNum = (startNum + L_Page_Size >= L_Page_NowList.Count) ? L_Page_NowList.Count : (startNum + L_Page_Size);

            this.lBox_List.Items.Clear();
            this.lBox_List.BeginUpdate();
            for (int i = startNum; i < endNum; i++)
            {
                lBox_List.Items.Add(this.L_Page_NowList[i]);
            }
            this.lBox_List.EndUpdate();
        }

        private void pSetPageMsg()
        {
            //设置总页数
            this.L_Page_Count = this.L_Page_NowList.Count / this.L_Page_Size;
            // Ceiling division: 250 entries at 100 per page give 2, plus 1 for the remainder of
            // 50, so 3 pages.
            int remainder = this.L_Page_NowList.Count % this.L_Page_Size;
            if (remainder != 0)
                this.L_Page_Count += 1;

            // An empty list still counts as one page, so the page index can stay at 1 and the
            // label reads "/1".
            this.L_Page_Count = this.L_Page_Count == 0 ? 1 : this.L_Page_Count;

            this.tLbl_AllPages.Text = "/" + L_Page_Count.ToString();
        }

        #endregion
        #region 触发事件
        /// <summary>
        /// 用户触发按钮事件，触发后得到sender
        /// </summary>
        public event BtnClickEventHandle BtnClick;
        private void Btn_Click(Object sender, EventArgs e)
        {
            // Forwards the clicked ToolStripButton as sender, with new, empty EventArgs.
            if (BtnClick != null)
                this.BtnClick(sender, new EventArgs());
        }
        /// <summary>
        /// 用户列表项改变事件，触发后可获得NowSelectIndex 或 NowSelectItem
        /// </summary>
        public event LBoxSelectChangedEventHandle LBoxSelectChanged;
        private void LBox_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender here is the inner list box, not this control.
            if (LBoxSelectChanged != null)
                this.LBoxSelectChanged(sender, new EventArgs());
        }
        #endregion

        private void VELLATRA_ListBoxPlus_Load(object sender, EventArgs e)
        {
            //没有默认按钮时隐藏按钮栏
            if(this.tStrip_List.Items.Count == 0)
            {
                // Nothing else in this class makes the strip visible again, so buttons added by
                // L_UseDefaultMode after Load stay hidden if the strip was empty here.
                this.tStrip_List.Visible = false;
            }
        }

        /// <summary>
        /// 用户搜索文本事件，触发后可获得NowSelectIndex 或 NowSelectItem
        /// </summary>
        public event TBoxTextChangedEventHandle TBoxTextChanged;
        private void tBox_List_TextChanged(object sender, EventArgs e)
        {
            // The list is refiltered, and paging reset to page 1, before TBoxTextChanged is
            // raised, so handlers already see the new rows.
            this.L_pLoadFilter();
            if (TBoxTextChanged != null)
                this.TBoxTextChanged(sender, new EventArgs());
        }
        #region 鼠标显示具体内容
        private void lBox_List_MouseMove(object sender, MouseEventArgs e)
        {
            // IndexFromPoint gives -1 when the pointer is not over an item.
            int index = lBox_List.IndexFromPoint(e.Location);
            if (index != -1 && index < lBox_List.Items.Count)
            {
                // Reassigning only on a text change keeps the tooltip from being reset on every
                // mouse move within the same item.
                if (toolTip1.GetToolTip(lBox_List) != lBox_List.Items[index].ToString())
                {
                    toolTip1.SetToolTip(lBox_List, lBox_List.Items[index].ToString());
                }
            }
        }
        #endregion
        #region 键盘事件暴露

        private void lBox_List_KeyDown(object sender, KeyEventArgs e)
        {
            // The same KeyEventArgs object is passed on, so changes a handler makes to it are seen
            // by the list box's own key processing.
            if (LBoxKeyDown != null)
                this.LBoxKeyDown(sender, e);
        }
        #endregion
        private void lBox_List_Click(object sender, EventArgs e)
        {
            if (LBoxClick != null)
                this.LBoxClick(sender, e);
        }
        private void tBtn_ToStart_Click(object sender, EventArgs e)
        {
            // Pages count from 1.
            this.L_Page_NowIndex = 1;
        }

        private void tBtn_Pre_Click(object sender, EventArgs e)
        {
            // Stops at page 1.
            if (this.L_Page_NowIndex > 1)
            {
                this.L_Page_NowIndex = this.L_Page_NowIndex - 1;
            }
        }

        private void tBtn_Next_Click(object sender, EventArgs e)
        {
            // Stops at L_Page_Count.
            if (this.L_Page_NowIndex < L_Page_Count)
            {
                this.L_Page_NowIndex = this.L_Page_NowIndex + 1;
            }
        }

        private void tBtn_ToEnd_Click(object sender, EventArgs e)
        {
            // For an empty list this is page 1, since pSetPageMsg keeps the count at least 1.
            this.L_Page_NowIndex = this.L_Page_Count;
        }

        //分页设置
        private void tBtn_Setting_Click(object sender, EventArgs e)
        {
            // Only raises PageSettingEnd; a handler changes the page size through L_Page_Size.
            if (this.PageSettingEnd != null)
                this.PageSettingEnd(sender, new EventArgs());
        }

        /// <summary>
        /// Blocks letters and symbols but lets control keys such as Backspace and Enter through.
        /// </summary>
        private void tTbox_NowPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入控制键和数字
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;

            // Enter arrives as '\r', and the typed page is applied only then.
            if (e.KeyChar == '\r')
            {
                if (string.IsNullOrEmpty(this.tTbox_NowPage.Text))
                {
                    this.tTbox_NowPage.Text = "1";
                }
                // The text can still hold non-digits, e.g. pasted text, since KeyPress filters
                // only typed characters; any such character resets it to "1".
                foreach (var ch in this.tTbox_NowPage.Text)
                {
                    if (!Char.IsDigit(ch))
                    {
                        this.tTbox_NowPage.Text = "1";
                        break;
                    }
                }
                int iPage = Convert.ToInt32(this.tTbox_NowPage.Text);
                iPage = iPage < 1 ? 1 : iPage;
                // Clamped to 1..L_Page_Count: typing 7 with 3 pages loads page 3, and typing 0
                // loads page 1.
                this.L_Page_NowIndex = iPage > this.L_Page_Count ? this.L_Page_Count : iPage;
            }
        }
    }
    /// <summary>
    /// Each member is a single distinct bit (1, 16, 256 and so on, each 16 times the previous), so
    /// members combine with | and pSetDefault tests each one with &amp;.
    /// </summary>
    public enum ListBoxDefaultButton
    {
        无 = 0,
        刷新 = 1,
        增加 = 65536,
        修改 = 1048576,
        上移 = 16,
        下移 = 256,
        删除 = 4096,
        确认 = 16777216,
        /// <summary>
        /// 刷新 + 增加 + 删除
        /// </summary>
        Refresh_Add_Delete = 刷新 | 增加 | 删除
    }
}
