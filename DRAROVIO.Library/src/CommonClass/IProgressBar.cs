namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// //非模式进度条抽象类
    /// </summary>
    public interface IProgressBar
    {
        /// <summary>
        /// 重置进度条
        /// </summary>
        void Reset();

        /// <summary>
        /// 进度条的最大值
        /// </summary>
        int MaxValue { get; set; }

        /// <summary>
        /// 进度条的最小值
        /// </summary>
        int MinValue { get; set; }

        /// <summary>
        /// 获取或设置进度条当前值
        /// </summary>
        int Position { get; set; }
    }
}
