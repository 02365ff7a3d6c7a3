using System;
using System.Runtime.InteropServices;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 成功从试卷当中选中后的代理处理
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    public delegate void AfterSelectedItemHandler(Object sender, AfterSelectedItemEventArgs e);
}
