namespace DRAROVIO.DB
{
    /// <summary>
    /// 用户数据集
    /// </summary>
    public class UserDataSet
    {
        /// <summary>
        /// 数据集ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 数据集名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 连接字符串（局域网使用）
        /// </summary>
        public string ConnectionString_Local { get; set; }

        /// <summary>
        /// 连接字符串（广域网使用）
        /// </summary>
        public string ConnectionString_Remote { get; set; }
    }
}
