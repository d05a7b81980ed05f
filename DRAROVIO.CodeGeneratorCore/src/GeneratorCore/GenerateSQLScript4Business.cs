/*
 * Builds T-SQL script text for three stored procedures on a business table or view: a filtered
 * search, a delete by document number and a fetch by document number. Each method reads names from
 * a Params4BusinessDAL, appends lines to a StringBuilder and returns the script. Nothing is
 * executed here and no state is kept between calls, so the methods can be called in any order.
 * Every script first drops any procedure with the same name and then recreates it, with GO lines
 * splitting the batches so that CREATE PROCEDURE starts its own batch, as SQL Server requires. The
 * delete and fetch scripts also act on the first detail table, if there is one.
 */
using System;
using System.Linq;
using System.Text;

namespace DRAROVIO.CodeGeneratorCore.GeneratorCore
{
    /// <summary>
    /// Holds no state; each public method returns one self-contained script, so the outputs can be
    /// concatenated.
    /// </summary>
    public class GenerateSQLScript4Business
    {
        /// <summary>
        /// 生成存储过程的代码(查询/打印/导出)
        /// </summary>
        public string GenerateSP_Search(Params4BusinessDAL param)
        {
            // The search procedure gets one optional parameter per search item, each defaulting to
            // NULL. It builds its WHERE clause at run time as dynamic SQL, adding a condition only
            // for the parameters a caller actually passes.
            var sb = new StringBuilder();
            sb.AppendLine("IF (EXISTS (SELECT * FROM sys.objects WHERE name = '" + param.SpName_Query + "'))");
            sb.AppendLine("    DROP PROCEDURE " + param.SpName_Query);
            sb.AppendLine("GO");
            sb.AppendLine("CREATE PROCEDURE " + param.SpName_Query);
            sb.AppendLine("(");

            foreach (var item in param.SearchFunctionItems)
            {
                // The parameter's SQL type comes from the date check or the exact lowercase type
                // name (int, decimal or float), and any other type falls back to NVarChar(100).
                // The filter loop below chooses its branch separately, through IsNumericType.
                if (GeneratorTools.IsDateTimeType(item.FieldType))
                    sb.Append("    @" + item.FieldName + " DateTime = NULL");
                else
                {
                    if (item.FieldType.ToLower() == "int")
                        sb.Append("    @" + item.FieldName + " Int = NULL");
                    else if (item.FieldType.ToLower() == "decimal")
                        sb.Append("    @" + item.FieldName + " Decimal(18,4) = NULL");
                    else if (item.FieldType.ToLower() == "float")
                        sb.Append("    @" + item.FieldName + " Float = NULL");
                    else
                        sb.Append("    @" + item.FieldName + " NVarChar(100) = NULL");
                }

                // A comma follows every parameter except the last, so the list stays valid SQL; an
                // empty SearchFunctionItems yields an empty pair of parentheses.
                if (param.SearchFunctionItems.IndexOf(item) < param.SearchFunctionItems.Count - 1)
                    sb.Append(",");
                sb.Append("\r\n");
            }
            sb.AppendLine(")");
            sb.AppendLine("AS");
            sb.AppendLine("BEGIN");
            // Everything between these markers lands inside a T-SQL block comment in the procedure
            // body, so the table name and the sample call are documentation and never run.
            sb.AppendLine("/************************************************************************");
            sb.AppendLine("程序说明：资料查询");
            sb.AppendLine("");
            sb.AppendLine("    SELECT * FROM " + param.TableViewName);
            sb.AppendLine("");
            sb.AppendLine("    " + param.SpName_Query);
            sb.AppendLine("");
            sb.AppendLine("************************************************************************/");
            sb.AppendLine("");
            sb.AppendLine("    SET NOCOUNT ON");
            sb.AppendLine("    DECLARE @SQL NVARCHAR(MAX)");
            sb.AppendLine("");
            // WHERE 1=1 lets every appended condition begin with AND, whichever filters apply.
            sb.AppendLine("    SET @SQL='SELECT A.* FROM " + param.TableViewName + " AS A WHERE 1=1 '");

            // Each item's MatchType string is compared with the enum member's name. A MatchType
            // that matches no branch in its type group emits nothing, so that field is never
            // filtered; 模糊匹配 exists only in the string group.
            foreach (var item in param.SearchFunctionItems)
            {
                if (GeneratorTools.IsNumericType(item.FieldType))
                {
                    // Numeric values are cast to text and spliced in without quotes. For a field
                    // Qty with 大于 and @Qty = 5, the procedure appends " AND A.Qty>5".
                    if (item.MatchType == ConfigMatchType.精确匹配.ToString())
                        sb.AppendLine("    IF @" + item.FieldName + " IS NOT NULL SET @SQL=@SQL+' AND A." + item.FieldName + "='+CAST(@" + item.FieldName + " AS VARCHAR)");
                    else if (item.MatchType == ConfigMatchType.大于.ToString())
                        sb.AppendLine("    IF @" + item.FieldName + " IS NOT NULL SET @SQL=@SQL+' AND A." + item.FieldName + ">'+CAST(@" + item.FieldName + " AS VARCHAR)");
                    else if (item.MatchType == ConfigMatchType.小于.ToString())
                        sb.AppendLine("    IF @" + item.FieldName + " IS NOT NULL SET @SQL=@SQL+' AND A." + item.FieldName + "<'+CAST(@" + item.FieldName + " AS VARCHAR)");
                    else if (item.MatchType == ConfigMatchType.大于或等于.ToString())
                        sb.AppendLine("    IF @" + item.FieldName + " IS NOT NULL SET @SQL=@SQL+' AND A." + item.FieldName + ">='+CAST(@" + item.FieldName + " AS VARCHAR)");
                    else if (item.MatchType == ConfigMatchType.小于或等于.ToString())
                        sb.AppendLine("    IF @" + item.FieldName + " IS NOT NULL SET @SQL=@SQL+' AND A." + item.FieldName + "<='+CAST(@" + item.FieldName + " AS VARCHAR)");
                    else if (item.MatchType == ConfigMatchType.不等于.ToString())
                        sb.AppendLine("    IF @" + item.FieldName + " IS NOT NULL SET @SQL=@SQL+' AND A." + item.FieldName + "<>'+CAST(@" + item.FieldName + " AS VARCHAR)");
                }
                else if (GeneratorTools.IsDateTimeType(item.FieldType))
                {
                    // CONVERT style 112 yields digits in year-month-day order, so both sides
                    // compare as strings by calendar day and any time part is ignored. The
                    // quadrupled quotes put one quote on each side of the value in the built SQL.
                    if (item.MatchType == ConfigMatchType.精确匹配.ToString())
                        sb.AppendLine("    IF @" + item.FieldName + " IS NOT NULL SET @SQL=@SQL+'  AND CONVERT(VARCHAR,A." + item.FieldName + ",112) = '''+CONVERT(VARCHAR,@" + item.FieldName + ",112)+''''");
                    else if (item.MatchType == ConfigMatchType.大于.ToString())
                        sb.AppendLine("    IF @" + item.FieldName + " IS NOT NULL SET @SQL=@SQL+'  AND CONVERT(VARCHAR,A." + item.FieldName + ",112) > '''+CONVERT(VARCHAR,@" + item.FieldName + ",112)+''''");
                    else if (item.MatchType == ConfigMatchType.小于.ToString())
                        sb.AppendLine("    IF @" + item.FieldName + " IS NOT NULL SET @SQL=@SQL+'  AND CONVERT(VARCHAR,A." + item.FieldName + ",112) < '''+CONVERT(VARCHAR,@" + item.FieldName + ",112)+''''");
                    else if (item.MatchType == ConfigMatchType.大于或等于.ToString())
                        sb.AppendLine("    IF @" + item.FieldName + " IS NOT NULL SET @SQL=@SQL+'  AND CONVERT(VARCHAR,A." + item.FieldName + ",112) >= '''+CONVERT(VARCHAR,@" + item.FieldName + ",112)+''''");
                    else if (item.MatchType == ConfigMatchType.小于或等于.ToString())
                        sb.AppendLine("    IF @" + item.FieldName + " IS NOT NULL SET @SQL=@SQL+'  AND CONVERT(VARCHAR,A." + item.FieldName + ",112) <= '''+CONVERT(VARCHAR,@" + item.FieldName + ",112)+''''");
                    else if (item.MatchType == ConfigMatchType.不等于.ToString())
                        sb.AppendLine("    IF @" + item.FieldName + " IS NOT NULL SET @SQL=@SQL+'  AND CONVERT(VARCHAR,A." + item.FieldName + ",112) <> '''+CONVERT(VARCHAR,@" + item.FieldName + ",112)+''''");
                }
                else
                {
                    // ISNULL(...,'')<>'' treats an empty string like NULL, so a blank parameter
                    // adds no filter. REPLACE doubles each single quote in the value before
                    // wrapping it in quotes; for field Code with 精确匹配 and input a'b, @SQL gains "
                    // AND A.Code='a''b'".
                    if (item.MatchType == ConfigMatchType.精确匹配.ToString())
                        sb.AppendLine("    IF ISNULL(@" + item.FieldName + ",'')<>'' SET @SQL=@SQL+'  AND A." + item.FieldName + "='''+REPLACE(@" + item.FieldName + ",'''','''''')+''''");
                    else if (item.MatchType == ConfigMatchType.模糊匹配.ToString())
                        sb.AppendLine("    IF ISNULL(@" + item.FieldName + ",'')<>'' SET @SQL=@SQL+' AND A." + item.FieldName + " LIKE ''%'+REPLACE(@" + item.FieldName + ",'''','''''')+'%'''");
                    else if (item.MatchType == ConfigMatchType.大于.ToString())
                        sb.AppendLine("    IF ISNULL(@" + item.FieldName + ",'')<>'' SET @SQL=@SQL+' AND A." + item.FieldName + ">'''+REPLACE(@" + item.FieldName + ",'''','''''')+''''");
                    else if (item.MatchType == ConfigMatchType.小于.ToString())
                        sb.AppendLine("    IF ISNULL(@" + item.FieldName + ",'')<>'' SET @SQL=@SQL+' AND A." + item.FieldName + "<'''+REPLACE(@" + item.FieldName + ",'''','''''')+''''");
                    else if (item.MatchType == ConfigMatchType.大于或等于.ToString())
                        sb.AppendLine("    IF ISNULL(@" + item.FieldName + ",'')<>'' SET @SQL=@SQL+' AND A." + item.FieldName + ">='''+REPLACE(@" + item.FieldName + ",'''','''''')+''''");
                    else if (item.MatchType == ConfigMatchType.小于或等于.ToString())
                        sb.AppendLine("    IF ISNULL(@" + item.FieldName + ",'')<>'' SET @SQL=@SQL+' AND A." + item.FieldName + "<='''+REPLACE(@" + item.FieldName + ",'''','''''')+''''");
                    else if (item.MatchType == ConfigMatchType.不等于.ToString())
                        sb.AppendLine("    IF ISNULL(@" + item.FieldName + ",'')<>'' SET @SQL=@SQL+' AND A." + item.FieldName + "<>'''+REPLACE(@" + item.FieldName + ",'''','''''')+''''");
                }
            }

            sb.AppendLine("");
            // This is emitted as a T-SQL comment, so it does not run; removing the dashes in the
            // generated script prints the built query before it executes.
            sb.AppendLine("    --PRINT(@SQL)");
            sb.AppendLine("    EXEC(@SQL)");
            sb.AppendLine("    SET NOCOUNT OFF");
            sb.AppendLine("END");
            sb.AppendLine("GO");
            // The trailing blank line separates this script from whatever is appended after it;
            // the other two methods end directly after GO.
            sb.AppendLine("");
            return sb.ToString();
        }

