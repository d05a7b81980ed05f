/*
 * Builds a DataTable of numbered name/value pairs. Create defines ItemID, ItemName and ItemValue,
 * and AddRow appends a row whose ItemID is the row count after adding, so IDs run 1, 2, 3 while no
 * rows are removed.
 */
using System.Data;

namespace DRAROVIO.CodeGeneratorCore
{
	/// <summary>
	/// WizardPropertyTable 向导属性表的数据结构.
	/// </summary>
	public sealed class WizardPropertyTable
	{
		public const string ItemID="ItemID";
		public const string ItemName="ItemName";
		public const string ItemValue="ItemValue";

		public static DataTable Create()
		{
			DataTable dt=new DataTable();
			dt.Columns.Add(WizardPropertyTable.ItemID,typeof(int));
			dt.Columns.Add(WizardPropertyTable.ItemName,typeof(string));
			dt.Columns.Add(WizardPropertyTable.ItemValue,typeof(string));
			return dt;
		}
		public static void AddRow(DataTable dt, string itemName, string itemValue){
			DataRow myrow=dt.Rows.Add(new object[]{});
			myrow[WizardPropertyTable.ItemID]=dt.Rows.Count;
			myrow[WizardPropertyTable.ItemName]=itemName;
			myrow[WizardPropertyTable.ItemValue]=itemValue;
		}
	}
}
