// CommunityType: the question lists of the community panel (src/Forms/CommunityPanel.cs).
namespace TALVITOR.Entity
{
    public enum CommunityType
    {
        /// <summary>
        /// 我的收藏
        /// </summary>
        Collect = 0,
        /// <summary>
        /// 错题
        /// </summary>
        Wrong = 1,
        /// <summary>
        /// 记住的题目
        /// </summary>
        Remember = 2
    }
}
