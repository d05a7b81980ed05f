/*
 * Maps CLR types to ADO.NET DbType values for building parameters. A static table is filled once
 * by the static constructor and only read afterwards. Get falls back to DbType.String for any type
 * not in the table, such as an enum or a custom class.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DRAROVIO.DB
{
    public static class DBDataTypes
    {

        /// <summary>
        /// Keyed by exact Type; base types and interfaces are not looked up.
        /// </summary>
        static Dictionary<Type, DbType> _DbTypes;

        static DBDataTypes()
        {
            _DbTypes = new Dictionary<Type, DbType>();

            IniDbType();
        }

        /// <summary>
        /// Example: typeof(int?) gives Int32, while typeof(List&lt;int&gt;) gives String. A null
        /// objectType throws from ContainsKey.
        /// </summary>
        public static DbType Get(Type objectType)
        {
            if (_DbTypes.ContainsKey(objectType))
                return _DbTypes[objectType];

            return DbType.String;
        }

        private static void IniDbType()
        {
            //Null Types
            _DbTypes[typeof(object)] = DbType.Object;

            //Value/Number Types
            _DbTypes[typeof(byte)] = DbType.Byte;
            _DbTypes[typeof(sbyte)] = DbType.SByte;
            _DbTypes[typeof(short)] = DbType.Int16;
            _DbTypes[typeof(ushort)] = DbType.UInt16;
            _DbTypes[typeof(int)] = DbType.Int32;
            _DbTypes[typeof(uint)] = DbType.UInt32;
            _DbTypes[typeof(long)] = DbType.Int64;
            _DbTypes[typeof(ulong)] = DbType.UInt64;
            _DbTypes[typeof(float)] = DbType.Single;
            _DbTypes[typeof(double)] = DbType.Double;
            _DbTypes[typeof(decimal)] = DbType.Decimal;

            //Boolean Type
            _DbTypes[typeof(bool)] = DbType.Boolean;

            //String and Text
            _DbTypes[typeof(string)] = DbType.String;
            // A single char is sent as a fixed-length string.
            _DbTypes[typeof(char)] = DbType.StringFixedLength;

            //Misc
            _DbTypes[typeof(Guid)] = DbType.Guid;
            _DbTypes[typeof(DateTime)] = DbType.DateTime;
            _DbTypes[typeof(DateTimeOffset)] = DbType.DateTimeOffset;
            // Only byte[] maps to Binary; any other array type falls back to String in Get.
            _DbTypes[typeof(byte[])] = DbType.Binary;

            //Nullable
            _DbTypes[typeof(byte?)] = DbType.Byte;
            _DbTypes[typeof(sbyte?)] = DbType.SByte;
            _DbTypes[typeof(short?)] = DbType.Int16;
            _DbTypes[typeof(ushort?)] = DbType.UInt16;
            _DbTypes[typeof(int?)] = DbType.Int32;
            _DbTypes[typeof(uint?)] = DbType.UInt32;
            _DbTypes[typeof(long?)] = DbType.Int64;
            _DbTypes[typeof(ulong?)] = DbType.UInt64;
            _DbTypes[typeof(float?)] = DbType.Single;
            _DbTypes[typeof(double?)] = DbType.Double;
            _DbTypes[typeof(decimal?)] = DbType.Decimal;
            _DbTypes[typeof(bool?)] = DbType.Boolean;
            _DbTypes[typeof(char?)] = DbType.StringFixedLength;
            _DbTypes[typeof(Guid?)] = DbType.Guid;
            _DbTypes[typeof(DateTime?)] = DbType.DateTime;
            _DbTypes[typeof(DateTimeOffset?)] = DbType.DateTimeOffset;
        }
    }
}