        /// <summary>
        /// The delete procedure takes one or more document numbers in a single string. It removes
        /// the header rows and, when a detail table is configured, the matching detail rows.
        /// </summary>
        public string GenerateSP_Delete(Params4BusinessDAL param)
        {
            var sb = new StringBuilder();
            sb.AppendLine("IF (EXISTS (SELECT * FROM sys.objects WHERE name = '" + param.SpName_Delete + "'))");
            sb.AppendLine("    DROP PROCEDURE " + param.SpName_Delete);
            sb.AppendLine("GO");
            sb.AppendLine("CREATE PROCEDURE " + param.SpName_Delete);
            sb.AppendLine("(");
            sb.AppendLine("    @DocNo NVarChar(MAX) --支持批量删除，多个单号用逗号分开");
            sb.AppendLine(")");
            sb.AppendLine("AS");
            sb.AppendLine("BEGIN");
            sb.AppendLine("/************************************************************************");
            sb.AppendLine("程序说明：资料查询");
            sb.AppendLine("");
            sb.AppendLine("    SELECT * FROM " + param.TableViewName);
            // Only DetailTableNames[0] is used; with no detail table this line writes an empty
            // line instead.
            sb.AppendLine((param.DetailTableNames.Length > 0 ? ("    SELECT * FROM " + param.DetailTableNames[0]) : ""));
            sb.AppendLine("");
            sb.AppendLine("    " + param.SpName_Delete + " '00001' ");
            sb.AppendLine("");
            sb.AppendLine("************************************************************************/");
            sb.AppendLine("    SET NOCOUNT ON");
            // Document numbers are split on commas through dbo.ufn_Split and matched against the
            // COL column it returns. The header table is deleted first, then the detail table,
            // both keyed on the same DocNoFieldName column.
            sb.AppendLine("    DELETE " + param.TableViewName + " WHERE [" + param.DocNoFieldName + "] IN (SELECT COL FROM dbo.ufn_Split(@DocNo,',',1))");
            // Because this reuses DocNoFieldName, the detail table needs a column with the same
            // name as the header's document-number field.
            sb.AppendLine((param.DetailTableNames.Length > 0 ? ("    DELETE " + param.DetailTableNames[0] + " WHERE [" + param.DocNoFieldName + "] IN (SELECT COL FROM dbo.ufn_Split(@DocNo,',',1))") : ""));
            sb.AppendLine("    SET NOCOUNT OFF");
            sb.AppendLine("END");
            sb.AppendLine("GO");
            return sb.ToString();
        }

