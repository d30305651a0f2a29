/*
 * Fits grid columns to the width of their control and sets an input behaviour on WinForms text
 * boxes. FixColumnWidth works on a DataGrid's first table style and ResizeDataGridView on a
 * DataGridView's columns. Both give each column its share of the usable width, based on its share
 * of the current column total, and hand the rounding remainder to the last column. SetImeToHangul
 * walks a control tree and hooks TextBox Enter events to ControlEnter_Enter, which switches the
 * IME mode each time the box gains focus.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace ClassLibraryCommon
{
    public class ClassInterface
    {

        #region 界面调整
        /// <summary>
        /// Only the first table style is resized, and nothing happens when there is none. Each
        /// column gets its truncated share of the usable width and the last column takes the
        /// remainder, so the widths add up exactly. For example, a grid 300 wide with a visible
        /// 20-pixel row header gives 278, and columns of 100, 50 and 50 become 139, 69 and 70.
        /// </summary>
        public static void FixColumnWidth(ref DataGrid DG)
        {
            //让DataGrid有自适应的效果
            if (DG.TableStyles.Count > 0)
            {
                int DG_WIDTH = DG.Width;
                int DG_HEADERWIDTH = DG.TableStyles[0].RowHeaderWidth;
                if (!DG.TableStyles[0].RowHeadersVisible)
                {
                    DG_HEADERWIDTH = 0;
                }
                int SCROLLBAR_WIDTH = 16;//滚动条宽度
                // The scrollbar allowance is overridden to zero here, so only the row header and 2
                // pixels are taken from the grid width.
                SCROLLBAR_WIDTH = 0;
                int COUNT_COLUMN = DG.TableStyles[0].GridColumnStyles.Count;
                ArrayList COLUMNWIDTH_LIST = new ArrayList();
                int SUM_WIDTH = 0;
                for (int i = 0; i < COUNT_COLUMN; i++)
                {
                    int w = DG.TableStyles[0].GridColumnStyles[i].Width;
                    COLUMNWIDTH_LIST.Add(w);
                    SUM_WIDTH += w;
                }
                ArrayList WIDTHRATIO_LIST = new ArrayList();
                for (int i = 0; i < COUNT_COLUMN; i++)
                {
                    // Ratios are kept as decimal shares of the summed widths; if every column is 0
                    // wide the sum is 0 and this decimal division throws.
                    decimal ratio = (decimal.Parse(COLUMNWIDTH_LIST[i].ToString()) / (decimal)SUM_WIDTH);
                    WIDTHRATIO_LIST.Add(ratio);
                }
                int totalWidth = DG_WIDTH - DG_HEADERWIDTH - SCROLLBAR_WIDTH - 2;
                int totalFixWidth = 0;
                for (int i = 0; i < (COUNT_COLUMN - 1); i++)
                {
                    decimal fixWidth = totalWidth * decimal.Parse(WIDTHRATIO_LIST[i].ToString());
                    DG.TableStyles[0].GridColumnStyles[i].Width = (int)fixWidth;
                    totalFixWidth += (int)fixWidth;
                }
                // The last column absorbs what truncation dropped, keeping the total equal to
                // totalWidth.
                DG.TableStyles[0].GridColumnStyles[(COUNT_COLUMN - 1)].Width = totalWidth - totalFixWidth;
            }
        }

        /// <summary>
        /// Hidden columns are left out of the sum and are not scaled. Unlike FixColumnWidth, widths
        /// are rounded instead of truncated, and a 16-pixel scrollbar allowance is always
        /// subtracted.
        /// </summary>
        public static void ResizeDataGridView(ref DataGridView DGV)
        {
            //让DataGrid有自适应的效果
            if (DGV.ColumnCount > 0)
            {
                int _INT_DataGridView_WIDTH = DGV.Width;
                int _INT_DataGridView_ROWHEADERWIDTH = DGV.RowHeadersWidth;
                if (!DGV.RowHeadersVisible)
                {
                    _INT_DataGridView_ROWHEADERWIDTH = 0;
                }
                int _INT_SCROLLBAR_WIDTH = 16;//滚动条宽度

                int _INT_COUNT_COLUMN = DGV.ColumnCount;
                ArrayList _LIST_COLUMNWIDTH = new ArrayList();
                int _INT_SUM_WIDTH = 0;
                for (int i = 0; i < _INT_COUNT_COLUMN; i++)
                {
                    if (DGV.Columns[i].Visible)
                    {
                        int w = DGV.Columns[i].Width;
                        _LIST_COLUMNWIDTH.Add(w);
                        _INT_SUM_WIDTH += w;
                    }
                }

                int totalWidth = _INT_DataGridView_WIDTH - _INT_DataGridView_ROWHEADERWIDTH - _INT_SCROLLBAR_WIDTH - 2;
                // Example: width 500, row header 40 and columns summing to 442 give ratio
                // 442 / 442 = 1.
                decimal _DECIMAL_RATIO = (decimal)totalWidth / (decimal)_INT_SUM_WIDTH;
                // The grid is left alone when it is within 1% of fitting: 542 available over
                // columns summing to 540 gives a ratio of about 1.0037, so nothing changes.
                decimal _DECIMAL_RANGE = 0.01M;
                if (Math.Abs(_DECIMAL_RATIO - 1) > _DECIMAL_RANGE)
                {
                    int totalFixWidth = 0;
                    for (int i = 0; i < (_INT_COUNT_COLUMN - 1); i++)
                    {
                        if (DGV.Columns[i].Visible)
                        {
                            // Each visible column is scaled by the ratio and rounded. With 542
                            // available over columns of 200 and 100, the ratio is about 1.807, so
                            // 200 becomes 361 and the last column gets 181.
                            int fixWidth = (int)Math.Round((decimal)DGV.Columns[i].Width * _DECIMAL_RATIO, 0);
                            DGV.Columns[i].Width = fixWidth;
                            totalFixWidth += fixWidth;
                        }
                    }
                    // The loop stops before the last index, so this column is never scaled; it
                    // gets whatever remains, and all rounding error ends up here.
                    DGV.Columns[(_INT_COUNT_COLUMN - 1)].Width = totalWidth - totalFixWidth;
                }
            }
        }

        /// <summary>
        /// Shrinks the grid by the given amounts before refitting the columns to the new width;
        /// negative values enlarge it. The height change has no effect on column widths.
        /// </summary>
        public static void ResizeDataGridView(ref DataGridView DGV, int ReduceWidth, int ReduceHeight)
        {
            DGV.Width -= ReduceWidth;
            DGV.Height -= ReduceHeight;
            ResizeDataGridView(ref DGV);
        }

        public static void SetDatagridNotSortable(ref DataGridView DGV)
        {
            // Every column, visible or not, is made non-sortable, so clicking a header no longer
            // reorders rows.
            for (int i = 0; i < DGV.Columns.Count; i++)
            {
                DGV.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        //设置控件输入法为韩文模式
        public static void SetImeToHangul(Control.ControlCollection p_Controls) //要求CS文件头中引入using System.Windows.Forms;
        {
            // Containers are searched recursively, and only TextBox controls get the handler.
            // FlowLayoutPanel is tested before Panel. TableLayoutPanel and TabPage also derive
            // from Panel, so the Panel branch catches them first, but it recurses the same way.
            // Calling this twice on the same tree attaches the handler twice, which only sets the
            // mode again.
            foreach (Control ctlMain in p_Controls)
            {
                if (ctlMain is FlowLayoutPanel) { SetImeToHangul(((FlowLayoutPanel)ctlMain).Controls); }
                else if (ctlMain is GroupBox) { SetImeToHangul(((GroupBox)ctlMain).Controls); }
                else if (ctlMain is Panel) { SetImeToHangul(((Panel)ctlMain).Controls); }
                else if (ctlMain is TabControl) { SetImeToHangul(((TabControl)ctlMain).Controls); }
                else if (ctlMain is TabPage) { SetImeToHangul(((TabPage)ctlMain).Controls); }
                else if (ctlMain is TableLayoutPanel) { SetImeToHangul(((TableLayoutPanel)ctlMain).Controls); }

                else if (ctlMain is TextBox) { ((TextBox)ctlMain).Enter += new EventHandler(ControlEnter_Enter); }
            }
        }

        //判断输入法是否为韩文模式，若不是则自动更改为韩文模式
        private static void ControlEnter_Enter(object sender, EventArgs e)
        {
            // Senders that are not Controls are ignored. Because the handler stays attached, the
            // mode is set again on every entry, so a change the user makes in the box lasts only
            // until the next focus.
            Control ctl = sender as Control;
            if (ctl == null) { return; }
            if (ctl.ImeMode != ImeMode.Hangul) { ctl.ImeMode = ImeMode.Hangul; }
        }
        #endregion
    }
}
