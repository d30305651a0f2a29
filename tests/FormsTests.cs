/*
 * Drives the project's WinForms dialogs and helpers inside the test process, with the shared
 * server fixture holding whatever the dialogs send or load. Modal dialogs block their caller, so a
 * test first arms WhenDialogOpens, whose timer ticks inside the dialog's own message loop and
 * clicks a button located with Find. Modeless forms are shown and driven through Raise, which
 * calls a control's protected On... method as real input would. Tests that need data fill a
 * DataSet in the shape the code reads, either on the object under test or on the server under a
 * per-test user string, then check what the form or helper produced.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryCommon.ProcessForm;
using ClassLibraryData;
using ClassLibraryOperation;
using ClassLibraryOperation.BargainerInfo;
using ClassLibraryOperation.Message;
using Xunit;

namespace Tests
{
    /// <summary>The project's dialogs open on Xvfb with their resources, and each does its job once.</summary>
    [Collection("Server")]
    public class FormsTests
    {
        /// <summary>
        /// Gives tests the server address; classes in the "Server" collection share one fixture and
        /// do not run in parallel with each other.
        /// </summary>
        private readonly ServerFixture fixture;

        public FormsTests(ServerFixture fixture)
        {
            this.fixture = fixture;
            // Runs before every test, because xunit builds a new instance per test; the setting
            // lives on a static object that all code in the process shares.
            ClassStaticData.SystemParameter.ShowQQ = false;
        }

        /// <summary>Acts on the next modal dialog once it is open (from the dialog's own message loop).</summary>
        public static void WhenDialogOpens(Action<Form> act)
        {
            // A Windows Forms timer ticks on the thread that runs the message loop, so it still
            // fires while ShowDialog's nested loop blocks the caller; it must therefore be armed
            // before the call that opens the dialog.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                // Copied into an ArrayList because act may close the form, which would change
                // OpenForms while it is being enumerated.
                foreach (Form form in new ArrayList(Application.OpenForms))
                {
                    if (form.Modal && form.Visible)
                    {
                        // Stopped before act so that a later tick cannot act on the same dialog
                        // again; one call handles one dialog.
                        timer.Stop();
                        act(form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all nested controls and returns the first match; a name that is not found
            // throws IndexOutOfRangeException rather than returning null.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // Calls a protected On... method by name, which raises the event as the control would
            // on real input; a wrong name makes GetMethod return null and the call throw.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        [Fact]
        public void ErrorBoxReportLinkSendsTheErrorToTheServer()
        {
            string userInfoString = ServerFixture.UserInfoString("FormsErrorBox");
            // Shown modeless so the test keeps running; the server address and user string are
            // what the box uses to store its report.
            FormSCBErrorMessageBox box = new FormSCBErrorMessageBox("基础连接已经关闭：连接被意外关闭。", "出错了", fixture.ServerAddress, userInfoString);
            box.Show();
            // The label shows a message of its own instead of the raw text that was passed in.
            Assert.StartsWith("连接网络服务器失败", Find<Label>(box, "labelMessagTipe").Text);
            LinkLabel link = Find<LinkLabel>(box, "linkLabelShowDetail");
            // The first click expands the detail text box; the second click, below, closes the
            // box.
            Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
            Assert.True(Find<RichTextBox>(box, "richTextBoxMessageDetail").Visible);
            Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
            Assert.True(box.IsDisposed || !box.Visible);

            // Reads back the table stored on the server for this user, which proves that the error
            // text reached the server.
            DataSet stored = new StandInClient(fixture.ServerAddress).GetStoredTable(userInfoString, "错误报告");
            Assert.Equal("基础连接已经关闭：连接被意外关闭。", stored.Tables[0].Rows[0]["错误信息"]);
        }

        [Fact]
        public void MessageBoxesGiveOkAndYesNo()
        {
            string shown = null;
            WhenDialogOpens(form =>
            {
                // Read before clicking, because the click closes the dialog.
                shown = Find<Label>(form, "label提示信息").Text;
                Find<Button>(form, "button确定").PerformClick();
            });
            ClassStaticData.ShowMessage(null, "保存成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Trim makes the check ignore any whitespace the label has around the message.
            Assert.Equal("保存成功。", shown.Trim());

            // Each Yes/No call needs its own handler armed just before it, because the previous
            // handler stopped its timer.
            WhenDialogOpens(form => Find<Button>(form, "button是").PerformClick());
            Assert.Equal(DialogResult.Yes, ClassStaticData.ShowMessage(null, "确定删除吗？", "删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
            WhenDialogOpens(form => Find<Button>(form, "button否").PerformClick());
            Assert.Equal(DialogResult.No, ClassStaticData.ShowMessage(null, "确定删除吗？", "删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question, false));
        }

        private static void ChooseRow(Form form, int row)
        {
            DataGridView grid = Find<DataGridView>(form, "dataGridViewList");
            // Setting CurrentCell moves the selection to that row, and the Choose button then
            // takes it.
            grid.CurrentCell = grid[0, row];
            Find<Button>(form, "buttonChoose").PerformClick();
        }

        [Fact]
        public void ChoosingOneOfSeveralMatchingProductsAndPartners()
        {
            ClassMerchandiseInfo merchandise = new ClassMerchandiseInfo(ClassStaticData.SystemParameter);
            // Fills the object's own list table, so decoding runs on these rows without asking a
            // server.
            DataTable products = merchandise.MerchandiseListDS.Tables.Add("商品基本信息");
            foreach (string column in new[] { "商品内码", "商品类别", "商品编号", "商品名称", "条形码", "店内码", "助记码", "计量单位", "零售价", "总库存数量", "规格", "型号", "尺码", "颜色", "品牌", "厂商", "销售状态" })
            {
                products.Columns.Add(column);
            }
            products.Rows.Add("M1", "饮料", "001", "红茶", "690001", "", "HC", "瓶", "3", "0", "", "", "", "", "", "", "正常销售");
            products.Rows.Add("M2", "饮料", "002", "红茶（大）", "690002", "", "HCD", "瓶", "5", "0", "", "", "", "", "", "", "正常销售");
            products.Rows.Add("M3", "饮料", "003", "绿茶", "690003", "", "LC", "瓶", "3", "0", "", "", "", "", "", "", "正常销售");
            // The key HC matches the mnemonic codes of M1 and M2 but not M3. With more than one
            // match a choosing list opens, and row 1 in that list is M2.
            WhenDialogOpens(form => ChooseRow(form, 1));
            DataRow product = merchandise.MerchandiseListDecode("HC", true);
            Assert.Equal("M2", product["商品内码"]);
            // Cancelling the list returns null and reports the cancel through the ref flag.
            WhenDialogOpens(form => Find<Button>(form, "buttoncancel").PerformClick());
            bool canceled = false;
            Assert.Null(merchandise.MerchandiseListDecode("HC", true, ref canceled));
            Assert.True(canceled);

            ClassBargainer bargainer = new ClassBargainer(ClassStaticData.SystemParameter);
            DataTable partners = bargainer.BargainerListDS.Tables.Add("往来单位基本信息");
            foreach (string column in new[] { "往来单位名称", "往来单位简称", "往来单位编号", "往来单位助记码", "负责人", "联系电话", "邮政地址" })
            {
                partners.Columns.Add(column);
            }
            partners.Rows.Add("东方商贸", "东方", "W01", "DFSM", "", "", "");
            partners.Rows.Add("东方百货", "东百", "W02", "DFBH", "", "", "");
            partners.Rows.Add("西山公司", "西山", "W03", "XSGS", "", "", "");
            // The key 东方 matches the first two partners, so the list opens; its second row, 东方百货,
            // is taken, and SelectedBargainerName keeps that choice as well.
            WhenDialogOpens(form => ChooseRow(form, 1));
            Assert.Equal("东方百货", bargainer.Decode("东方")["往来单位名称"]);
            Assert.Equal("东方百货", bargainer.SelectedBargainerName);
        }

        [Fact]
        public void HelpListIsFilteredByKeyword()
        {
            string userInfoString = ServerFixture.UserInfoString("FormsHelp");
            DataSet rows = new DataSet();
            DataTable help = rows.Tables.Add("帮助文件信息");
            foreach (string column in new[] { "帮助文件", "说明", "网络文件全称", "关联窗口" })
            {
                help.Columns.Add(column);
            }
            help.Rows.Add("商品录入", "如何录入商品", "http://127.0.0.1/help/1.flv", "\\商品\\");
            help.Rows.Add("会员积分", "积分规则", "http://127.0.0.1/help/2.flv", "\\会员\\商品\\");
            help.Rows.Add("销售开单", "开销售单", "http://127.0.0.1/help/3.flv", "\\销售\\");
            // Stores the help rows on the server for this user; the form loads them from there.
            Assert.True(new StandInClient(fixture.ServerAddress).StoreRows(userInfoString, rows));

            // The form reads the server address and user from the shared static parameter, so both
            // are set, and the static objects rebuilt, before the form is created.
            ClassStaticData.SystemParameter.ServerAddress = fixture.ServerAddress;
            ClassStaticData.SystemParameter.UserInfoString = userInfoString;
            ClassStaticData.InitStaticObject();
            ClassStaticData.SetUserInfoString();
            // Keyword 商品 matches the rows whose 关联窗口 contains \商品\, which are the first two rows
            // and not the 销售 row.
            ClassLibraryHelp.Help.FormHelp form = new ClassLibraryHelp.Help.FormHelp("商品");
            form.Show();
            Application.DoEvents();
            DataGridView grid = Find<DataGridView>(form, "dataGridViewList");
            // The list is filled when the form is activated; if no activation has come through the
            // message loop, the event is raised directly.
            if (grid.RowCount == 0)
            {
                Raise(form, "OnActivated", EventArgs.Empty);
            }
            Assert.Equal(2, grid.RowCount);
            // In the expected order the 会员积分 row comes first, which is not the order the rows were
            // stored in.
            Assert.Equal(new[] { "会员积分", "商品录入" }, new[] { grid[0, 0].Value, grid[0, 1].Value });
            form.Close();
        }

        [Fact]
        public void GridAndComboHelpers()
        {
            Form form = new Form();
            DataGrid dataGrid = new DataGrid();
            dataGrid.Width = 500;
            DataGridTableStyle style = new DataGridTableStyle();
            style.RowHeadersVisible = false;
            foreach (int width in new[] { 100, 100, 200 })
            {
                style.GridColumnStyles.Add(new DataGridTextBoxColumn { Width = width });
            }
            dataGrid.TableStyles.Add(style);
            form.Controls.Add(dataGrid);
            // The column styles total 400 in a 500-wide grid. After fixing they scale to 124, 124
            // and 250, a total of 498, keeping roughly their shares.
            ClassInterface.FixColumnWidth(ref dataGrid);
            Assert.Equal(new[] { 124, 124, 250 }, new[] { style.GridColumnStyles[0].Width, style.GridColumnStyles[1].Width, style.GridColumnStyles[2].Width });

            DataGridView view = new DataGridView();
            view.Width = 418;
            view.RowHeadersVisible = false;
            view.Columns.Add("a", "a");
            view.Columns.Add("b", "b");
            view.Columns[0].Width = 100;
            view.Columns[1].Width = 100;
            form.Controls.Add(view);
            ClassInterface.ResizeDataGridView(ref view);
            // Two 100-wide columns in a 418-wide view each grow to 200.
            Assert.Equal(new[] { 200, 200 }, new[] { view.Columns[0].Width, view.Columns[1].Width });
            // With the extra arguments the view's own width becomes 218, and the two columns go
            // back to 100 each.
            ClassInterface.ResizeDataGridView(ref view, 200, 10);
            Assert.Equal(218, view.Width);
            Assert.Equal(new[] { 100, 100 }, new[] { view.Columns[0].Width, view.Columns[1].Width });
            ClassInterface.SetDatagridNotSortable(ref view);
            Assert.Equal(DataGridViewColumnSortMode.NotSortable, view.Columns[1].SortMode);

            GroupBox group = new GroupBox();
            Panel panel = new Panel();
            TextBox nested = new TextBox();
            panel.Controls.Add(nested);
            group.Controls.Add(panel);
            form.Controls.Add(group);
            // The text box sits in a panel inside a group box, so this checks that nested
            // containers are reached. The mode is applied when the box is entered, which is why
            // OnEnter is raised before the check.
            ClassInterface.SetImeToHangul(form.Controls);
            Raise(nested, "OnEnter", EventArgs.Empty);
            Assert.Equal(ImeMode.Hangul, nested.ImeMode);

            ComboBox combo = new ComboBox();
            combo.Items.AddRange(new object[] { "现金 ", "银行卡", "支票" });
            form.Controls.Add(combo);
            // Lookup is by exact item text: 银行卡 is found at index 1 and a missing text gives -1.
            Assert.Equal(1, ClassData.GetItemIndex(combo, "银行卡"));
            Assert.Equal(-1, ClassData.GetItemIndex(combo, "挂账"));
            // A text found in the list selects that item; a text that is not found is written into
            // the combo's Text instead.
            ClassData.SetText(ref combo, "支票");
            Assert.Equal(2, combo.SelectedIndex);
            ClassData.SetText(ref combo, "挂账");
            Assert.Equal("挂账", combo.Text);
            form.Dispose();
        }

        [Fact]
        public void FlashingTabIconIsRestoredWhenStopped()
        {
            Form form = new Form();
            TabControl tabs = new TabControl();
            ImageList images = new ImageList();
            // Both images are blank, so the flashing shows only as a change of ImageIndex, which
            // is what the test watches.
            images.Images.Add(new System.Drawing.Bitmap(16, 16));
            images.Images.Add(new System.Drawing.Bitmap(16, 16));
            tabs.ImageList = images;
            TabPage page = new TabPage("消息");
            page.ImageIndex = 0;
            tabs.TabPages.Add(page);
            form.Controls.Add(tabs);
            form.Show();
            ClassTabControlOperate flashing = new ClassTabControlOperate();
            // Alternates the page between image indexes 0 and 1; ChatInfo joins the two strings
            // with " - ".
            flashing.startChanagePageImage("短信", "张三", page, 0, 1);
            Assert.Equal("短信 - 张三", flashing.ChatInfo);
            bool changed = false;
            DateTime until = DateTime.Now.AddSeconds(3);
            // The switching runs through the message loop, so messages are pumped until index 1
            // appears or three seconds pass.
            while (DateTime.Now < until && !changed)
            {
                Application.DoEvents();
                changed = page.ImageIndex == 1;
            }
            Assert.True(changed);
            flashing.stopChangePageImage();
            // Pumps messages for two seconds after stopping so that any pending tick runs, then
            // expects the original index 0 back.
            until = DateTime.Now.AddSeconds(2);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
            }
            Assert.Equal(0, page.ImageIndex);
            form.Dispose();
        }
    }
}
