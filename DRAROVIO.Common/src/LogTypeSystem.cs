namespace DRAROVIO.Common
{
    /// <summary>
    /// 系统日志类型
    /// </summary>
    public enum LogTypeSystem
    {
        System,
        等待完善
    }
}
