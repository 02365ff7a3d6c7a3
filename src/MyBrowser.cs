// MyBrowser: the WebBrowser the outline, quick-view and print views use, with a titled print
// dialog and a zoom in percent.
using System.Windows.Forms;

namespace TALVITOR.ExamClient
{
    public class MyBrowser : WebBrowser
    {
        /// <summary>Opens the print dialog for the loaded page; a non-empty title replaces the page title first.</summary>
        public void ShowPrintDialog(string title)
        {
            if (!string.IsNullOrEmpty(title) && Document != null)
            {
                Document.Title = title;
            }
            try
            {
                ShowPrintDialog();
            }
            catch (System.NotImplementedException ex)
            {
                // Mono's WebBrowser has no print dialog.
                AppFun.ShowErrorMessage(ex.Message, "打印");
            }
        }

        /// <summary>Zooms the page body, 100 = normal size (callers keep it within 50..150).</summary>
        public void Zoom(int percent)
        {
            if (Document != null && Document.Body != null)
            {
                Document.Body.Style = "zoom:" + percent + "%";
            }
        }
    }
}