        /// <summary>
        /// The fetch procedure returns the header row for one document number and, if a detail
        /// table is configured, a second result set with its detail rows.
        /// </summary>
        public string GenerateSP_GetDataByKey(Params4BusinessDAL param)
        {
            var sb = new StringBuilder();
            sb.AppendLine("IF (EXISTS (SELECT * FROM sys.objects WHERE name = '" + param.SpName_GetDataByKey + "'))");
            sb.AppendLine("    DROP PROCEDURE " + param.SpName_GetDataByKey);
            sb.AppendLine("GO");
            sb.AppendLine("CREATE PROCEDURE " + param.SpName_GetDataByKey); ;
            sb.AppendLine("(");
            sb.AppendLine("    @DocNo NVarChar(100)");
            sb.AppendLine(")");
            sb.AppendLine("AS");
            sb.AppendLine("");
            sb.AppendLine("BEGIN");
            sb.AppendLine("/************************************************************************");
            sb.AppendLine("程序说明：资料查询");
            sb.AppendLine("");
            sb.AppendLine("    SELECT * FROM " + param.TableViewName);
            sb.AppendLine((param.DetailTableNames.Length > 0 ? ("    SELECT * FROM " + param.DetailTableNames[0]) : ""));
            sb.AppendLine("");
            sb.AppendLine("    " + param.SpName_GetDataByKey + " '00001' ");
            sb.AppendLine("");
            sb.AppendLine("************************************************************************/");
            sb.AppendLine("    SET NOCOUNT ON");
            // Header and detail are queried with the same @DocNo against the same column name, so
            // callers receive the header result set first and the detail result set second.
            sb.AppendLine("    SELECT A.* FROM [" + param.TableViewName + "] A WHERE [" + param.DocNoFieldName + "]=@DocNo");
            sb.AppendLine((param.DetailTableNames.Length > 0 ? ("    SELECT A.* FROM [" + param.DetailTableNames[0] + "] A WHERE [" + param.DocNoFieldName + "]=@DocNo") : ""));
            sb.AppendLine("    SET NOCOUNT OFF");
            sb.AppendLine("END");
            sb.AppendLine("GO");
            return sb.ToString();
        }
    }
}
