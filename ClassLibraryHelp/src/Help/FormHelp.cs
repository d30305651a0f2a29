/*
 * Lists tutorial videos whose 关联窗口 value contains the keyword given to the constructor, and opens
 * the chosen video's web address. Load sets the title from the keyword. The first Activated sizes
 * the grid and calls RefreshHelpList, which loads the shared SCBHelp list, filters it through
 * GetDS into DS and binds the grid. The list is then sorted by its first column. Moving the
 * current row shows that row's 说明 text through GetMemo. A double-click, Enter or the play button
 * looks up 网络文件全称 through GetURL and starts it. Layoutting is shared by the Activated and
 * ColumnWidthChanged handlers to stop nested resizing.
 */
namespace ClassLibraryHelp.Help
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Help-centre dialog that lists the tutorial videos filtered by the screen keyword passed to
    /// the constructor.
    /// </summary>
    public class FormHelp : Form
    {
        // Fields
        private IContainer components = null;
        /// <summary>
        /// Grid column bound to the data column of the same name; its cell text is the name that
        /// GetMemo and GetURL search for.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 帮助文件;
        private bool firstActived = true;
        /// <summary>
        /// Holds the filtered copy that the grid is bound to. GetMemo and GetURL search its table
        /// 0, so they find only rows that matched the keyword.
        /// </summary>
        private DataSet DS = new DataSet();
        /// <summary>
        /// An empty keyword makes GetDS keep every row and gives the title its "all" wording.
        /// </summary>
        private string keyword = "";
        /// <summary>
        /// Compared with first-column cell text by SetListFoucs to pick the row to restore after a
        /// sort.
        /// </summary>
        private string CurrentKeyValue = "";
        private Label labelTitle;
        private DataGridView dataGridViewList;
        private Button buttonClose;
        private Label labelMemo;
        private Button buttonOnlinePlay;

        // Methods
        public FormHelp(string contextKeyword)
        {
            this.InitializeComponent();
            this.keyword = contextKeyword;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void FormHelp_Activated(object sender, EventArgs e)
        {
            // Activated fires every time the form regains focus. The flag makes the list load and
            // sort only the first time.
            if (this.firstActived)
            {
                this.firstActived = false;
                // The flag keeps ColumnWidthChanged from resizing the grid again while it is being
                // resized here.
                this.Layoutting = true;
                ClassLibraryCommon.ClassInterface.ResizeDataGridView(ref this.dataGridViewList);
                this.Layoutting = false;
                base.Refresh();
                // The wait message stays up while the list loads and sorts, and is hidden
                // afterwards.
                ClassLibraryCommon.ClassWaitMessage objWaitMsg = new ClassLibraryCommon.ClassWaitMessage("正在装载帮助列表，请稍候......");
                objWaitMsg.Show();
                this.RefreshHelpList();
                // Sorting raises the grid's Sorted event, which runs SetListFoucs before this
                // handler continues.
                this.dataGridViewList.Sort(this.dataGridViewList.Columns[0], ListSortDirection.Ascending);
                objWaitMsg.Hide();
                this.dataGridViewList.Focus();
            }
        }
        private void FormHelp_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form sees key presses before its controls do.
            base.KeyPreview = true;
            if (this.keyword == "")
            {
                this.labelTitle.Text = "全部视屏教学列表：";
            }
            else
            {
                this.labelTitle.Text = "关于 " + this.keyword + " 的视屏教学列表：";
            }
        }
        /// <summary>
        /// Scans table 0 in order and returns the first matching row's 说明, or "" when no row
        /// matches or the table is empty.
        /// </summary>
        private string GetMemo(string helpFileName)
        {
            string str = "";
            for (int i = 0; i < this.DS.Tables[0].Rows.Count; i++)
            {
                string rowHelpFile = this.DS.Tables[0].Rows[i]["帮助文件"].ToString();
                // This match ignores case. The one in GetURL does not, so a name differing only in
                // case gets a memo but no address.
                if (helpFileName.Trim().ToUpper() == rowHelpFile.Trim().ToUpper())
                {
                    str = this.DS.Tables[0].Rows[i]["说明"].ToString();
                    break;
                }
            }
            return str;
        }
        /// <summary>
        /// Returns a new DataSet holding copies of the matching rows. sourceDS itself is not
        /// changed, so the shared list keeps all its rows.
        /// </summary>
        private DataSet GetDS(DataSet sourceDS, string keyword)
        {
            // Clone copies only the schema, so table 0 and its columns exist before the matching
            // rows are imported.
            DataSet set = sourceDS.Clone();
            string filterExpression = "";
            if (keyword == "")
            {
                // An empty keyword means no screen filter, so this pattern lets every row through.
                filterExpression = "关联窗口 like '%'";
            }
            else
            {
                // The keyword is wrapped in backslashes, so a row matches only when 关联窗口 holds it
                // as a whole segment. For keyword "A", "\A\B\" matches but "\AB\" does not.
                filterExpression = "关联窗口 like '%\\" + keyword + @"\%'";
            }
            DataRow[] rowArray = sourceDS.Tables[0].Select(filterExpression);
            for (int i = 0; i < rowArray.Length; i++)
            {
                set.Tables[0].ImportRow(rowArray[i]);
            }
            return set;
        }
        /// <summary>
        /// Scans table 0 in order, comparing trimmed names exactly, and returns the first match's
        /// 网络文件全称 trimmed, or "" when none matches.
        /// </summary>
        private string GetURL(string helpFile)
        {
            string str = "";
            for (int i = 0; i < this.DS.Tables[0].Rows.Count; i++)
            {
                string rowHelpFile = this.DS.Tables[0].Rows[i]["帮助文件"].ToString();
                if (helpFile.Trim() == rowHelpFile.Trim())
                {
                    str = this.DS.Tables[0].Rows[i]["网络文件全称"].ToString().Trim();
                    break;
                }
            }
            return str;
        }
        /// <summary>
        /// Builds the dialog layout. The one grid column is the only column shown, because
        /// RefreshHelpList turns AutoGenerateColumns off before binding. The close button's Cancel
        /// result together with CancelButton lets Esc close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FormHelp));
            this.labelTitle = new Label();
            this.dataGridViewList = new DataGridView();
            this.帮助文件 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonClose = new Button();
            this.labelMemo = new Label();
            this.buttonOnlinePlay = new Button();
            ((ISupportInitialize)this.dataGridViewList).BeginInit();
            base.SuspendLayout();
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new Point(20, 0x10);
            this.labelTitle.Margin = new Padding(5, 0, 5, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(0xf4, 0x15);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "关于 商品销售管理 的帮助列表：";
            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            style.BackColor = Color.FromArgb(240, 240, 240);
            style.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewList.AlternatingRowsDefaultCellStyle = style;
            this.dataGridViewList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewList.BackgroundColor = SystemColors.ControlLightLight;
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = SystemColors.Control;
            style2.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.WindowText;
            style2.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.dataGridViewList.ColumnHeadersDefaultCellStyle = style2;
            this.dataGridViewList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewList.Columns.AddRange(new DataGridViewColumn[] { this.帮助文件 });
            this.dataGridViewList.Location = new Point(20, 0x34);
            this.dataGridViewList.Margin = new Padding(5);
            this.dataGridViewList.MultiSelect = false;
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.RowHeadersWidth = 11;
            style3.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.dataGridViewList.RowsDefaultCellStyle = style3;
            this.dataGridViewList.RowTemplate.Height = 0x1c;
            this.dataGridViewList.ScrollBars = ScrollBars.Vertical;
            this.dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewList.Size = new Size(0x3b2, 0x1b4);
            this.dataGridViewList.TabIndex = 30;
            this.dataGridViewList.Text = "dataGridView1";
            this.dataGridViewList.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewList_CellDoubleClick);
            this.dataGridViewList.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dataGridViewList_ColumnWidthChanged);
            this.dataGridViewList.CurrentCellChanged += new EventHandler(this.dataGridViewList_CurrentCellChanged);
            this.dataGridViewList.Sorted += new EventHandler(this.dataGridViewList_Sorted);
            this.dataGridViewList.KeyDown += new KeyEventHandler(this.dataGridViewList_KeyDown);
            this.帮助文件.DataPropertyName = "帮助文件";
            style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style4.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.帮助文件.DefaultCellStyle = style4;
            this.帮助文件.HeaderText = "视屏教学文件";
            this.帮助文件.Name = "帮助文件";
            this.帮助文件.ReadOnly = true;
            this.帮助文件.Width = 350;
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(0x351, 0x27d);
            this.buttonClose.Margin = new Padding(5);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(0x7d, 30);
            this.buttonClose.TabIndex = 100;
            this.buttonClose.Text = "关闭";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.labelMemo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelMemo.BackColor = SystemColors.ControlLightLight;
            this.labelMemo.BorderStyle = BorderStyle.FixedSingle;
            this.labelMemo.Location = new Point(20, 0x1e7);
            this.labelMemo.Margin = new Padding(5, 0, 5, 0);
            this.labelMemo.Name = "labelMemo";
            this.labelMemo.Size = new Size(0x3b2, 0x80);
            this.labelMemo.TabIndex = 0x149;
            this.labelMemo.Text = "说明：";
            this.buttonOnlinePlay.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOnlinePlay.Location = new Point(0x2ca, 0x27d);
            this.buttonOnlinePlay.Margin = new Padding(5);
            this.buttonOnlinePlay.Name = "buttonOnlinePlay";
            this.buttonOnlinePlay.Size = new Size(0x7d, 30);
            this.buttonOnlinePlay.TabIndex = 0x5f;
            this.buttonOnlinePlay.Text = "在线观看";
            this.buttonOnlinePlay.UseVisualStyleBackColor = true;
            this.buttonOnlinePlay.Click += new EventHandler(this.buttonOnlinePlay_Click);
            base.AutoScaleDimensions = new SizeF(10f, 21f);
            this.AutoScaleMode  = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            base.ClientSize = new Size(0x3e2, 0x2b4);
            base.Controls.Add(this.buttonOnlinePlay);
            base.Controls.Add(this.labelMemo);
            base.Controls.Add(this.buttonClose);
            base.Controls.Add(this.dataGridViewList);
            base.Controls.Add(this.labelTitle);
            base.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Margin = new Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "FormHelp";
            base.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "帮助中心";
            base.Activated += new EventHandler(this.FormHelp_Activated);
            base.Load += new EventHandler(this.FormHelp_Load);
            ((ISupportInitialize)this.dataGridViewList).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        private void RefreshHelpList()
        {
            string errInfo = "";
            // Load reports failure through its return value and fills errInfo. When it fails, DS
            // and the grid binding stay as they were.
            if (ClassLibraryData.ClassStaticData.SCBHelp.Load(ref errInfo))
            {
                this.DS.Clear();
                DataSet sourceDS = ClassLibraryData.ClassStaticData.SCBHelp.HelpListDS;
                // DS is replaced by the filtered set, and the grid is then rebound to its first
                // table by name.
                this.DS = this.GetDS(sourceDS, this.keyword);
                this.dataGridViewList.AutoGenerateColumns = false;
                this.dataGridViewList.DataSource = this.DS;
                this.dataGridViewList.DataMember = this.DS.Tables[0].TableName;
                // Users cannot add rows, so there is no placeholder new row. A count of zero means
                // no video matches the keyword, and the dialog closes.
                if (this.dataGridViewList.RowCount <= 0)
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "目前尚未提供关于本功能的任何视屏教学。", "无视屏教学信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Called from inside the first Activated handler, so the dialog closes before
                    // the sort and focus steps that follow take effect on a visible list.
                    this.Close();
                }
            }
            else
            {
                // The fixed error code is appended after whatever text Load reported.
                errInfo = errInfo + "错误代码：0802222136。装载视屏教学文件列表失败。\n";
                // The combined text is shown as one message box, with the form as its owner.
                ClassLibraryData.ClassStaticData.ShowMessage(this, errInfo, "装载视屏教学文件列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void dataGridViewList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Resizing changes column widths and raises this event again. The flag stops that
            // recursion.
            if (!this.Layoutting)
            {
                this.Layoutting = true;
                // Passed by ref, matching the call made during the first activation.
                ClassLibraryCommon.ClassInterface.ResizeDataGridView(ref this.dataGridViewList);
                this.Layoutting = false;
            }
        }
        private void dataGridViewList_Sorted(object sender, EventArgs e)
        {
            this.SetListFoucs();
        }
        private void SetListFoucs()
        {
            // After a sort, this moves the current cell back to the row whose first column equals
            // CurrentKeyValue. If no row matches, the current cell is left where the sort put it.
            for (int i = 0; i < this.dataGridViewList.RowCount; i++)
            {
                // Cells are compared as text. For example, a CurrentKeyValue of "" selects the
                // first row whose first cell is empty.
                if (this.dataGridViewList[0, i].Value.ToString() == this.CurrentKeyValue)
                {
                    this.dataGridViewList.CurrentCell = this.dataGridViewList[0, i];
                    break;
                }
            }
        }
        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            // A double-click on the column header gives row index -1 and is ignored.
            if (rowIndex >= 0)
            {
                this.buttonOnlinePlay_Click(sender, e);
            }
        }
        private void buttonOnlinePlay_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewList.CurrentCell != null)
            {
                // CurrentCellAddress.Y is the row index of the current cell.
                int rowIndex = this.dataGridViewList.CurrentCellAddress.Y;
                if (rowIndex >= 0)
                {
                    // The name is trimmed here, and GetURL trims both sides again before
                    // comparing.
                    string text = this.dataGridViewList["帮助文件", rowIndex].Value.ToString().Trim();
                    string fileName = this.GetURL(text);
                    // Only absolute http or https addresses are opened. An unmatched name gives
                    // "", which fails here, so nothing happens.
                    if (!IsOnlineAddress(fileName))
                    {
                        return;
                    }
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = fileName;
                    process.Start();
                }
            }
        }
        private static bool IsOnlineAddress(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
        private void dataGridViewList_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.dataGridViewList.CurrentCell != null)
            {
                int rowIndex = this.dataGridViewList.CurrentCellAddress.Y;
                // Empty cells are skipped, so the label keeps its previous text.
                if ((rowIndex >= 0) && (this.dataGridViewList["帮助文件", rowIndex].Value != null))
                {
                    string text = this.dataGridViewList["帮助文件", rowIndex].Value.ToString();
                    string memo = this.GetMemo(text);
                    // The leading newline pushes the memo down one line inside the bordered label,
                    // replacing its design-time text.
                    this.labelMemo.Text = "\n" + memo;
                }
            }
            else
            {
                // With no current row, the description area is emptied.
                this.labelMemo.Text = "";
            }
        }
        private void dataGridViewList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter does the same as pressing the play button for the current row.
            if (e.KeyCode == Keys.Return)
            {
                this.buttonOnlinePlay_Click(sender, e);
            }
        }

        // Fields
        private bool Layoutting;
    }
}
