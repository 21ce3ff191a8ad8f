// Stand-in for Microsoft SQL Server, used to run this back end and its tests on a machine without
// SQL Server. Not product code. This file: writes the token stream of a reply (MS-TDS 7.4 tokens).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    /// <summary>A result set read from SQLite: column names, declared types and raw values
    /// (long, double, string, byte[] or null).</summary>
    public sealed class ResultSet
    {
        public List<string> Names = new List<string>();
        public List<string> DeclaredTypes = new List<string>();
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>The tokens of one reply message.</summary>
    public sealed class TdsReply
    {
        public const int DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttention = 0x20;
        public const int CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
        // Chinese_PRC_CI_AS: LCID 0x0804, ignore case/kana/width, Windows collation (code page 936).
        public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };

        enum Kind { Int, BigInt, Float, Decimal, DateTime, Bit, Guid, NVarChar, VarBinary }

        readonly MemoryStream buf = new MemoryStream();
        long lastDoneStatusAt = -1;
        public bool HasError;

        public byte[] ToArray() { return buf.ToArray(); }

        void Byte(int b) { buf.WriteByte((byte)b); }
        void UShort(int v) { Byte(v); Byte(v >> 8); }
        void Int(int v) { UShort(v); UShort(v >> 16); }
        void Long(long v) { Int((int)v); Int((int)(v >> 32)); }
        void Bytes(byte[] b) { buf.Write(b, 0, b.Length); }
        void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        void UsVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        /// <summary>Writes a token with a USHORT length: the body is built first.</summary>
        void Sized(int token, Action<TdsReply> body)
        {
            var inner = new TdsReply();
            body(inner);
            byte[] b = inner.ToArray();
            Byte(token);
            UShort(b.Length);
            Bytes(b);
        }

        /// <summary>
        /// The reply always announces TDS 7.4 and a fixed server version in this stub, whatever the
        /// client sent; SQL Server reports the version it runs and the TDS version it agreed with
        /// the client.
        /// </summary>
        public void LoginAck(string progName)
        {
            Sized(0xAD, t =>
            {
                t.Byte(1);
                t.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                t.BVarChar(progName);
                t.Bytes(new byte[] { 14, 0, 0x07, 0xD0 });
            });
        }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            Sized(0xE3, t => { t.Byte(type); t.BVarChar(newValue); t.BVarChar(oldValue); });
        }

        public void EnvChangeBytes(int type, byte[] newValue, byte[] oldValue)
        {
            Sized(0xE3, t =>
            {
                t.Byte(type);
                t.Byte(newValue.Length); t.Bytes(newValue);
                t.Byte(oldValue.Length); t.Bytes(oldValue);
            });
        }

        public void Error(int number, string message)
        {
            HasError = true;
            if (message.Length > 4000) message = message.Substring(0, 4000);
            Sized(0xAA, t =>
            {
                t.Int(number); t.Byte(1); t.Byte(16);
                t.UsVarChar(message); t.BVarChar("SqlServerStandIn"); t.BVarChar(""); t.Int(1);
            });
        }

        /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF).</summary>
        public void Done(int token, int status, int curCmd, long rowCount)
        {
            Byte(token);
            lastDoneStatusAt = buf.Position;
            UShort(status); UShort(curCmd); Long(rowCount);
        }

        /// <summary>Ends a batch: the last DONE loses its "more" bit, or a final DONE is added.</summary>
        public void FinishBatch()
        {
            if (lastDoneStatusAt < 0)
            {
                Done(0xFD, HasError ? DoneError : 0, 0, 0);
                return;
            }
            byte[] b = buf.GetBuffer();
            b[lastDoneStatusAt] = (byte)(b[lastDoneStatusAt] & ~DoneMore);
        }

        public void ReturnStatus(int value) { Byte(0x79); Int(value); }

        public void Results(ResultSet rs)
        {
            int n = rs.Names.Count;
            var kinds = new Kind[n];
            var scales = new int[n];
            var plp = new bool[n];
            for (int c = 0; c < n; c++)
            {
                kinds[c] = ChooseKind(rs.DeclaredTypes[c], rs.Rows, c, out scales[c]);
                foreach (object[] row in rs.Rows)
                {
                    if (kinds[c] == Kind.NVarChar && row[c] != null && AsText(row[c]).Length > 4000) plp[c] = true;
                    if (kinds[c] == Kind.VarBinary && row[c] != null && AsBytes(row[c]).Length > 8000) plp[c] = true;
                }
            }
            Byte(0x81);
            UShort(n);
            for (int c = 0; c < n; c++)
            {
                // Every column goes out with user type 0 and is marked nullable and updatable,
                // whatever the source column allows. SQL Server reports each column's real
                // nullability, identity and other flags.
                Int(0);
                UShort(0x0009); // nullable, read/write
                WriteTypeInfo(kinds[c], scales[c], plp[c]);
                string name = rs.Names[c] ?? "";
                BVarChar(name.Length > 128 ? name.Substring(0, 128) : name);
            }
            foreach (object[] row in rs.Rows)
            {
                Byte(0xD1);
                for (int c = 0; c < n; c++) WriteValue(kinds[c], scales[c], plp[c], row[c]);
            }
        }

        void WriteTypeInfo(Kind kind, int scale, bool plp)
        {
            // Date and time columns all go out as the old datetime type, decimals always with
            // precision 38, money as decimal, and each text column with the fixed collation and a
            // limit of 8000 bytes or MAX. SQL Server sends each column's own type, precision,
            // collation and declared length.
            switch (kind)
            {
                case Kind.Int: Byte(0x26); Byte(4); break;
                case Kind.BigInt: Byte(0x26); Byte(8); break;
                case Kind.Float: Byte(0x6D); Byte(8); break;
                case Kind.Bit: Byte(0x68); Byte(1); break;
                case Kind.DateTime: Byte(0x6F); Byte(8); break;
                case Kind.Guid: Byte(0x24); Byte(16); break;
                case Kind.Decimal: Byte(0x6A); Byte(17); Byte(38); Byte(scale); break;
                case Kind.NVarChar: Byte(0xE7); UShort(plp ? 0xFFFF : 8000); Bytes(Collation); break;
                case Kind.VarBinary: Byte(0xA5); UShort(plp ? 0xFFFF : 8000); break;
            }
        }

        void WriteValue(Kind kind, int scale, bool plp, object v)
        {
            if (v == null)
            {
                if (kind == Kind.NVarChar || kind == Kind.VarBinary)
                {
                    if (plp) Long(-1); else UShort(0xFFFF);
                }
                else Byte(0);
                return;
            }
            switch (kind)
            {
                case Kind.Int: Byte(4); Int((int)ToLong(v)); break;
                case Kind.BigInt: Byte(8); Long(ToLong(v)); break;
                case Kind.Float: Byte(8); Long(BitConverter.DoubleToInt64Bits(ToDouble(v))); break;
                case Kind.Bit: Byte(1); Byte(ToBit(v) ? 1 : 0); break;
                case Kind.Guid: Byte(16); Bytes(ToGuid(v).ToByteArray()); break;
                case Kind.DateTime:
                    DateTime d = ToDateTime(v).Value;
                    Byte(8);
                    Int((d.Date - new DateTime(1900, 1, 1)).Days);
                    Int((int)Math.Min(Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond), 25919999));
                    break;
                case Kind.Decimal:
                    decimal m = Math.Abs(Math.Round(ToDecimal(v).Value, scale));
                    for (int i = 0; i < scale; i++) m *= 10;
                    int[] bits = decimal.GetBits(decimal.Truncate(m));
                    Byte(17); Byte(ToDecimal(v).Value < 0 ? 0 : 1);
                    Int(bits[0]); Int(bits[1]); Int(bits[2]); Int(0);
                    break;
                default:
                    byte[] b = kind == Kind.NVarChar ? Encoding.Unicode.GetBytes(AsText(v)) : AsBytes(v);
                    if (plp)
                    {
                        Long(b.Length);
                        if (b.Length > 0) { Int(b.Length); Bytes(b); }
                        Int(0);
                    }
                    else { UShort(b.Length); Bytes(b); }
                    break;
            }
        }

        /// <summary>The TDS type of a column: from the declared SQLite type when every value fits it,
        /// otherwise from the values.</summary>
        static Kind ChooseKind(string declared, List<object[]> rows, int c, out int scale)
        {
            scale = 0;
            string d = (declared ?? "").ToLowerInvariant();
            Kind? k = null;
            if (d.Contains("bigint")) k = Kind.BigInt;
            else if (d.Contains("int")) k = Kind.Int;
            else if (d.StartsWith("bit")) k = Kind.Bit;
            else if (d.Contains("date") || d.Contains("time")) k = Kind.DateTime;
            else if (d.Contains("uniqueidentifier")) k = Kind.Guid;
            else if (d.Contains("decimal") || d.Contains("numeric") || d.Contains("money"))
            {
                k = Kind.Decimal;
                Match m = Regex.Match(d, @"\(\s*\d+\s*,\s*(\d+)\s*\)");
                scale = m.Success ? Math.Min(int.Parse(m.Groups[1].Value), 28) : d.Contains("money") ? 4 : 0;
            }
            else if (d.Contains("float") || d.Contains("real") || d.Contains("double")) k = Kind.Float;
            else if (d.Contains("char") || d.Contains("text") || d.Contains("xml") || d == "sysname") k = Kind.NVarChar;
            else if (d.Contains("binary") || d.Contains("image") || d.Contains("blob")) k = Kind.VarBinary;
            if (k.HasValue && rows.TrueForAll(r => r[c] == null || Fits(k.Value, r[c]))) return k.Value;
            if (k == Kind.Int && rows.TrueForAll(r => r[c] == null || Fits(Kind.BigInt, r[c]))) return Kind.BigInt;
            scale = 0;
            bool any = false, allLong = true, allNumber = true, allBlob = true;
            foreach (object[] r in rows)
            {
                object v = r[c];
                if (v == null) continue;
                any = true;
                allLong &= v is long;
                allNumber &= v is long || v is double;
                allBlob &= v is byte[];
            }
            if (!any) return Kind.NVarChar;
            if (allLong) return rows.TrueForAll(r => r[c] == null || Fits(Kind.Int, r[c])) ? Kind.Int : Kind.BigInt;
            if (allNumber) return Kind.Float;
            if (allBlob) return Kind.VarBinary;
            return Kind.NVarChar;
        }

        static bool Fits(Kind kind, object v)
        {
            switch (kind)
            {
                case Kind.Int: return v is long l && l >= int.MinValue && l <= int.MaxValue;
                case Kind.BigInt: return v is long;
                case Kind.Float: return v is long || v is double || (v is string s && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out _));
                case Kind.Decimal: return ToDecimal(v).HasValue;
                case Kind.Bit: return v is long b ? b == 0 || b == 1 : v is string t && (t == "0" || t == "1" || t.Equals("true", StringComparison.OrdinalIgnoreCase) || t.Equals("false", StringComparison.OrdinalIgnoreCase));
                case Kind.DateTime: return ToDateTime(v).HasValue;
                case Kind.Guid: return (v is string g && Guid.TryParse(g, out _)) || (v is byte[] bytes && bytes.Length == 16);
                case Kind.VarBinary: return v is byte[];
                default: return true;
            }
        }

        static long ToLong(object v) { return (long)v; }
        static double ToDouble(object v) { return v is string s ? double.Parse(s, CultureInfo.InvariantCulture) : Convert.ToDouble(v, CultureInfo.InvariantCulture); }
        static bool ToBit(object v) { return v is long l ? l != 0 : (string)v == "1" || ((string)v).Equals("true", StringComparison.OrdinalIgnoreCase); }
        static Guid ToGuid(object v) { return v is byte[] b ? new Guid(b) : Guid.Parse((string)v); }

        static decimal? ToDecimal(object v)
        {
            try
            {
                if (v is long l) return l;
                if (v is double d) return (decimal)d;
                if (v is string s && decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal m)) return m;
            }
            catch (OverflowException)
            {
            }
            return null;
        }

        static readonly string[] DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd",
            "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss", "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd", "yyyyMMdd"
        };

        static DateTime? ToDateTime(object v)
        {
            if (v is string s && DateTime.TryParseExact(s.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d)
                && d.Year >= 1753)
                return d;
            return null;
        }

        static string AsText(object v)
        {
            if (v is string s) return s;
            if (v is double d) return d.ToString("R", CultureInfo.InvariantCulture);
            if (v is byte[] b) return Encoding.UTF8.GetString(b);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        static byte[] AsBytes(object v) { return v as byte[] ?? Encoding.UTF8.GetBytes(AsText(v)); }
    }
}
