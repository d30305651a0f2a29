/*
 * Shows the merchandise rows passed in as a DataSet, lets the user pick one, and stores the chosen
 * DataRow in the parent object's MerchandiseListSelectedRow, or null on cancel. Load decides the
 * mode from the parent's ShowBanlanceWarehouse: when it is non-empty, the top panel and stock
 * column are shown. Activated then loads the warehouse list and starts a background thread that
 * queries each row's stock balance and writes it into the 总库存数量 column through Invoke. A
 * generation counter lets a newer balance load make an older thread stop. Clicking a column header
 * records the current row's code and name so that the same row can be reselected after sorting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryUserInfo;
using ClassLibraryCommon;
using System.Data;

namespace ClassLibraryOperation.MerchandiseInfo
{
    public partial class FormChooseMerchandiseInMultiCode : Form
    {
        /// <summary>
        /// 数据集
        /// </summary>
        private DataSet DS = new DataSet();
        /// <summary>
        /// 是否是第一次激活
        /// </summary>
        private bool IsFirstActived = true;
        /// <summary>
        /// 是否是用户操作
        /// </summary>
        private bool IsUserOperate = true;
        /// <summary>
        /// 当前关键(Key)值编号
        /// </summary>
        private string CurrentKeyValueCode = "";
        /// <summary>
        /// 当前关键(Key)值名称
        /// </summary>
        private string CurrentKeyValueName = "";
        /// <summary>
        /// 店铺仓库
        /// </summary>
        private string Warehouse = "";
        /// <summary>
        /// 重排标志
        /// </summary>
        private bool Layoutting;
        /// <summary>
        /// 商品信息主类
        /// </summary>
        private ClassMerchandiseInfo ParentObject;
        /// <summary>
        /// 余额加载序号
        /// </summary>
        private volatile int BalanceGeneration;

        /// <summary>
        /// X坐标
        /// </summary>
        private int MouseX;
        /// <summary>
        /// Y坐标
        /// </summary>
        private int MouseY;  
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="CMF">类</param>
        /// <param name="FoundDS">数据集</param>
        public FormChooseMerchandiseInMultiCode(ClassMerchandiseInfo CMF, DataSet FoundDS)
        {
            // The grid binds to FoundDS.Tables[0] in Load, so the DataSet must hold at least one
            // table.
            InitializeComponent();
            ParentObject = CMF;
            DS = FoundDS;
        }

        private void FormChooseMerchandiseInMultiCode_Load(object sender, EventArgs e)
        {

            label店铺仓库提示文字.Hide();
            comboBoxWarehouse.Hide();

            label当前店铺仓库.Hide();
            comboBoxWarehouse.Hide();        

            this.KeyPreview = true;
            this.dataGridViewList.AutoGenerateColumns = false;//不自动添加列
            this.dataGridViewList.DataSource = DS;
            this.dataGridViewList.DataMember = DS.Tables[0].TableName;

            // An empty ShowBanlanceWarehouse hides the stock column and the top panel. Otherwise
            // the current-warehouse label is shown, and Activated later checks that label's
            // visibility to decide whether to load balances.
            if (this.ParentObject.ShowBanlanceWarehouse.Equals("") == true)
            {              
                this.dataGridViewList.Top = 12;
                this.dataGridViewList.Columns["库存数量"].Visible = false;

                this.panel顶部.Hide();
            }
            else
            {
                this.label当前店铺仓库.Show();
                this.linkLabel1查看其它店铺仓库.Show();

                this.dataGridViewList.Top = 42;
                this.dataGridViewList.Columns["库存数量"].Visible = true;
            }
            // ResizeDataGridView changes column widths, which raises ColumnWidthChanged. The flag
            // makes that handler skip the nested resize.
            this.Layoutting = true;
            ClassInterface.ResizeDataGridView(ref this.dataGridViewList);
            this.Layoutting = false;
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            string strCode = "";
            string strName = "";

            // The grid row index can differ from the table row index after sorting, so the
            // selected row is found in DS.Tables[0] by matching both code and name. If nothing
            // matches, MerchandiseListSelectedRow keeps its previous value.
            if (this.dataGridViewList.CurrentRow != null )
            {
                strCode = this.dataGridViewList["商品编号", this.dataGridViewList.CurrentCellAddress.Y].Value as string;
                strName = this.dataGridViewList["商品名称", this.dataGridViewList.CurrentCellAddress.Y].Value as string;

                for (int i = 0; i < this.dataGridViewList.RowCount;i++)
                {
                    if (DS.Tables[0].Rows[i]["商品编号"].ToString() == strCode)
                    {
                        if (DS.Tables[0].Rows[i]["商品名称"].ToString() == strName)
                        {
                            this.ParentObject.MerchandiseListSelectedRow = DS.Tables[0].Rows[i];
                            break;
                        }
                    }
                }
            }
            else
            {
                // With no current row, the first table row is chosen. buttonChoose also carries
                // DialogResult.OK, so the caller sees OK either way.
                this.ParentObject.MerchandiseListSelectedRow = DS.Tables[0].Rows[0];
            }
            this.Close();
        }

        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a column header has RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                this.buttonChoose_Click(sender, e);
            }
        }

        private void dataGridViewList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.buttonChoose_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up on the first row wraps to the last row, for example from row 0 to row 4 of 5.
                // Setting Handled stops the grid from also applying its own move.
                Point p = dataGridViewList.CurrentCellAddress;
                int i = p.Y;
                if ((dataGridViewList.RowCount > 0) && (i == 0))
                {
                    i = dataGridViewList.RowCount - 1;
                    dataGridViewList.CurrentCell = dataGridViewList[dataGridViewList.CurrentCellAddress.X, i];
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                Point p = dataGridViewList.CurrentCellAddress;
                int i = p.Y;
                // Down on the last row wraps to row 0. The current column is kept.
                if ((dataGridViewList.RowCount > 0) && (i == dataGridViewList.RowCount - 1))
                {
                    i = 0;
                    dataGridViewList.CurrentCell = dataGridViewList[dataGridViewList.CurrentCellAddress.X, i];
                    e.Handled = true;
                }
            }
        }

        private void buttoncancel_Click(object sender, EventArgs e)
        {
            // Clearing the selected row tells the caller that nothing was chosen. The button's
            // DialogResult is Cancel.
            this.ParentObject.MerchandiseListSelectedRow = null;
            this.Close();
        }

        private void dataGridViewList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (this.Layoutting == false)
            {
                this.Layoutting = true;
                ClassInterface.ResizeDataGridView(ref this.dataGridViewList);
                this.Layoutting = false;
            }
        }
        private void buttonChoose_MouseHover(object sender, EventArgs e)
        {
            // The tip is placed 20 px to the right of the last position recorded by MouseMove.
            this.labelKeyTip.Left = MouseX + 20;
            this.labelKeyTip.Top = MouseY ;
            this.labelKeyTip.Text = "Alt+S";
            this.labelKeyTip.Show();
        }

        private void buttonChoose_MouseLeave(object sender, EventArgs e)
        {
            this.labelKeyTip.Hide();
        }

        private void buttonChoose_MouseMove(object sender, MouseEventArgs e)
        {
            // The mouse position relative to the button is shifted by the button's Left and Top,
            // which are offsets within its parent panel.
            MouseX = e.X + this.buttonChoose.Left;
            MouseY = e.Y + this.buttonChoose.Top;
        }

        private void buttoncancel_MouseHover(object sender, EventArgs e)
        {
            this.labelKeyTip.Left = MouseX + 20;
            this.labelKeyTip.Top = MouseY ;
            this.labelKeyTip.Text = "Alt+Q";
            this.labelKeyTip.Show();
        }

        private void buttoncancel_MouseLeave(object sender, EventArgs e)
        {
            this.labelKeyTip.Hide();
        }

        private void buttoncancel_MouseMove(object sender, MouseEventArgs e)
        {
            MouseX = e.X + this.buttoncancel.Left;
            MouseY = e.Y + this.buttoncancel.Top;
        }

        #region 保存选择
 
        private void dataGridViewList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a left click on a column header records the current row's code and name.
                // This happens before the sort moves rows, so Sorted can find that row again.
                DataGridView.HitTestInfo hti = dataGridViewList.HitTest(e.X, e.Y);
                if (hti.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    if (this.dataGridViewList.CurrentRow != null)
                    {
                        CurrentKeyValueCode = this.dataGridViewList["商品编号", this.dataGridViewList.CurrentCellAddress.Y].Value.ToString();
                        CurrentKeyValueName = this.dataGridViewList["商品名称", this.dataGridViewList.CurrentCellAddress.Y].Value.ToString();
                    }
                }
            }
        }
     
        private void dataGridViewList_Sorted(object sender, EventArgs e)
        {
            SetListFoucs();
        }

        private void SetListFoucs()
        {
            // The scan takes the first row whose code and name both match the saved values. If
            // none matches, the current cell stays where the sort left it.
            for (int i = 0; i < dataGridViewList.RowCount; i++)
            {
                string strValueCode = dataGridViewList["商品编号", i].Value.ToString();
                string strValueName = dataGridViewList["商品名称", i].Value.ToString();
                if (strValueCode == CurrentKeyValueCode && strValueName == CurrentKeyValueName)
                {
                    dataGridViewList.CurrentCell = dataGridViewList[dataGridViewList.CurrentCellAddress.X, i];
                    break;
                }
            }
        }
        #endregion 保存选择

        #region 余额

        private void FormChooseMerchandiseInMultiCode_Activated(object sender, EventArgs e)
        {
            // The work runs only on the first activation. The order matters: LoadWarehouseList
            // reads ShowBanlanceWarehouse, and only afterwards is it cleared on the parent.
            if (this.IsFirstActived == true)
            {
                this.IsFirstActived = false;

                if (this.label当前店铺仓库.Visible == true)
                {
                    LoadWarehouseList();
                    this.StartGetBalance();
                }

                this.dataGridViewList.Focus();

                this.ParentObject.ShowBanlanceWarehouse = "";
            }
        }

        private void StartGetBalance()
        {
            // The warehouse name is captured here and later read by the worker thread and by
            // ComputeBalance.
            this.Warehouse = this.comboBoxWarehouse.Text.Trim();

            for (int i = 0; i < this.DS.Tables[0].Rows.Count; i++)
            {
                // Old balances are blanked so values from the previous warehouse are not shown
                // while the new ones load.
                DS.Tables[0].Rows[i]["总库存数量"] = System.DBNull.Value;
            }

            // Incrementing the counter makes any running GetBalance thread return at its next row
            // check and drop its pending writes. A background thread does not keep the process
            // alive after the form closes.
            int generation = ++this.BalanceGeneration;
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(() => GetBalance(generation)));
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// 获取商品库存余额
        /// </summary>
        private void GetBalance(int generation)
        {
            // This runs on a worker thread and makes one balance query per row, keyed by 商品内码. If
            // a query fails, that row's stock cell stays DBNull.
            string strMerchID = "";

            ClassSystemParameter CSP = new ClassSystemParameter();
            CSP.ServerAddress = this.ParentObject.ServerAddress;
            CSP.UserInfoString = ParentObject.UserInfoString;

            ClassLibraryOperation.MerchandiseStorage.ClassMerchandiseStorage myGoodsStorage = new ClassLibraryOperation.MerchandiseStorage.ClassMerchandiseStorage(CSP);
            for (int i = 0; i < this.DS.Tables[0].Rows.Count; i++)
            {
                if (generation != this.BalanceGeneration)
                {
                    return;
                }
                strMerchID = DS.Tables[0].Rows[i]["商品内码"].ToString();
                
                DataSet tempDS = new DataSet();
                string strErrCode = "";
                if (myGoodsStorage.GetMerchandiseStorageBalanceList(strMerchID, ref tempDS, ref strErrCode) == true)
                {
                    decimal decBalance = ComputeBalance(this.Warehouse, tempDS);
                    try
                    {
                        // The bound DataSet is written only on the UI thread. The generation is
                        // checked again inside the delegate because a new load may have started
                        // during the query. Invoke is synchronous, so the captured i is still the
                        // row that was queried.
                        this.Invoke(new MethodInvoker(delegate
                        {
                            if (generation == this.BalanceGeneration)
                            {
                                DS.Tables[0].Rows[i]["总库存数量"] = decBalance;
                            }
                        }));
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                    catch (InvalidOperationException)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 计算商品余额
        /// </summary>
        /// <param name="Warehouse">仓库名称</param>
        /// <param name="tempDS">同品项的集合</param>
        /// <returns>查询的商品的数量余额</returns>
        private decimal ComputeBalance(string Warehouse, DataSet tempDS)
        {
            // For "全部店铺/仓库", every 数量余额 is summed. Otherwise the first row whose 仓库 equals the
            // name is returned. With rows A=3 and B=5, the results are: all gives 8, "B" gives 5,
            // and "C" gives 0.
            decimal decResult = 0.0M;
            if (Warehouse.Equals("全部店铺/仓库") == true)
            {
                for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                {
                    // Each value is parsed from the cell's string form, so a non-numeric cell
                    // makes decimal.Parse throw.
                    decResult = decResult + decimal.Parse(tempDS.Tables[0].Rows[i]["数量余额"].ToString());
                }
            }
            else
            {
                for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                {
                    string strName = tempDS.Tables[0].Rows[i]["仓库"].ToString();
                    if (Warehouse == strName)
                    {
                        decResult = decimal.Parse(tempDS.Tables[0].Rows[i]["数量余额"].ToString());
                        break;
                    }
                }
            }
            return decResult;
        }
        #endregion 余额

        #region 仓库

        /// <summary>
        /// 加载仓库列表
        /// </summary>
        private void LoadWarehouseList()
        {
            string strErrCode = "";
            ClassSystemParameter CSP = new ClassSystemParameter();
            CSP.ServerAddress = this.ParentObject.ServerAddress;
            CSP.UserInfoString = this.ParentObject.UserInfoString;

            ClassLibraryOperation.WarehouseInfo.ClassWarehouse Warehouse = new ClassLibraryOperation.WarehouseInfo.ClassWarehouse(CSP);
            if (Warehouse.Load(ref strErrCode) == true)
            {
                // The flag stops SelectedIndexChanged, raised while the list is filled and
                // selected in code, from starting its own balance load. Activated starts that load
                // afterwards.
                this.IsUserOperate = false;
                Warehouse.FillComboBox(ref comboBoxWarehouse);                

                // The first item is replaced with the exact text that ComputeBalance treats as all
                // warehouses.
                comboBoxWarehouse.Items.RemoveAt(0);
                comboBoxWarehouse.Items.Insert(0, "全部店铺/仓库");

                if (this.ParentObject.ShowBanlanceWarehouse.Equals("我的店铺"))
                {
                    // A leading space is added to "我的店铺" before it is used as the SelectedItem to
                    // match.
                    this.ParentObject.ShowBanlanceWarehouse = " " + this.ParentObject.ShowBanlanceWarehouse;
                }

                this.comboBoxWarehouse.SelectedItem = this.ParentObject.ShowBanlanceWarehouse;
                // The label shows whatever the combo box ended up selecting.
                label当前店铺仓库.Text = "店铺/仓库：" + comboBoxWarehouse.Text;
                
                this.IsUserOperate = true;
            }
            else
            {
                strErrCode = strErrCode + "错误代码：0907021128。装载店铺/仓库信息列表失败。\n";
                // On failure the combo stays unfilled. StartGetBalance then runs with an empty
                // warehouse name, so most rows get 0.
                MessageBox.Show(this, strErrCode, "装载店铺/仓库信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void comboBoxWarehouse_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only selections made by the user restart the balance load.
            if (this.IsUserOperate == true)
            {
                this.StartGetBalance();
            }
        }

        #endregion 仓库

        private void linkLabel1查看其它店铺仓库_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The read-only label and link are swapped for the combo box. Choosing a different
            // entry then reloads balances through SelectedIndexChanged.
            this.label当前店铺仓库.Hide();
            this.linkLabel1查看其它店铺仓库.Hide();

            this.label店铺仓库提示文字.Show();
            this.comboBoxWarehouse.Show();
        }

    }
}
