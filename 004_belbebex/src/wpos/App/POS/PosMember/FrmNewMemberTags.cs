/*
 * A modal dialog that loads member tag groups on a background worker when it opens, then builds a
 * scrollable list with a name row and a grid of toggle buttons for each group. Clicking a button
 * unchecks the other buttons of that group, so the selection dictionary keeps at most one tag id
 * per group id. The dictionary starts from the entries passed to the constructor, and OK only sets
 * the dialog result. Each group also has an add label: it asks PosApi for a label code, collects a
 * name in a child dialog, posts the new label and fetches the groups again. Closing the form
 * cancels the worker and disposes the controls built at runtime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosMember;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosWeb;
using Control = System.Windows.Forms.Control;
using Label = System.Windows.Forms.Label;
using belbebex.core.mvc.extension;
using belbebex.pos.ui.UserControls;
using System.Linq;

namespace belbebex.wpos.App.POS.PosMember {
    public class FrmNewMemberTags : BaseCornerDialog {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewMemberTags));
        private BackgroundWorker _vipTagsFetchingWorker;
        /// <summary>
        /// Current selection, keyed by group id with the chosen tag id as a string value; it holds
        /// at most one tag per group.
        /// </summary>
        public Dictionary<string, string> _selectedVipTags = new Dictionary<string, string>();
        /// <summary>
        /// Replaced with the worker's result each time a fetch completes; PopulateVipTagsPanel
        /// reads it to decide between the empty tip and the tag grid.
        /// </summary>
        private List<MemberTagGroup> _vipTagGroups = new List<MemberTagGroup>();
        private readonly PosMemberBC _posMemberBc;

        protected override CreateParams CreateParams {
            get {
                CreateParams param = base.CreateParams;
                // Adds an extended window style bit to the parameters used whenever the form's
                // window handle is created.
                param.ExStyle |= 0x02000000;
                return param;
            }
        }

        public FrmNewMemberTags(Dictionary<string, string> selectedVipTags) {
            InitializeComponent();
            _posMemberBc = new PosMemberBC();
            // The caller's entries are added into this form's own dictionary instance instead of
            // keeping a reference to the caller's dictionary object.
            _selectedVipTags.Clear();
            _selectedVipTags.AddRange(selectedVipTags);

            // Runtime-only layout that centres the pair on the parent: with a 550 px parent and a
            // 100 px Cancel, Cancel sits at 165 and OK at 285, leaving a 20 px gap.
            if (!DesignMode && Site?.DesignMode != true) {
                btnCancel.Left = btnCancel.Parent.Width / 2 - btnCancel.Width - 10;
                btnOK.Left = btnCancel.Left + btnCancel.Width + 20;
            }
        }

        protected override void OnClosed(EventArgs e) {
            // Requests cancellation before the controls are torn down; the completed handler also
            // checks whether the form is disposed, so a late result is not drawn.
            _vipTagsFetchingWorker?.CancelAsync();
            ClearBodyRightPanel();
            base.OnClosed(e);
            _log.Debug("OnClosed");
        }

        private void StartVipTagsFetchingWorker() {
            // The worker is created lazily and its handlers are attached once per instance; a
            // successful completion drops the reference, so the next call builds a fresh worker.
            if (_vipTagsFetchingWorker == null) {
                _vipTagsFetchingWorker = new BackgroundWorker {
                    WorkerSupportsCancellation = true
                };
                _vipTagsFetchingWorker.DoWork += new DoWorkEventHandler(VipTagsFetching_DoWork);
                _vipTagsFetchingWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(VipTagsFetching_RunWorkerCompletedHandler);
            }
            // A start request made while a fetch is still running is ignored rather than queued,
            // so a refresh after adding a tag can be skipped.
            if (!_vipTagsFetchingWorker.IsBusy){
                _vipTagsFetchingWorker.RunWorkerAsync();
            }
        }

        private void VipTagsFetching_DoWork(object sender, DoWorkEventArgs e) {
            _log.Warn("Worker was started.");
            // Runs off the UI thread and only stores the result; an exception thrown here reaches
            // the completed handler as e.Error.
            e.Result = _posMemberBc.GetMemberTagGroups();
        }

        private void VipTagsFetching_RunWorkerCompletedHandler(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Cancelled) {
                _log.Warn("Worker was cancelled.");
                return;
            }

            if (e.Error != null) {
                _log.Error("Worker has exception.", e.Error);
                return;
            }
            // Guards against a fetch that finishes after the dialog closed, when there is no live
            // handle to build controls on.
            if (IsDisposed || Disposing || !IsHandleCreated) {
                _log.Warn("Form was disposed or is disposing");
                return;
            }

            // The completed event is raised on the thread that started the worker, so the UI can
            // be rebuilt directly here.
            _vipTagGroups = e.Result as List<MemberTagGroup>;
            PopulateVipTagsPanel();
            // Only a successful run clears the field; the early returns above keep the same worker
            // for reuse.
            _vipTagsFetchingWorker = null;
            _log.Warn("Worker has completed.");
        }

        private void FrmNewMemberTags_Load(object sender, EventArgs e) {
            StartVipTagsFetchingWorker();
        }

        private void btnOK_BtnClick(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Gives radio-like behaviour inside one group: the sender's siblings are the buttons of
        /// the same group panel, and the sender's IsChecked decides whether its group is added to
        /// or removed from the selection.
        /// </summary>
        private void tagButton_Click(object sender, EventArgs e) {
            if (!(sender is BtnEx btn)) return;
            foreach (Control control in btn.Parent.Controls) {
                if (!(control is BtnEx crtBtn) || crtBtn == sender) continue;
                crtBtn.IsChecked = false;
                crtBtn.BtnMouseLeave();
            }
            if (!btn.IsChecked) {
                // Tag has the form groupId + 'X' + tagId, so "12X345" gives group "12" and tag
                // "345"; any other part count leaves the dictionary unchanged.
                List<string> groupIdAndTagId = btn.Tag.ToString().Split('X').ToList();
                if (groupIdAndTagId.Count == 2) {
                    string groupId = groupIdAndTagId[0].Trim();
                    if (_selectedVipTags.Keys.Contains(groupId)) {
                        _selectedVipTags.Remove(groupId);
                    }
                }
            }
            else {
                List<string> groupIdAndTagId = btn.Tag.ToString().Split('X').ToList();
                if (groupIdAndTagId.Count == 2) {
                    string groupId = groupIdAndTagId[0].Trim();
                    if (_selectedVipTags.Keys.Contains(groupId)) {
                        // Replaces the group's earlier choice, which keeps one tag per group.
                        _selectedVipTags[groupId] = groupIdAndTagId[1].Trim();
                    }
                    else {
                        _selectedVipTags.Add(groupId, groupIdAndTagId[1].Trim());
                    }
                }
            }
        }

        private void addTagButton_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Walks three levels (table, per-group panels, their buttons and labels), disposing the
        /// children of each level before disposing the container itself.
        /// </summary>
        private void ClearBodyRightPanel() {
            foreach (var componentInTheBodyRightPanel in bodyRightPanel.Controls) {
                if (componentInTheBodyRightPanel is TableLayoutPanel tablePanel) {
                    foreach (var componentInTableLayoutPanel in tablePanel.Controls) {
                        if (componentInTableLayoutPanel is Panel contentsPanel) {
                            foreach (var componentInContentsPanel in contentsPanel.Controls) {
                                ((Control)componentInContentsPanel).Dispose();
                            }
                            contentsPanel.Controls.Clear();
                        }
                        ((Control)componentInTableLayoutPanel).Dispose();
                    }
                    tablePanel.Controls.Clear();
                }
                ((Control)componentInTheBodyRightPanel).Dispose();
            }
            bodyRightPanel.Controls.Clear();
        }

        /// <summary>
        /// Rebuilds the whole tag area from _vipTagGroups; it is called after every completed
        /// fetch.
        /// </summary>
        private void PopulateVipTagsPanel() {
            void ShowEmptyTip() {
                Label lblText = new Label {
                    AutoSize = false,
                    Width = bodyRightPanel.Width - 20,
                    Height = 39,
                    Text = "当前无会员标签信息，请登录云平台，添加标签组后使用",
                    Dock = DockStyle.Left,
                    BackColor = System.Drawing.Color.Transparent,
                    ForeColor = System.Drawing.Color.White,
                    Font = new System.Drawing.Font("微软雅黑", 16F),
                    Location = new System.Drawing.Point(10, bodyRightPanel.Height / 6)
                };

                bodyRightPanel.Controls.Add(lblText);
            }

            void ShowVipTags() {
                // This flag only becomes true when the selection is empty, so from then on every
                // button takes the unchecked branch.
                bool firstSelected = false;
                TableLayoutPanel tableLayoutPanel1 = new TableLayoutPanel {
                    AutoScroll = true,
                    CellBorderStyle = TableLayoutPanelCellBorderStyle.None,
                    ColumnCount = 1,
                    ColumnStyles = { new ColumnStyle(SizeType.Percent, 100F) },
                    Dock = DockStyle.Fill,
                    Location = new System.Drawing.Point(0, 0),
                    Name = "tagsTablePanel",
                    BackColor = System.Drawing.Color.Transparent,
                    Size = new System.Drawing.Size(550, 382),
                    TabIndex = 0,
                };
                bodyRightPanel.Controls.Add(tableLayoutPanel1);
                foreach (var vipTagGroup in _vipTagGroups) {
                    Label lblGroupName = new Label {
                        AutoSize = false, Width = bodyRightPanel.Width - 30, Height = 40, Text = vipTagGroup.GroupName,
                        TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                        Dock = DockStyle.Left, BackColor = System.Drawing.Color.Transparent,
                        Font = new System.Drawing.Font("微软雅黑", 16F), Left = 20,
                        Tag = vipTagGroup.GroupId,
						ForeColor = System.Drawing.Color.White
                    };
                    // Each group adds two absolute-height rows to the single-column table: a 40 px
                    // name row, then the row holding its tag panel.
                    tableLayoutPanel1.RowCount++;
                    tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, lblGroupName.Height));
                    tableLayoutPanel1.Controls.Add(lblGroupName, 0, tableLayoutPanel1.RowCount - 1);

                    Panel tagsPanel = new Panel {BackColor = System.Drawing.Color.Transparent};
                    // Each button uses 120 px plus a 10 px gap; with the designed 550 px width,
                    // (550 - 10) / 130 gives 4 columns.
                    int columnCountPerRow = (tableLayoutPanel1.Width - 10) / 130;
                    // The +1 reserves a cell for the add label: 5 tags in 4 columns gives 6 / 4 =
                    // 1 full row plus a partial row, so 2 rows.
                    int totalRowCount = (vipTagGroup.TagList.Count + 1) / columnCountPerRow +
                                        ((vipTagGroup.TagList.Count + 1) % columnCountPerRow > 0 ? 1 : 0);
                    int row = 0;
                    int column = 0;
                    foreach (MemberTag vipTag in vipTagGroup.TagList) {
                        BtnEx tagBtn = new BtnEx {
                            IsAllowCheckd = true,
                            ThemeColor = ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor),
                            Width = 120,
                            Height = 36,
                            BtnType = BtnType.Label,
                            BtnText = vipTag.TagName,
                            Location = new System.Drawing.Point(10 * (1 + column) + 120 * column,
                                16 * (1 + row) + 36 * row)
                        };
                        // A button starts checked only when its group's stored tag id equals this
                        // tag's id as a string.
                        if (_selectedVipTags.Count > 0 && !firstSelected) {
                            if (_selectedVipTags.Keys.Contains(vipTagGroup.GroupId) &&
                                _selectedVipTags[vipTagGroup.GroupId] == vipTag.TagId.ToString()) {
                                tagBtn.IsChecked = true;
                                tagBtn.BtnMouseEnter();
                            }
                            else {
                                tagBtn.BtnMouseLeave();
                            }
                        }
                        else {
                            firstSelected = true;
                            tagBtn.BtnMouseLeave();
                        }
                        // Encodes the ids that tagButton_Click splits on 'X' later.
                        tagBtn.Tag = vipTagGroup.GroupId + 'X' + vipTag.TagId;
                        tagBtn.BtnClick += new EventHandler(tagButton_Click);
                        tagsPanel.Controls.Add(tagBtn);
                        column++;
                        if (column >= columnCountPerRow) {
                            column = 0;
                            row++;
                        }
                    }

                    // Placed in the next free cell after the last tag, using the same grid but a
                    // 15 px vertical step instead of 16.
                    Label lblAddTag = new Label {
                        AutoSize = false, Width = 120, Height = 36, Text = "+ 添加标签",
                        BackColor = System.Drawing.Color.Transparent,
                        Font = new System.Drawing.Font("微软雅黑", 10F),
                        Location = new System.Drawing.Point(10 * (1 + column) + 120 * column,
                            15 * (1 + row) + 36 * row),
                        Tag = vipTagGroup.GroupId,
                        ForeColor = System.Drawing.Color.FromArgb(55, 154, 255),
                        Cursor = System.Windows.Forms.Cursors.Hand,
                        TextAlign = System.Drawing.ContentAlignment.MiddleLeft
                    };
                    lblAddTag.Click += new EventHandler(LblAdd_Click);
                    tagsPanel.Controls.Add(lblAddTag);

                    // Allows 58 px for each grid row, more than the 52 px step used for placement,
                    // so 2 rows give a 116 px panel.
                    tagsPanel.Height = totalRowCount * 58;
                    tableLayoutPanel1.RowCount++;
                    tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, tagsPanel.Height));
                    tableLayoutPanel1.Controls.Add(tagsPanel, 0, tableLayoutPanel1.RowCount - 1);

                    tagsPanel.Dock = DockStyle.Fill;
                }
            }

            // Layout stays suspended while controls are removed and added; the finally block also
            // resumes and repaints when the empty tip returns early.
            bodyRightPanel.SuspendLayout();
            try {
                ClearBodyRightPanel();
                if (_vipTagGroups.Count <= 0) {
                    ShowEmptyTip();
                    return;
                }
                ShowVipTags();
            }
            finally {
                bodyRightPanel.ResumeLayout();
                this.Refresh();
            }
        }


        private void LblAdd_Click(object sender, EventArgs e) {
            if (!(sender is Label lblAddTag)) return;

            // The label's Tag holds its group id. The reply must contain data and an isSuccess
            // value whose text, in upper case, is "TRUE" (a JSON true reads "True").
            JObject qryCodeResult = JsonUtil.JsonToJObject(PosApi.qryMemberLabelCode(lblAddTag.Tag.ToString()));
            if (qryCodeResult["data"] == null || qryCodeResult["isSuccess"] == null ||
                !qryCodeResult["isSuccess"].ToString().ToUpper().Equals("TRUE")) {
                ShowOkDialog(this, "添加标签失败！");
                return;
            }

            // The code returned by the server is passed back with the new label name when the
            // label is created.
            string labelChar = qryCodeResult["data"].ToString();
            using (FrmNewMemberAddLabel frmAddLabel = new FrmNewMemberAddLabel()) {
                if (frmAddLabel.ShowDialog(this) == DialogResult.OK) {
                    // The child dialog hands back the entered name through its Tag.
                    string labelName = frmAddLabel.Tag.ToString();
                    JObject addResult = JsonUtil.JsonToJObject(PosApi.addMemberLabel(lblAddTag.Tag.ToString(), labelChar, labelName));
                    if (addResult["isSuccess"] == null || !addResult["isSuccess"].ToString().ToUpper().Equals("TRUE")) {
                        // When the reply has no error field, nothing is appended to the message.
                        ShowOkDialog(this, "添加标签失败！" + addResult?["error"]);
                        return;
                    }
                    ShowOkDialog(this, "添加标签成功！");
                    // Fetches again so that the new tag appears, unless a fetch is already
                    // running.
                    StartVipTagsFetchingWorker();
                }
            }
        }

        private static void ShowOkDialog(IWin32Window owner, string message = "") {
            using (FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false)) {
                frm.SetInit(message, false, false);
                frm.ShowDialog(owner);
            }
        }

        private void lblClose_Click(object sender, EventArgs e) {
            // Closing through this label reports Cancel, so the caller can tell it apart from OK.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing){
            if (disposing){
                components?.Dispose();
                // Disposes the worker only if the form still holds it, which is not the case after
                // a fetch that completed successfully.
                _vipTagsFetchingWorker?.Dispose();
                _vipTagsFetchingWorker = null;
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private Panel bodyRightPanel;
        private Label lblClose;
        /// <summary>
        /// OK and Cancel get negative X positions here; the constructor moves them at runtime based
        /// on the parent's width.
        /// </summary>
        private void InitializeComponent() {
            this.bodyRightPanel = new System.Windows.Forms.Panel();
            this.lblClose = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblClose);
            this.pnlTop.Size = new System.Drawing.Size(550, 50);
            this.pnlTop.Controls.SetChildIndex(this.moveLbl, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblClose, 0);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(550, 50);
            this.moveLbl.Text = "会员标签";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(-17, 8);
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(-217, 8);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 541);
            this.pnlBottom.Size = new System.Drawing.Size(550, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.bodyRightPanel);
            this.pnlBody.Size = new System.Drawing.Size(550, 491);
            // 
            // bodyRightPanel
            // 
            this.bodyRightPanel.AutoScroll = true;
            this.bodyRightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyRightPanel.Location = new System.Drawing.Point(0, 0);
            this.bodyRightPanel.Name = "bodyRightPanel";
            this.bodyRightPanel.Size = new System.Drawing.Size(550, 491);
            this.bodyRightPanel.TabIndex = 91;
            // 
            // lblClose
            // 
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClose.ForeColor = System.Drawing.Color.White;
            this.lblClose.Location = new System.Drawing.Point(514, 4);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(45, 37);
            this.lblClose.TabIndex = 38;
            this.lblClose.Text = "×";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // FrmNewMemberTags
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 621);
            this.Name = "FrmNewMemberTags";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmNewMemberTags";
            this.Load += new System.EventHandler(this.FrmNewMemberTags_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
