/*
 * Hosts the common toolbar, status strip, header panel, navigation tree and tab region for
 * data-entry forms, and runs a small browse/add/edit state machine over them. Toolbar clicks and
 * F5–F9 go through one click wrapper to OnAdd, OnEdit, OnSave, OnCancel and the other handlers.
 * These raise the matching Form…Event with an LFSEventArgs that the handler may cancel. BeginMode
 * and EndMode move formEditMode around each event, and SetToolState then enables the buttons from
 * that mode and ExistOptRecord, so a derived form does only the data work in its handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLibary.BaseDefine;
using DevExpress.XtraTab;

namespace BaseLibary.BaseForm
{
    public class EditBaseForm : BaseForm
    {
        /// <summary>
        /// Every toolbar event has this shape. A handler sets e.Cancel to stop what the click would
        /// do next. When there are several subscribers they share one e, so the last value set
        /// wins.
        /// </summary>
        public delegate void FormButtonClickEventArgsDelegate(object sender, LFSEventArgs e);

        /// <summary>
        /// Raised through Fire. With no subscriber Cancel stays false, so, for example, 保存 with no
        /// FormSaveEvent handler still returns the form to browsing.
        /// </summary>
        public event FormButtonClickEventArgsDelegate FormAddEvent;
        public event FormButtonClickEventArgsDelegate FormEditEvent;
        public event FormButtonClickEventArgsDelegate FormDelEvent;
        public event FormButtonClickEventArgsDelegate FormSaveEvent;
        public event FormButtonClickEventArgsDelegate FormCancelEvent;
        public event FormButtonClickEventArgsDelegate FormSearchEvent;
        public event FormButtonClickEventArgsDelegate FormExportExcelEvent;
        public event FormButtonClickEventArgsDelegate FormPrintEvent;
        public event FormButtonClickEventArgsDelegate FormConfirmEvent;
        public event FormButtonClickEventArgsDelegate FormTreeVisibleEvent;
        public event FormButtonClickEventArgsDelegate FormHelpEvent;
        public event FormButtonClickEventArgsDelegate FormCloseEvent;

        public ToolStrip TLSP_OptManage;
        public Panel PAN_HeadRegion;
        protected TreeView Trvw_Navigation;
        protected Splitter splitter1;
        protected XtraTabControl XTBC_OptRegion;
        public StatusStrip statusStripMsg;
        public ToolStripStatusLabel toolspST_ExecRecordAndTimeMsg;
        public ToolStripStatusLabel toolspST_ExecRecordSTMsg;
        public ToolStripStatusLabel toolspST_HotKeyMsg;

        private ToolStripItem tsAdd, tsEdit, tsDel, tsSep1, tsSave, tsCancel, tsSep2, tsSearch, tsExport,
            tsPrint, tsConfirm, tsTree, tsHelp, tsCopy, tsSep3, tsClose;
        /// <summary>
        /// Only AddMode and EditMode count as editing. Browse, NoteAdd and every name for 0 leave
        /// the form browsing as far as SetToolState is concerned.
        /// </summary>
        private BaseEnum.FormEditMode formEditMode = BaseEnum.FormEditMode.Browse;
        /// <summary>
        /// 新增 sets it to AddRecord and 编辑 keeps it. The save and cancel paths leave it as it is, so
        /// a form changes it through CurrRecStatusEnum.
        /// </summary>
        private BaseEnum.RecordStatus recStatus = BaseEnum.RecordStatus.NoRecord;
        /// <summary>
        /// Gates 编辑 and 删除, which are enabled only while browsing and while this is true.
        /// </summary>
        private bool existOptRecord;
        private Keys hotKey = Keys.None;
        /// <summary>
        /// When true, Enter moves the focus on instead of reaching the focused control.
        /// </summary>
        private bool keyDownEnter;
        private ContextMenuStrip printMenu;
        /// <summary>
        /// 打印 opens the menu only when this is true and the menu has a shown item.
        /// </summary>
        private bool printMenuShow;

        public EditBaseForm()
        {
            TLSP_OptManage = new ToolStrip();
            TLSP_OptManage.Name = "TLSP_OptManage";
            // With AutoSize off the toolbar stays 28 px high, and docking to the top stretches it
            // across the form.
            TLSP_OptManage.AutoSize = false;
            TLSP_OptManage.Size = new Size(600, 28);
            TLSP_OptManage.Dock = DockStyle.Top;
            // Fixed order: Commonality.ClearFoot and the forms address the items by index.
            tsAdd = AddButton("新增", OnAdd);
            tsEdit = AddButton("编辑", OnEdit);
            tsDel = AddButton("删除", OnDel);
            tsSep1 = Separator("toolStripSeparator1");
            tsSave = AddButton("保存", OnSave);
            tsCancel = AddButton("取消", OnCancel);
            tsSep2 = Separator("toolStripSeparator2");
            // These buttons only raise their event; what they do is left to the form's handler.
            tsSearch = AddButton("查找", delegate { Fire(FormSearchEvent); });
            tsExport = AddButton("导出", delegate { Fire(FormExportExcelEvent); });
            tsPrint = AddButton("打印", OnPrint);
            tsConfirm = AddButton("确认", delegate { Fire(FormConfirmEvent); });
            tsTree = AddButton("目录", OnTree);
            tsHelp = AddButton("帮助", delegate { Fire(FormHelpEvent); });
            tsCopy = AddButton("复制", delegate { });
            tsSep3 = Separator("toolStripSeparator3");
            // 关闭 closes the form unless a FormCloseEvent handler cancels. SetToolState disables it
            // while adding or editing, so the toolbar cannot close a form mid-edit.
            tsClose = AddButton("关闭", delegate { if (!Fire(FormCloseEvent).Cancel) Close(); });
            // Hidden at start to match the DefaultValue(false) on their visibility properties, so
            // the designer stores a value only when it changes.
            tsExport.Visible = tsConfirm.Visible = tsCopy.Visible = false;

            toolspST_ExecRecordAndTimeMsg = new ToolStripStatusLabel();
            toolspST_ExecRecordSTMsg = new ToolStripStatusLabel();
            toolspST_HotKeyMsg = new ToolStripStatusLabel("F5:新增 F6:修改 F7:删除 F8:保存 F9:取消");
            // Spring gives the hotkey hint the width the other two labels leave, and the alignment
            // keeps it at the right edge.
            toolspST_HotKeyMsg.Spring = true;
            toolspST_HotKeyMsg.TextAlign = ContentAlignment.MiddleRight;
            statusStripMsg = new StatusStrip();
            statusStripMsg.Name = "statusStripMsg";
            statusStripMsg.Items.AddRange(new ToolStripItem[] { toolspST_ExecRecordAndTimeMsg, toolspST_ExecRecordSTMsg, toolspST_HotKeyMsg });

            PAN_HeadRegion = new Panel();
            PAN_HeadRegion.Name = "PAN_HeadRegion";
            PAN_HeadRegion.Dock = DockStyle.Top;
            PAN_HeadRegion.Size = new Size(600, 100);
            Trvw_Navigation = new TreeView();
            Trvw_Navigation.Name = "Trvw_Navigation";
            Trvw_Navigation.Dock = DockStyle.Left;
            Trvw_Navigation.Width = 180;
            // Keeps the selected node highlighted when the focus moves into the tab region.
            Trvw_Navigation.HideSelection = false;
            splitter1 = new Splitter();
            splitter1.Name = "splitter1";
            splitter1.Width = 3;
            XTBC_OptRegion = new XtraTabControl();
            XTBC_OptRegion.Name = "XTBC_OptRegion";
            XTBC_OptRegion.Dock = DockStyle.Fill;

            ClientSize = new Size(792, 570);
            // The last added control docks first: toolbar, status strip, header, tree, splitter, tab region.
            Controls.AddRange(new Control[] { XTBC_OptRegion, splitter1, Trvw_Navigation, PAN_HeadRegion, statusStripMsg, TLSP_OptManage });
            // Starts browsing with no record, so every button except 编辑, 删除, 保存 and 取消 is enabled.
            SetToolState();
        }

        /// <summary>
        /// Each button gets a blank 16×16 image and a wrapper that drops any click arriving while
        /// the button is disabled, so no step runs outside its mode.
        /// </summary>
        private ToolStripItem AddButton(string text, EventHandler click)
        {
            ToolStripButton b = new ToolStripButton(text, new Bitmap(16, 16));
            b.Click += delegate(object s, EventArgs e) { if (b.Enabled) click(s, e); };
            TLSP_OptManage.Items.Add(b);
            return b;
        }

        private ToolStripItem Separator(string name)
        {
            ToolStripSeparator s = new ToolStripSeparator();
            s.Name = name;
            TLSP_OptManage.Items.Add(s);
            return s;
        }

        /// <summary>
        /// Returns a new LFSEventArgs even when no handler is attached, so callers can read Cancel
        /// without a null check.
        /// </summary>
        private LFSEventArgs Fire(FormButtonClickEventArgsDelegate handler)
        {
            LFSEventArgs e = new LFSEventArgs();
            if (handler != null) handler(this, e);
            return e;
        }

        private bool Editing
        {
            get { return formEditMode == BaseEnum.FormEditMode.AddMode || formEditMode == BaseEnum.FormEditMode.EditMode; }
        }

        // Visibility stays as the form set it; the mode only enables and disables.
        private void SetToolState()
        {
            bool browse = !Editing;
            tsAdd.Enabled = browse;
            // For example, browsing with ExistOptRecord false leaves 编辑 and 删除 off. In add or edit
            // mode they are off regardless.
            tsEdit.Enabled = tsDel.Enabled = browse && existOptRecord;
            // 保存 and 取消 are the only buttons enabled while adding or editing.
            tsSave.Enabled = tsCancel.Enabled = !browse;
            tsSearch.Enabled = tsExport.Enabled = tsPrint.Enabled = tsConfirm.Enabled = browse;
            tsTree.Enabled = tsHelp.Enabled = tsCopy.Enabled = tsClose.Enabled = browse;
        }

        // The mode is switched before the event so the handler sees it, and put back if the handler cancels.
        private void BeginMode(BaseEnum.FormEditMode mode, BaseEnum.RecordStatus status, FormButtonClickEventArgsDelegate handler)
        {
            BaseEnum.FormEditMode oldMode = formEditMode;
            BaseEnum.RecordStatus oldStatus = recStatus;
            // For example, 新增 from Browse/NoRecord sets AddMode/AddRecord. If the FormAddEvent
            // handler cancels, both go back to Browse/NoRecord.
            formEditMode = mode;
            recStatus = status;
            if (Fire(handler).Cancel)
            {
                formEditMode = oldMode;
                recStatus = oldStatus;
            }
            // Runs whether or not the handler cancelled, so the buttons match the final mode.
            SetToolState();
        }

        // Save and Cancel run while the mode is still adding or editing; browse follows unless cancelled.
        private void EndMode(FormButtonClickEventArgsDelegate handler)
        {
            // A cancelled save or cancel keeps the form editing, with 保存 and 取消 still enabled.
            // recStatus is not changed on either path.
            if (!Fire(handler).Cancel)
                formEditMode = BaseEnum.FormEditMode.Browse;
            SetToolState();
        }

        private void OnAdd(object sender, EventArgs e) { BeginMode(BaseEnum.FormEditMode.AddMode, BaseEnum.RecordStatus.AddRecord, FormAddEvent); }
        /// <summary>
        /// Editing keeps whatever record status the form already had.
        /// </summary>
        private void OnEdit(object sender, EventArgs e) { BeginMode(BaseEnum.FormEditMode.EditMode, recStatus, FormEditEvent); }
        private void OnSave(object sender, EventArgs e) { EndMode(FormSaveEvent); }
        private void OnCancel(object sender, EventArgs e) { EndMode(FormCancelEvent); }

        /// <summary>
        /// Deleting changes no mode. The refresh after the event picks up any ExistOptRecord or
        /// mode change the handler made.
        /// </summary>
        private void OnDel(object sender, EventArgs e)
        {
            Fire(FormDelEvent);
            SetToolState();
        }

        /// <summary>
        /// The menu opens under the 打印 button, placed in toolbar coordinates taken from the
        /// button's bounds.
        /// </summary>
        private void OnPrint(object sender, EventArgs e)
        {
            // A menu whose items are all hidden would show nothing; the button then prints directly.
            if (printMenuShow && printMenu != null && HasShownItem(printMenu))
                printMenu.Show(TLSP_OptManage, new Point(tsPrint.Bounds.Left, tsPrint.Bounds.Bottom));
            else
                Fire(FormPrintEvent);
        }

        /// <summary>
        /// Available reports an item's own visibility even while the menu is closed, when Visible
        /// would read false.
        /// </summary>
        private static bool HasShownItem(ToolStrip menu)
        {
            foreach (ToolStripItem item in menu.Items)
                if (item.Available) return true;
            return false;
        }

        /// <summary>
        /// The tree and splitter toggle together. This happens only when the handler did not cancel
        /// and the tree is still a direct child of this form.
        /// </summary>
        private void OnTree(object sender, EventArgs e)
        {
            if (!Fire(FormTreeVisibleEvent).Cancel && Trvw_Navigation.Parent == this)
                splitter1.Visible = Trvw_Navigation.Visible = !Trvw_Navigation.Visible;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The designers store assorted initial modes; a form always opens browsing.
            formEditMode = BaseEnum.FormEditMode.Browse;
            SetToolState();
            base.OnLoad(e);
        }

        /// <summary>
        /// F5–F9 go through PerformClick, so hotkeys follow the same availability and enabling
        /// rules as the mouse. A hidden or disabled button lets the key fall through to base
        /// handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            ToolStripItem item = null;
            switch (keyData)
            {
                case Keys.F5: item = tsAdd; break;
                case Keys.F6: item = tsEdit; break;
                case Keys.F7: item = tsDel; break;
                case Keys.F8: item = tsSave; break;
                case Keys.F9: item = tsCancel; break;
                case Keys.Enter:
                    // With IsSysManageKeyDownEnter on, Enter moves to the next tab stop, going
                    // into nested containers and wrapping after the last one, and the key is
                    // consumed.
                    if (keyDownEnter && ActiveControl != null)
                    {
                        SelectNextControl(ActiveControl, true, true, true, true);
                        return true;
                    }
                    break;
            }
            if (item != null && item.Available && item.Enabled)
            {
                item.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The designer writes no value when the mode equals this default, and OnLoad resets the
        /// mode to Browse anyway.
        /// </summary>
        [DefaultValue(BaseEnum.FormEditMode.Browse)]
        public BaseEnum.FormEditMode CurrFormEditMode
        {
            get { return formEditMode; }
            // Setting the mode directly refreshes the buttons but raises no event.
            set { formEditMode = value; SetToolState(); }
        }

        [DefaultValue(BaseEnum.RecordStatus.NoRecord)]
        public BaseEnum.RecordStatus CurrRecStatusEnum
        {
            get { return recStatus; }
            // Unlike the mode, the record status has no effect on the buttons.
            set { recStatus = value; }
        }

        [DefaultValue(false)]
        public bool ExistOptRecord
        {
            get { return existOptRecord; }
            // Refreshes the buttons at once; for example, setting true while browsing enables 编辑
            // and 删除.
            set { existOptRecord = value; SetToolState(); }
        }

        public Keys DevControlEditBaseFormHotKey { get { return hotKey; } set { hotKey = value; } }
        public bool IsSysManageKeyDownEnter { get { return keyDownEnter; } set { keyDownEnter = value; } }
        public ContextMenuStrip FormPrintContextMenuStrip { get { return printMenu; } set { printMenu = value; } }
        public bool FormPrintContextMenuStripShow { get { return printMenuShow; } set { printMenuShow = value; } }

        /// <summary>
        /// The getters read Available, so they report the visibility that was set even before the
        /// form is shown. The setters change visibility only, never enabling.
        /// </summary>
        public bool ToolAddVisible { get { return tsAdd.Available; } set { tsAdd.Visible = value; } }
        public bool ToolEditVisible { get { return tsEdit.Available; } set { tsEdit.Visible = value; } }
        public bool ToolDelVisible { get { return tsDel.Available; } set { tsDel.Visible = value; } }
        public bool ToolSaveVisible { get { return tsSave.Available; } set { tsSave.Visible = value; } }
        public bool ToolCancelVisible { get { return tsCancel.Available; } set { tsCancel.Visible = value; } }
        public bool ToolSearchVisible { get { return tsSearch.Available; } set { tsSearch.Visible = value; } }
        [DefaultValue(false)]
        public bool ToolExportExcelVisible { get { return tsExport.Available; } set { tsExport.Visible = value; } }
        public bool ToolPrintVisible { get { return tsPrint.Available; } set { tsPrint.Visible = value; } }
        [DefaultValue(false)]
        public bool ToolConfirmVisible { get { return tsConfirm.Available; } set { tsConfirm.Visible = value; } }
        public bool ToolTreeVisible { get { return tsTree.Available; } set { tsTree.Visible = value; } }
        public bool ToolHelpVisible { get { return tsHelp.Available; } set { tsHelp.Visible = value; } }
        [DefaultValue(false)]
        public bool ToolCopyVisible { get { return tsCopy.Available; } set { tsCopy.Visible = value; } }
        public bool ToolSeparatorOneVisible { get { return tsSep1.Available; } set { tsSep1.Visible = value; } }
        public bool ToolSeparatorTwoVisible { get { return tsSep2.Available; } set { tsSep2.Visible = value; } }
        public bool ToolSeparatorThreeVisible { get { return tsSep3.Available; } set { tsSep3.Visible = value; } }

        /// <summary>
        /// Renames the button only; the event it raises stays the same.
        /// </summary>
        public string ToolConfirmDataText { get { return tsConfirm.Text; } set { tsConfirm.Text = value; } }
        public string ToolPrintDataText { get { return tsPrint.Text; } set { tsPrint.Text = value; } }
        public string ToolSearchDataText { get { return tsSearch.Text; } set { tsSearch.Text = value; } }

        /// <summary>
        /// The status labels follow the same pattern as the toolbar properties: read through
        /// Available, written through Visible.
        /// </summary>
        public bool StatusToolExecRecordAndTimeMsg_Visible { get { return toolspST_ExecRecordAndTimeMsg.Available; } set { toolspST_ExecRecordAndTimeMsg.Visible = value; } }
        public bool StatusToolExecRecordSTMsg_Visible { get { return toolspST_ExecRecordSTMsg.Available; } set { toolspST_ExecRecordSTMsg.Visible = value; } }
        public bool StatusToolHotKeyMsg_Visible { get { return toolspST_HotKeyMsg.Available; } set { toolspST_HotKeyMsg.Visible = value; } }
        public string StatusToolHotKeyMsg_Text { get { return toolspST_HotKeyMsg.Text; } set { toolspST_HotKeyMsg.Text = value; } }
        public string StatusToolRecCountAndExecTimeMsg_Text { get { return toolspST_ExecRecordAndTimeMsg.Text; } set { toolspST_ExecRecordAndTimeMsg.Text = value; } }
        public string StatusToolRecordStatusMsg_Text { get { return toolspST_ExecRecordSTMsg.Text; } set { toolspST_ExecRecordSTMsg.Text = value; } }
    }
}
