// Stand-in for SQL Server (not the real server): reads the typed values that
// System.Data.SqlClient sends as RPC parameters (TDS TYPE_INFO + value) and writes
// result columns and rows in the types the client maps back to .NET types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Decodes one TDS typed value (TYPE_INFO followed by the value) into a .NET object.</summary>
    internal static class TdsValueReader
    {
        public static object Read(BinaryReader r, Encoding ansi)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0x1F: return null;                                   // NULL
                case 0x30: return r.ReadByte();                           // tinyint
                case 0x32: return r.ReadByte() != 0;                      // bit
                case 0x34: return r.ReadInt16();                          // smallint
                case 0x38: return r.ReadInt32();                          // int
                case 0x7F: return r.ReadInt64();                          // bigint
                case 0x3B: return r.ReadSingle();                         // real
                case 0x3E: return r.ReadDouble();                         // float
                case 0x3D: return ReadDateTime(r, 8);                     // datetime
                case 0x3A: return ReadDateTime(r, 4);                     // smalldatetime
                case 0x3C: return ReadMoney(r, 8);                        // money
                case 0x7A: return ReadMoney(r, 4);                        // smallmoney
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:
                case 0x25: case 0x2D:
                    {
                        r.ReadByte();                                     // max length
                        int len = r.ReadByte();
                        if (len == 0) return null;
                        return ReadFixed(type, r, len);
                    }
                case 0x6A: case 0x6C: case 0x37: case 0x3F:               // decimal, numeric
                    {
                        r.ReadByte(); r.ReadByte();                       // max length, precision
                        int scale = r.ReadByte();
                        int len = r.ReadByte();
                        if (len == 0) return null;
                        return ReadDecimal(r, len, scale);
                    }
                case 0x28:                                                // date
                    {
                        int len = r.ReadByte();
                        if (len == 0) return null;
                        return new DateTime(1, 1, 1).AddDays(ReadUInt(r, 3));
                    }
                case 0x29: case 0x2A: case 0x2B:                          // time, datetime2, datetimeoffset
                    {
                        int scale = r.ReadByte();
                        int len = r.ReadByte();
                        if (len == 0) return null;
                        int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        long units = (long)ReadUInt(r, timeLen);
                        long ticks = units * (long)Math.Pow(10, 7 - scale);
                        if (type == 0x29) return new TimeSpan(ticks);
                        DateTime dt = new DateTime(1, 1, 1).AddDays(ReadUInt(r, 3)).AddTicks(ticks);
                        // The UTC date and time are shifted by the offset and a plain DateTime is
                        // returned, so the offset itself is lost; SQL Server keeps a
                        // datetimeoffset parameter's offset.
                        if (type == 0x2B) { short offset = r.ReadInt16(); return dt.AddMinutes(offset); }
                        return dt;
                    }
                case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    {
                        int maxLen = r.ReadUInt16();
                        bool isChar = type == 0xA7 || type == 0xAF || type == 0xE7 || type == 0xEF;
                        // The collation is read past and ignored, and every ANSI string is decoded
                        // with the single ansi encoding passed in; SQL Server decodes by the
                        // parameter's collation.
                        if (isChar) r.ReadBytes(5);                       // collation
                        byte[] data;
                        if (maxLen == 0xFFFF)
                            data = ReadPlp(r);
                        else
                        {
                            int len = r.ReadUInt16();
                            data = len == 0xFFFF ? null : r.ReadBytes(len);
                        }
                        if (data == null) return null;
                        if (!isChar) return data;
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : ansi.GetString(data);
                    }
                case 0x23: case 0x63: case 0x22:                          // text, ntext, image
                    {
                        r.ReadInt32();
                        if (type != 0x22) r.ReadBytes(5);
                        int len = r.ReadInt32();
                        if (len < 0) return null;
                        byte[] data = r.ReadBytes(len);
                        return type == 0x22 ? (object)data : type == 0x63 ? Encoding.Unicode.GetString(data) : ansi.GetString(data);
                    }
                case 0xF1:                                                // xml
                    {
                        if (r.ReadByte() != 0)
                        {
                            // The schema collection names of a typed xml parameter are skipped and
                            // nothing is validated against them, unlike SQL Server, which checks
                            // typed xml against its schema collection.
                            r.ReadBytes(r.ReadByte() * 2); r.ReadBytes(r.ReadByte() * 2); r.ReadBytes(r.ReadUInt16() * 2);
                        }
                        byte[] data = ReadPlp(r);
                        return data == null ? null : Encoding.Unicode.GetString(data);
                    }
                default:
                    // Parameter types that SQL Server accepts but this switch lacks, such as
                    // sql_variant or table-valued parameters, throw here.
                    throw new NotSupportedException("TDS type 0x" + type.ToString("X2") + " is not handled by the stand-in");
            }
        }

        private static object ReadFixed(byte type, BinaryReader r, int len)
        {
            switch (type)
            {
                case 0x24: return new Guid(r.ReadBytes(16));
                case 0x26:
                    switch (len) { case 1: return r.ReadByte(); case 2: return r.ReadInt16(); case 4: return r.ReadInt32(); default: return r.ReadInt64(); }
                case 0x68: return r.ReadByte() != 0;
                case 0x6D: return len == 4 ? (object)r.ReadSingle() : r.ReadDouble();
                case 0x6E: return ReadMoney(r, len);
                case 0x6F: return ReadDateTime(r, len);
                default: return r.ReadBytes(len);
            }
        }

        private static DateTime ReadDateTime(BinaryReader r, int len)
        {
            DateTime baseDate = new DateTime(1900, 1, 1);
            if (len == 4)
            {
                ushort days = r.ReadUInt16(), minutes = r.ReadUInt16();
                return baseDate.AddDays(days).AddMinutes(minutes);
            }
            int d = r.ReadInt32();
            uint t = r.ReadUInt32();
            return baseDate.AddDays(d).AddTicks((long)Math.Round(t * (10000000m / 300m)));
        }

        private static decimal ReadMoney(BinaryReader r, int len)
        {
            if (len == 4) return r.ReadInt32() / 10000m;
            long hi = r.ReadInt32();
            uint lo = r.ReadUInt32();
            return ((hi << 32) | lo) / 10000m;
        }

        private static decimal ReadDecimal(BinaryReader r, int len, int scale)
        {
            bool positive = r.ReadByte() == 1;
            byte[] mag = r.ReadBytes(len - 1);
            byte[] le = new byte[mag.Length + 1];
            Array.Copy(mag, le, mag.Length);
            BigInteger value = new BigInteger(le);
            decimal d = (decimal)value;
            for (int i = 0; i < scale; i++) d /= 10m;
            return positive ? d : -d;
        }

        private static ulong ReadUInt(BinaryReader r, int bytes)
        {
            ulong v = 0;
            for (int i = 0; i < bytes; i++) v |= (ulong)r.ReadByte() << (8 * i);
            return v;
        }

        /// <summary>Partially length-prefixed data (the (max) types).</summary>
        public static byte[] ReadPlp(BinaryReader r)
        {
            ulong total = r.ReadUInt64();
            if (total == 0xFFFFFFFFFFFFFFFF) return null;
            MemoryStream ms = new MemoryStream();
            for (uint chunk = r.ReadUInt32(); chunk != 0; chunk = r.ReadUInt32())
                ms.Write(r.ReadBytes((int)chunk), 0, (int)chunk);
            return ms.ToArray();
        }
    }

    /// <summary>The TDS type a result column is sent as, chosen from the .NET type MariaDB's value has.</summary>
    internal class TdsColumn
    {
        public string Name;
        public byte Type;          // TDS type token
        public int Length;         // INTN/FLTN/BITN/GUID length, or max byte length for the (max) capable types; 0xFFFF = (max)
        public byte Precision, Scale;
        public bool Identity;

        public static TdsColumn For(string name, Type t, int size, int precision, int scale, bool identity)
        {
            TdsColumn c = new TdsColumn { Name = name, Identity = identity };
            if (t == typeof(bool)) { c.Type = 0x68; c.Length = 1; }
            else if (t == typeof(byte)) { c.Type = 0x26; c.Length = 1; }
            else if (t == typeof(sbyte) || t == typeof(short)) { c.Type = 0x26; c.Length = 2; }
            else if (t == typeof(ushort) || t == typeof(int)) { c.Type = 0x26; c.Length = 4; }
            else if (t == typeof(uint) || t == typeof(long)) { c.Type = 0x26; c.Length = 8; }
            else if (t == typeof(ulong)) { c.Type = 0x6A; c.Length = 17; c.Precision = 20; c.Scale = 0; }
            else if (t == typeof(decimal))
            {
                // Every decimal column is declared with the 17-byte length whatever its precision;
                // SQL Server sends a shorter length for lower precisions.
                c.Type = 0x6A; c.Length = 17;
                c.Precision = (byte)Math.Max(1, Math.Min(38, precision <= 0 ? 38 : precision));
                c.Scale = (byte)Math.Min(c.Precision, Math.Max(0, scale));
            }
            else if (t == typeof(float)) { c.Type = 0x6D; c.Length = 4; }
            else if (t == typeof(double)) { c.Type = 0x6D; c.Length = 8; }
            else if (t == typeof(DateTime) || t == typeof(DateTimeOffset)) { c.Type = 0x2A; c.Scale = 7; }
            else if (t == typeof(TimeSpan)) { c.Type = 0x29; c.Scale = 7; }
            else if (t == typeof(Guid)) { c.Type = 0x24; c.Length = 16; }
            else if (t == typeof(byte[])) { c.Type = 0xA5; c.Length = size > 0 && size <= 8000 ? size : 0xFFFF; }
            else { c.Type = 0xE7; c.Length = size > 0 && size <= 4000 ? size * 2 : 0xFFFF; }
            return c;
        }

        public void WriteMetadata(TdsBuffer w)
        {
            w.UInt32(0);                                                  // user type
            // Always nullable: the client reads a non-nullable column in the fixed-length form.
            w.UInt16((ushort)(0x01 | 0x08 | (Identity ? 0x10 : 0)));
            w.Byte(Type);
            switch (Type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x24: w.Byte((byte)Length); break;
                case 0x6A: w.Byte((byte)Length); w.Byte(Precision); w.Byte(Scale); break;
                case 0x29: case 0x2A: w.Byte(Scale); break;
                case 0xA5: w.UInt16((ushort)Length); break;
                // Every nvarchar column carries the same fixed collation, whatever collation SQL
                // Server would report for it.
                case 0xE7: w.UInt16((ushort)Length); w.Bytes(TdsBuffer.Collation); break;
            }
            w.BVarChar(Name);
        }

        public void WriteValue(TdsBuffer w, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (Type)
            {
                case 0x26:
                    if (isNull) { w.Byte(0); return; }
                    w.Byte((byte)Length);
                    long n = Convert.ToInt64(v);
                    if (Length == 1) w.Byte((byte)n); else if (Length == 2) w.UInt16((ushort)(short)n); else if (Length == 4) w.UInt32((uint)(int)n); else w.Int64(n);
                    return;
                case 0x68:
                    if (isNull) { w.Byte(0); return; }
                    w.Byte(1); w.Byte((byte)(Convert.ToBoolean(v) ? 1 : 0)); return;
                case 0x6D:
                    if (isNull) { w.Byte(0); return; }
                    w.Byte((byte)Length);
                    if (Length == 4) w.Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); else w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v)));
                    return;
                case 0x24:
                    if (isNull) { w.Byte(0); return; }
                    w.Byte(16); w.Bytes(v is Guid ? ((Guid)v).ToByteArray() : new Guid(v.ToString()).ToByteArray()); return;
                case 0x6A:
                    if (isNull) { w.Byte(0); return; }
                    WriteDecimal(w, Convert.ToDecimal(v)); return;
                case 0x2A:
                    {
                        if (isNull) { w.Byte(0); return; }
                        // A DateTimeOffset is sent as datetime2 from its DateTime part, so its
                        // offset is dropped; SQL Server sends a datetimeoffset column together
                        // with its offset.
                        DateTime dt = v is DateTimeOffset ? ((DateTimeOffset)v).DateTime : Convert.ToDateTime(v);
                        w.Byte(8);
                        w.UIntN((ulong)dt.TimeOfDay.Ticks, 5);
                        w.UIntN((ulong)(dt.Date - DateTime.MinValue).Days, 3);
                        return;
                    }
                case 0x29:
                    if (isNull) { w.Byte(0); return; }
                    w.Byte(5); w.UIntN((ulong)((TimeSpan)v).Ticks, 5); return;
                case 0xA5:
                case 0xE7:
                    {
                        byte[] data = isNull ? null : Type == 0xA5 ? (v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString()))
                                                                    : Encoding.Unicode.GetBytes(v is byte[] ? Encoding.UTF8.GetString((byte[])v) : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                        if (Length == 0xFFFF) { w.Plp(data); return; }
                        if (data == null) { w.UInt16(0xFFFF); return; }
                        w.UInt16((ushort)data.Length); w.Bytes(data); return;
                    }
            }
        }

        private void WriteDecimal(TdsBuffer w, decimal d)
        {
            int[] bits = decimal.GetBits(d);
            int valueScale = (bits[3] >> 16) & 0xFF;
            BigInteger mag = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
            if (valueScale < Scale) mag *= BigInteger.Pow(10, Scale - valueScale);
            else if (valueScale > Scale) mag = BigInteger.Divide(mag + 5 * BigInteger.Pow(10, valueScale - Scale - 1), BigInteger.Pow(10, valueScale - Scale));
            byte[] le = mag.ToByteArray();
            w.Byte(17);
            w.Byte((byte)(d < 0 ? 0 : 1));
            byte[] outBytes = new byte[16];
            Array.Copy(le, outBytes, Math.Min(16, le.Length));
            w.Bytes(outBytes);
        }
    }

    /// <summary>A growing little-endian byte buffer for one TDS message.</summary>
    internal class TdsBuffer
    {
        /// <summary>Chinese_PRC_CI_AS: LCID 0x0804, case-, kana- and width-insensitive, code page 936.</summary>
        public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };

        private readonly MemoryStream _ms = new MemoryStream();
        public int Length { get { return (int)_ms.Length; } }
        public byte[] ToArray() { return _ms.ToArray(); }

        public void Byte(byte b) { _ms.WriteByte(b); }
        public void Bytes(byte[] b) { _ms.Write(b, 0, b.Length); }
        public void UInt16(ushort v) { Byte((byte)v); Byte((byte)(v >> 8)); }
        public void UInt32(uint v) { UIntN(v, 4); }
        public void Int64(long v) { UIntN((ulong)v, 8); }
        public void UIntN(ulong v, int bytes) { for (int i = 0; i < bytes; i++) Byte((byte)(v >> (8 * i))); }
        public void BVarChar(string s)
        {
            s = s ?? "";
            if (s.Length > 255) s = s.Substring(0, 255);
            Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s));
        }
        public void UsVarChar(string s)
        {
            s = s ?? "";
            UInt16((ushort)s.Length); Bytes(Encoding.Unicode.GetBytes(s));
        }
        public void Plp(byte[] data)
        {
            if (data == null) { Int64(-1); return; }
            Int64(data.Length);
            if (data.Length > 0) { UInt32((uint)data.Length); Bytes(data); }
            UInt32(0);
        }
    }
}
