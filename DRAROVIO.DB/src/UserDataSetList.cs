/*
 * Holds one process-wide list of UserDataSet entries and looks up a connection string by ID and
 * network type. The list is static and shared by all callers.
 */
using System.Collections.Generic;
using System.Linq;

namespace DRAROVIO.DB
{
    public static class UserDataSetList
    {
        /// <summary>
        /// 数据集信息列表
        /// </summary>
        private static List<UserDataSet> _List = new List<UserDataSet>();

        /// <summary>
        /// Replaces the contents, not the list object; a null list throws from AddRange.
        /// </summary>
        public static void InitList(List<UserDataSet> list)
        {
            _List.Clear();
            _List.AddRange(list);
        }

        public static void Add(UserDataSet dataset)
        {
            _List.Add(dataset);
        }

        /// <summary>
        /// 根据数据集ID和网络类型返回连接字符串
        /// </summary>
        /// <returns></returns>
        public static string GetConnectionString(string dataSetID, UserDataSetConnect IPType)
        {
            string str = "";
            // The first entry with the ID wins, and an unknown ID throws
            // ArgumentOutOfRangeException from [0]. A network type other than LAN or WAN returns
            // an empty string.
            if (UserDataSetConnect.LAN== IPType)
                str = _List.AsQueryable().Where(item => item.ID == dataSetID).Select(item => item.ConnectionString_Local).ToList()[0];
            else if (UserDataSetConnect.WAN == IPType) 
                str=  _List.AsQueryable().Where(item => item.ID == dataSetID).Select(item => item.ConnectionString_Remote).ToList()[0];

            return str;
        }
    }
}
