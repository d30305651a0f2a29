/*
 * Shows the rows of a data set in a read-only grid and lets the user pick one. The pick is handed
 * back by writing its name into the parent ClassBargainer's SelectedBargainerName, with an empty
 * name for cancel. Load binds the first table of the data set given to the constructor. The Choose
 * button, a double-click on a row and Return in the grid all end in the same handler.
 */
using System;
using System.Windows.Forms;
using ClassLibraryCommon;
using System.Data;

namespace ClassLibraryOperation.BargainerInfo
{
    public partial class FormChooseBargainerInMultiCode : Form
    {
        /// <summary>
        /// 数据集
        /// </summary>
        private DataSet DS = new DataSet();
        /// <summary>
        /// 重排标志
        /// </summary>
        private bool Layoutting;
        /// <summary>
        /// 往来单位信息主类
        /// </summary>
        private ClassBargainer ParentObject;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="CB">类</param>
        /// <param name="FoundDS">数据集</param>
        public FormChooseBargainerInMultiCode(ClassBargainer CB, DataSet FoundDS)
        {
            InitializeComponent();
            ParentObject = CB;
            DS = FoundDS;
        }

        private void FormChooseBargainerInMultiCode_Load(object sender, EventArgs e)
        {
            // Only the five designer columns appear, each bound through DataPropertyName, so the
            // first table must have columns with those names.
            this.dataGridViewList.AutoGenerateColumns = false;//不自动添加列
            this.dataGridViewList.DataSource = DS;
            // Binds to the first table, so the data set must hold at least one.
            this.dataGridViewList.DataMember = DS.Tables[0].TableName;

            // The flag stops width changes made by the resize from starting another
            // ResizeDataGridView through ColumnWidthChanged.
            this.Layoutting = true;
            ClassInterface.ResizeDataGridView(ref this.dataGridViewList);
            this.Layoutting = false;
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            // 调用方按往来单位名称找回原来的行
            if (this.dataGridViewList.CurrentRow != null)
            {
                // Reads the name column of the row holding the current cell.
                this.ParentObject.SelectedBargainerName = Convert.ToString(this.dataGridViewList["往来单位名称", this.dataGridViewList.CurrentCellAddress.Y].Value);
            }
            else
            {
                // 没有当前行时选第一行
                this.ParentObject.SelectedBargainerName = DS.Tables[0].Rows[0]["往来单位名称"].ToString();
            }
            this.Close();
        }

        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // 双击列标题不算选择
            if (e.RowIndex >= 0)
            {
                this.buttonChoose_Click(sender, e);
            }
        }

        private void dataGridViewList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marks the key handled so the grid does not also act on Return.
                e.Handled = true;
                this.buttonChoose_Click(sender, e);
            }
        }

        private void buttoncancel_Click(object sender, EventArgs e)
        {
            // 空名称表示用户取消
            this.ParentObject.SelectedBargainerName = "";
            this.Close();
        }

        private void dataGridViewList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Width changes raised while a resize is already running are ignored here.
            if (this.Layoutting == false)
            {
                this.Layoutting = true;
                ClassInterface.ResizeDataGridView(ref this.dataGridViewList);
                this.Layoutting = false;
            }
        }
    }
}
