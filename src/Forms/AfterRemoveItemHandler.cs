using System;
using System.Runtime.InteropServices;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 成功从试卷当中移除后的代理处理
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    public delegate void AfterRemoveItemHandler(Object sender, AfterRemoveItemEventArgs e);
}
