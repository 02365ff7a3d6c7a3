namespace TALVITOR.Entity
{
    /// <summary>
    /// 题目类型枚举
    /// </summary>
    public enum SubjectType
    {
        /// <summary>
        /// 未定义
        /// </summary>
        None = -1,
        /// <summary>
        /// 单选题
        /// </summary>
        SingleSelect = 0,
        /// <summary>
        /// 多选题
        /// </summary>
        MultiSelect = 1,
        /// <summary>
        /// 判断题
        /// </summary>
        Check = 2,
        /// <summary>
        /// 填空题
        /// </summary>
        Text = 3,
        /// <summary>
        /// 问答题
        /// </summary>
        Memo = 4,
        /// <summary>
        /// 单字题
        /// </summary>
        SingleText = 5,
        /// <summary>
        /// 猜词组题
        /// </summary>
        MultiGuess = 6
    }
}
