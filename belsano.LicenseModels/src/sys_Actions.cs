/*
 * Holds one action record as returned by GetActionIDs; ToString returns ActionName, so formatting
 * the object as text shows the name.
 */
namespace belsano.LicenseModels
{
    /// <summary>
    /// 动作
    /// </summary>
    public class sys_Actions
    {
        public int isid { get; set; }
        public string ActionName { get; set; }
        public int ActionValue { get; set; }
        public override string ToString()
        {
            return ActionName;
        }
    }

}
