/*
 * Opens a progress window with a title and a starting percentage; the tip text is held in a field
 * and applied in OnLoad, after the base form's own load handling.
 */
using System;

namespace ClassLibraryCommon.ProcessForm
{
    /// <summary>
    /// 进度窗口：以标题、提示文字和初始进度打开 FormProcessBar。
    /// </summary>
    public class ClassProcessForm : FormProcessBar
    {
        private string tipText;

        public ClassProcessForm(string formTitle, string tipText, int percent)
            : base(formTitle)
        {
            this.tipText = tipText;
            SetProcess(percent);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetTipText(tipText);
        }
    }
}
