/*
 * Wraps a single DbCommand so callers can add, remove, set and read its parameters by name. Each
 * AddParam overload creates the parameter through the command's own CreateParameter, so the
 * parameter is of the command's provider type. It then attaches the parameter and returns it, so
 * output values can be read back later.
 */
using System;
using System.Data.Common;

namespace DRAROVIO.DB
{
    public class CommandHelper
    {
        /// <summary>
        /// The wrapped command. The helper never opens, executes or disposes it; that stays with
        /// whoever runs Command.
        /// </summary>
        protected DbCommand _cmd;

        private CommandHelper()
        { }

        /// <summary>
        /// A null command throws, so every other member can use _cmd without a check.
        /// </summary>
        public CommandHelper(DbCommand cmd)
        {
            _cmd = cmd;

            if (cmd == null)
                throw new Exception("参数必须为DbCommand派生类的实例！");

        }

        public DbCommand Command
        {
            get
            {
                return _cmd;
            }
        }

        public void ClearParam()
        {
            _cmd.Parameters.Clear();
        }

        public void RemoveParam(string parameterName)
        {
            _cmd.Parameters.RemoveAt(parameterName);
        }

        /// <summary>
        /// Size caps the length for string and binary types. For an Output or ReturnValue
        /// parameter, set direction here and read the result with GetValue after the command has
        /// run.
        /// </summary>
        public DbParameter AddParam(string parameterName, System.Data.DbType dbType, Int32 size, object value, System.Data.ParameterDirection direction = System.Data.ParameterDirection.Input)
        {
            DbParameter par = _cmd.CreateParameter();
            par.ParameterName = parameterName;
            par.DbType = dbType;
            par.Size = size;
            par.Value = value;
            par.Direction = direction;
            _cmd.Parameters.Add(par);
            return par;
        }

        /// <summary>
        /// Only name, value and direction are set; DbType and Size keep the provider's defaults.
        /// </summary>
        public DbParameter AddParam(string parameterName, object value, System.Data.ParameterDirection direction = System.Data.ParameterDirection.Input)
        {
            DbParameter par = _cmd.CreateParameter();
            par.ParameterName = parameterName;
            par.Value = value;
            par.Direction = direction;
            _cmd.Parameters.Add(par);
            return par;
        }

        public DbParameter AddParam(string parameterName, System.Data.DbType dbType, object value, System.Data.ParameterDirection direction = System.Data.ParameterDirection.Input)
        {
            DbParameter par = _cmd.CreateParameter();
            par.ParameterName = parameterName;
            par.DbType = dbType;
            par.Value = value;
            par.Direction = direction;
            _cmd.Parameters.Add(par);
            return par;
        }

        /// <summary>
        /// Looks the parameter up by the exact name given to AddParam, prefix included.
        /// </summary>
        public void SetValue(string paramName, object value)
        {
            DbParameter par = _cmd.Parameters[paramName];
            if (par == null)
                throw new Exception(paramName + "参数不存在！");

            par.Value = value;
        }

        /// <summary>
        /// Returns the current Value, so for Output parameters it must be called after execution.
        /// </summary>
        public object GetValue(string paramName)
        {
            DbParameter par = _cmd.Parameters[paramName];
            if (par == null)
                throw new Exception(paramName + "参数不存在！");

            return par.Value;
        }
    }
}
