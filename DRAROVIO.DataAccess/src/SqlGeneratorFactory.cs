/*
 * Adapts an IAdoFactory to the ICommandFactory interface that the SQL generators use. The
 * parameter symbol, new commands and timestamp parameters come straight from the wrapped factory.
 * Only CreateParameter adds behaviour: it sets the type and size, and the source column that ties
 * the parameter to a DataTable column.
 */
#region Using Libraries

using System.Data;

using DRAROVIO.DB;
using DRAROVIO.Core;
using System.Data.Common;

#endregion


namespace DRAROVIO.Factory
{
    public class SqlGeneratorFactory : ICommandFactory
    {
        private IAdoFactory _factory;


        public SqlGeneratorFactory(IAdoFactory factory)
        {
            _factory = factory;
        }

        public string ParamSymboName
        {
            get { return _factory.ParamSymboName; }
        }

        public DbCommand CreateCommand()
        {
            // Commands start with empty Text command text, and the generator fills it in later.
            return _factory.CreateCommand("", CommandType.Text);
        }


        public DbParameter CreateParameter(string pName, DbType pType, int pSize, string sourceColumn)
        {
            // The parameter is created without a value. SourceColumn lets each row's value be read
            // from that column when the command is run for a table.
            DbParameter par = _factory.CreateParameter(pName, null);
            par.ParameterName = pName;
            par.DbType = pType;
            par.Size = pSize;
            par.SourceColumn = sourceColumn;
            return par;
        }

        public DbParameter CreateTimestampParameter(string pName, string fieldName)
        {
            return _factory.CreateTimestampParameter(pName, fieldName);
        }
    }
}
