namespace TALVITOR.Entity
{
    /// <summary>
    /// 题目显示时间枚举
    /// </summary>
    public enum SubjectShowTime
    {
        /// <summary>
        /// 考试当中
        /// </summary>
        Examination=0,
        /// <summary>
        /// 测试当中
        /// </summary>
        Test=1,
        /// <summary>
        /// 浏览当中
        /// </summary>
        View=2
    }
}
