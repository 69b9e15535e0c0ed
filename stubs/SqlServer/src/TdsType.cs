// Stand-in for SQL Server (not available here): the TDS TYPE_INFO and value encodings that SqlClient sends
// (RPC parameters, bulk rows) and reads (result columns, output parameters). Only the nullable types SqlClient
// itself uses for parameters; results are always described with them.
using System;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>A TDS column/parameter type (TYPE_INFO) with its value reader and writer.</summary>
    public class TdsType
    {
        /// <summary>Chinese_PRC_CI_AS (LCID 0x0804, code page 936): announced at login, so varchar values come as GBK.</summary>
        public static readonly byte[] DefaultCollation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
        /// <summary>
        /// Every string column is announced with this one collation, whatever collation MariaDB
        /// gives it.
        /// </summary>
        public const string DefaultCollationName = "Chinese_PRC_CI_AS";
        public static Encoding Ansi;

        public byte Type;
        public int MaxLen;
        public byte Precision;
        public byte Scale;
        public byte[] Collation;

        static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);

        public static TdsType Fixed(byte type, int len)
        {
            return new TdsType { Type = type, MaxLen = len };
        }

        /// <summary>decimal(p,s), always 17 bytes long as SqlClient writes it (also in bulk rows).</summary>
        public static TdsType Decimal(byte precision, byte scale)
        {
            return new TdsType { Type = 0x6A, Precision = precision, Scale = scale, MaxLen = 17 };
        }

        /// <summary>nvarchar(n), or nvarchar(max) above 4000 characters.</summary>
        public static TdsType NVarChar(long chars)
        {
            return new TdsType { Type = 0xE7, MaxLen = chars <= 0 || chars > 4000 ? 0xFFFF : (int)chars * 2, Collation = DefaultCollation };
        }

        /// <summary>varbinary(n), or varbinary(max) above 8000 bytes.</summary>
        public static TdsType VarBinary(long bytes)
        {
            return new TdsType { Type = 0xA5, MaxLen = bytes <= 0 || bytes > 8000 ? 0xFFFF : (int)bytes };
        }

        public bool IsString
        {
            get { return Type == 0xA7 || Type == 0xAF || Type == 0xE7 || Type == 0xEF; }
        }

        bool IsUShortLen
        {
            get { return IsString || Type == 0xA5 || Type == 0xAD; }
        }

        bool IsPlp
        {
            get { return IsUShortLen && MaxLen == 0xFFFF; }
        }

        static int TimeLength(int scale)
        {
            return scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
        }

        public static TdsType Read(BinaryReader r)
        {
            TdsType t = new TdsType { Type = r.ReadByte() };
            switch (t.Type)
            {
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:
                    t.MaxLen = r.ReadByte();
                    break;
                case 0x6A: case 0x6C:
                    t.MaxLen = r.ReadByte();
                    t.Precision = r.ReadByte();
                    t.Scale = r.ReadByte();
                    break;
                case 0x28:
                    break;
                case 0x29: case 0x2A: case 0x2B:
                    t.Scale = r.ReadByte();
                    break;
                case 0xA5: case 0xAD:
                    t.MaxLen = r.ReadUInt16();
                    break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    t.MaxLen = r.ReadUInt16();
                    t.Collation = r.ReadBytes(5);
                    break;
                default:
                    // Types not listed here, such as xml, sql_variant, text, ntext, image, UDT and
                    // table-valued parameters, throw and so close the connection. SQL Server
                    // accepts them.
                    throw new NotSupportedException("The SQL Server stand-in does not handle TDS type 0x" + t.Type.ToString("X2"));
            }
            return t;
        }

        public void Write(BinaryWriter w)
        {
            w.Write(Type);
            switch (Type)
            {
                case 0x6A: case 0x6C:
                    w.Write((byte)MaxLen);
                    w.Write(Precision);
                    w.Write(Scale);
                    break;
                case 0x28:
                    break;
                case 0x29: case 0x2A: case 0x2B:
                    w.Write(Scale);
                    break;
                default:
                    if (IsUShortLen)
                    {
                        w.Write((ushort)MaxLen);
                        if (IsString)
                            w.Write(Collation ?? DefaultCollation);
                    }
                    else
                    {
                        w.Write((byte)MaxLen);
                    }
                    break;
            }
        }

        /// <summary>Reads one value of this type (DBNull for NULL), as the client sends it.</summary>
        public object ReadValue(BinaryReader r)
        {
            byte[] data;
            if (IsPlp)
            {
                ulong total = r.ReadUInt64();
                if (total == ulong.MaxValue)
                    return DBNull.Value;
                MemoryStream ms = new MemoryStream();
                for (uint chunk = r.ReadUInt32(); chunk != 0; chunk = r.ReadUInt32())
                    ms.Write(r.ReadBytes((int)chunk), 0, (int)chunk);
                data = ms.ToArray();
            }
            else if (IsUShortLen)
            {
                ushort len = r.ReadUInt16();
                if (len == 0xFFFF)
                    return DBNull.Value;
                data = r.ReadBytes(len);
            }
            else
            {
                byte len = r.ReadByte();
                if (len == 0)
                    return DBNull.Value;
                data = r.ReadBytes(len);
            }
            return Decode(data);
        }

        object Decode(byte[] b)
        {
            switch (Type)
            {
                case 0xA5: case 0xAD:
                    return b;
                case 0xA7: case 0xAF:
                    // varchar values are decoded with the code page set at start-up, not with the
                    // collation the client sent with the type, which is read but not used.
                    return Ansi.GetString(b);
                case 0xE7: case 0xEF:
                    return Encoding.Unicode.GetString(b);
                case 0x26:
                    switch (b.Length)
                    {
                        case 1: return b[0];
                        case 2: return BitConverter.ToInt16(b, 0);
                        case 4: return BitConverter.ToInt32(b, 0);
                        default: return BitConverter.ToInt64(b, 0);
                    }
                case 0x68:
                    return b[0] != 0;
                case 0x6D:
                    return b.Length == 4 ? (object)BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case 0x6E:
                    return b.Length == 4 ? BitConverter.ToInt32(b, 0) / 10000m
                        : (((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
                case 0x6F:
                    if (b.Length == 4)
                        return Epoch1900.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                    return Epoch1900.AddDays(BitConverter.ToInt32(b, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)));
                case 0x24:
                    return new Guid(b);
                case 0x6A: case 0x6C:
                    BigInteger mag = new BigInteger(b.AsSpan(1), true);
                    decimal d = (decimal)mag / (decimal)BigInteger.Pow(10, Scale);
                    return b[0] == 1 ? d : -d;
                case 0x28:
                    return DateTime.MinValue.AddDays(ReadUInt(b, 0, 3));
                case 0x29:
                    return new TimeSpan(TimeTicks(b, 0, b.Length));
                case 0x2A:
                    return DateTime.MinValue.AddDays(ReadUInt(b, b.Length - 3, 3)).AddTicks(TimeTicks(b, 0, b.Length - 3));
                default: // 0x2B datetimeoffset: UTC time, date, offset in minutes
                    DateTime utc = DateTime.MinValue.AddDays(ReadUInt(b, b.Length - 5, 3)).AddTicks(TimeTicks(b, 0, b.Length - 5));
                    TimeSpan offset = TimeSpan.FromMinutes(BitConverter.ToInt16(b, b.Length - 2));
                    return new DateTimeOffset(utc + offset, offset);
            }
        }

        static long ReadUInt(byte[] b, int start, int count)
        {
            long v = 0;
            for (int i = count - 1; i >= 0; i--)
                v = (v << 8) | b[start + i];
            return v;
        }

        long TimeTicks(byte[] b, int start, int count)
        {
            return ReadUInt(b, start, count) * (long)Math.Pow(10, 7 - Scale);
        }

        /// <summary>Writes a value (null or DBNull for NULL) in this type, converting MariaDB's .NET value.</summary>
        public void WriteValue(BinaryWriter w, object v)
        {
            bool isNull = v == null || v is DBNull;
            if (IsUShortLen)
            {
                byte[] data = isNull ? null : Encode(v);
                if (IsPlp)
                {
                    if (data == null)
                    {
                        w.Write(ulong.MaxValue);
                        return;
                    }
                    w.Write((ulong)data.Length);
                    if (data.Length > 0)
                    {
                        w.Write((uint)data.Length);
                        w.Write(data);
                    }
                    w.Write(0u);
                    return;
                }
                if (data == null)
                {
                    w.Write((ushort)0xFFFF);
                    return;
                }
                if (data.Length > MaxLen)
                    throw new InvalidOperationException("value longer than its column (" + data.Length + " > " + MaxLen + " bytes)");
                w.Write((ushort)data.Length);
                w.Write(data);
                return;
            }
            if (isNull)
            {
                w.Write((byte)0);
                return;
            }
            switch (Type)
            {
                case 0x26:
                    long n = v is ulong ? unchecked((long)(ulong)v) : Convert.ToInt64(v);
                    w.Write((byte)MaxLen);
                    if (MaxLen == 1) w.Write(unchecked((byte)n));
                    else if (MaxLen == 2) w.Write((short)n);
                    else if (MaxLen == 4) w.Write((int)n);
                    else w.Write(n);
                    break;
                case 0x68:
                    w.Write((byte)1);
                    w.Write(Convert.ToBoolean(v) ? (byte)1 : (byte)0);
                    break;
                case 0x6D:
                    w.Write((byte)MaxLen);
                    if (MaxLen == 4) w.Write(Convert.ToSingle(v));
                    else w.Write(Convert.ToDouble(v));
                    break;
                case 0x6E:
                    long money = (long)Math.Round(Convert.ToDecimal(v) * 10000m);
                    w.Write((byte)MaxLen);
                    if (MaxLen == 4) w.Write((int)money);
                    else
                    {
                        w.Write((int)(money >> 32));
                        w.Write((uint)money);
                    }
                    break;
                case 0x6F:
                    DateTime dt = ToDateTime(v);
                    w.Write((byte)MaxLen);
                    if (MaxLen == 4)
                    {
                        w.Write((ushort)(dt.Date - Epoch1900).TotalDays);
                        w.Write((ushort)Math.Round(dt.TimeOfDay.TotalMinutes));
                        break;
                    }
                    long ticks300 = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    int days = (int)(dt.Date - Epoch1900).TotalDays;
                    if (ticks300 >= 300L * 86400)
                    {
                        days++;
                        ticks300 = 0;
                    }
                    w.Write(days);
                    w.Write((uint)ticks300);
                    break;
                case 0x24:
                    w.Write((byte)16);
                    w.Write((v is Guid ? (Guid)v : Guid.Parse(Convert.ToString(v))).ToByteArray());
                    break;
                case 0x6A: case 0x6C:
                    WriteDecimal(w, Convert.ToDecimal(v));
                    break;
                case 0x28:
                    w.Write((byte)3);
                    WriteUInt(w, (long)(ToDateTime(v).Date - DateTime.MinValue).TotalDays, 3);
                    break;
                case 0x29:
                    w.Write((byte)TimeLength(Scale));
                    WriteTime(w, v is TimeSpan ? ((TimeSpan)v).Ticks : ToDateTime(v).TimeOfDay.Ticks);
                    break;
                case 0x2A:
                    DateTime d2 = ToDateTime(v);
                    w.Write((byte)(TimeLength(Scale) + 3));
                    WriteTime(w, d2.TimeOfDay.Ticks);
                    WriteUInt(w, (long)(d2.Date - DateTime.MinValue).TotalDays, 3);
                    break;
                default: // 0x2B
                    DateTimeOffset dto = v is DateTimeOffset ? (DateTimeOffset)v : new DateTimeOffset(ToDateTime(v), TimeSpan.Zero);
                    DateTime u = dto.UtcDateTime;
                    w.Write((byte)(TimeLength(Scale) + 5));
                    WriteTime(w, u.TimeOfDay.Ticks);
                    WriteUInt(w, (long)(u.Date - DateTime.MinValue).TotalDays, 3);
                    w.Write((short)dto.Offset.TotalMinutes);
                    break;
            }
        }

        static DateTime ToDateTime(object v)
        {
            if (v is DateTimeOffset)
                return ((DateTimeOffset)v).DateTime;
            return Convert.ToDateTime(v, System.Globalization.CultureInfo.InvariantCulture);
        }

        byte[] Encode(object v)
        {
            if (Type == 0xA5 || Type == 0xAD)
                return v as byte[] ?? Encoding.UTF8.GetBytes(Text(v));
            string s = v is byte[] ? Encoding.UTF8.GetString((byte[])v) : Text(v);
            // Non-Unicode strings are always encoded with that same start-up code page.
            return Type == 0xE7 || Type == 0xEF ? Encoding.Unicode.GetBytes(s) : Ansi.GetBytes(s);
        }

        static string Text(object v)
        {
            if (v is DateTime)
                return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF").TrimEnd('.');
            return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
        }

        void WriteTime(BinaryWriter w, long ticks)
        {
            WriteUInt(w, ticks / (long)Math.Pow(10, 7 - Scale), TimeLength(Scale));
        }

        static void WriteUInt(BinaryWriter w, long v, int count)
        {
            for (int i = 0; i < count; i++, v >>= 8)
                w.Write((byte)v);
        }

        void WriteDecimal(BinaryWriter w, decimal d)
        {
            decimal rounded = Math.Round(d, Scale, MidpointRounding.AwayFromZero);
            BigInteger mag = ScaledMagnitude(rounded);
            byte[] bytes = mag.ToByteArray(true);
            int len = MaxLen;
            if (bytes.Length > len - 1)
                throw new OverflowException("decimal value " + d + " does not fit numeric(" + Precision + "," + Scale + ")");
            w.Write((byte)len);
            w.Write(rounded < 0 ? (byte)0 : (byte)1);
            w.Write(bytes);
            for (int i = bytes.Length; i < len - 1; i++)
                w.Write((byte)0);
        }

        BigInteger ScaledMagnitude(decimal d)
        {
            int[] bits = decimal.GetBits(d);
            BigInteger mag = ((BigInteger)(uint)bits[2] << 64) | ((BigInteger)(uint)bits[1] << 32) | (uint)bits[0];
            int scale = (bits[3] >> 16) & 0xFF;
            return scale <= Scale ? mag * BigInteger.Pow(10, Scale - scale) : mag / BigInteger.Pow(10, scale - Scale);
        }
    }
}
