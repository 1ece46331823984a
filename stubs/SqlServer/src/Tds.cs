// Stands in for SQL Server's network side: TDS 7.4 packets and tokens (PRELOGIN, LOGIN7,
// LOGINACK, ENVCHANGE, INFO/ERROR, COLMETADATA, ROW, DONE, RPC parameters), as System.Data.SqlClient
// sends and reads them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    static class Tds
    {
        public const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, TransMgr = 14, Login7 = 16, PreLogin = 18;
        public const ushort DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttn = 0x20;
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    }

    class Packets
    {
        readonly Stream s;
        public int PacketSize = 4096;
        public Packets(Stream s) { this.s = s; }

        public bool Reset; // the client asked for the session to be reset before this request

        /// Reads one message (every packet up to end-of-message). Returns false at end of stream.
        public bool Read(out byte type, out byte[] data)
        {
            var ms = new MemoryStream(); type = 0; data = null; Reset = false;
            var h = new byte[8];
            while (true)
            {
                if (!Fill(h, 8)) return false;
                type = h[0];
                if ((h[1] & 0x18) != 0) Reset = true;
                int len = (h[2] << 8) | h[3];
                var body = new byte[Math.Max(0, len - 8)];
                if (!Fill(body, body.Length)) return false;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 0x01) != 0) break;
            }
            data = ms.ToArray();
            return true;
        }

        bool Fill(byte[] b, int n)
        {
            int got = 0;
            while (got < n) { int r = s.Read(b, got, n - got); if (r <= 0) return false; got += r; }
            return true;
        }

        public void Send(byte type, byte[] payload)
        {
            int max = PacketSize - 8, off = 0; byte id = 1;
            do
            {
                int n = Math.Min(max, payload.Length - off);
                var p = new byte[n + 8];
                p[0] = type; p[1] = (byte)(off + n >= payload.Length ? 1 : 0);
                // Bytes 4 and 5 carry the same SPID for every session in this stub, whereas SQL
                // Server puts each session's own id there.
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[4] = 0; p[5] = 0x33; p[6] = id++; p[7] = 0;
                Buffer.BlockCopy(payload, off, p, 8, n);
                s.Write(p, 0, p.Length);
                off += n;
            } while (off < payload.Length);
            s.Flush();
        }
    }

    /// Builds a token stream.
    class TokenWriter
    {
        public readonly MemoryStream Ms = new MemoryStream();
        int lastDoneStatus = -1;

        public void U8(int v) => Ms.WriteByte((byte)v);
        public void U16(int v) { U8(v); U8(v >> 8); }
        public void U32(long v) { U16((int)(v & 0xFFFF)); U16((int)((v >> 16) & 0xFFFF)); }
        public void U64(long v) { U32(v & 0xFFFFFFFFL); U32((v >> 32) & 0xFFFFFFFFL); }
        public void Bytes(byte[] b) => Ms.Write(b, 0, b.Length);
        public void BVarChar(string s) { s ??= ""; U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void USVarChar(string s) { s ??= ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        byte[] Sub(Action<TokenWriter> f) { var w = new TokenWriter(); f(w); return w.Ms.ToArray(); }

        public void EnvChange(int type, string nv, string ov)
        {
            var b = Sub(w => { w.U8(type); w.BVarChar(nv); w.BVarChar(ov); });
            U8(0xE3); U16(b.Length); Bytes(b);
        }

        public void EnvCollation()
        {
            var b = Sub(w => { w.U8(7); w.U8(5); w.Bytes(Tds.Collation); w.U8(0); });
            U8(0xE3); U16(b.Length); Bytes(b);
        }

        public void Message(bool error, int number, byte cls, string msg, string server, int line = 1)
        {
            // State is always 1 and the procedure name empty in this stub, whereas SQL Server
            // sends the error's real state and the procedure that raised it.
            var b = Sub(w => { w.U32(number); w.U8(1); w.U8(cls); w.USVarChar(msg); w.BVarChar(server); w.BVarChar(""); w.U32(line); });
            U8(error ? 0xAA : 0xAB); U16(b.Length); Bytes(b);
        }

        public void LoginAck()
        {
            // Fixed TDS interface and program version bytes go out, whereas SQL Server reports its
            // own version.
            var b = Sub(w => { w.U8(1); w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); w.BVarChar("Microsoft SQL Server"); w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 }); });
            U8(0xAD); U16(b.Length); Bytes(b);
        }

        public void Done(int token, int status, int curCmd, long count)
        {
            U8(token); lastDoneStatus = (int)Ms.Position; U16(status); U16(curCmd); U64(count);
        }

        /// Clears DONE_MORE on the last DONE written, making it the final one.
        public bool FinishLast()
        {
            if (lastDoneStatus < 0) return false;
            var buf = Ms.GetBuffer(); buf[lastDoneStatus] &= 0xFE; return true;
        }

        public void ReturnStatus(int v) { U8(0x79); U32(v); }

        // ---- results ----
        public void ColMetadata(List<(string Name, SqlType Type)> cols)
        {
            U8(0x81); U16(cols.Count);
            foreach (var (name, t) in cols)
            {
                // Every column is flagged nullable here whatever its definition, and UserType is
                // always 0, unlike SQL Server, which reports the column's real nullability.
                U32(0); U16(0x0001 | 0x0008);
                switch (t.Kind)
                {
                    case TypeKind.TinyInt: U8(0x26); U8(1); break;
                    case TypeKind.SmallInt: U8(0x26); U8(2); break;
                    case TypeKind.Int: U8(0x26); U8(4); break;
                    case TypeKind.BigInt: U8(0x26); U8(8); break;
                    case TypeKind.Bit: U8(0x68); U8(1); break;
                    case TypeKind.Float: U8(0x6D); U8(8); break;
                    case TypeKind.Real: U8(0x6D); U8(4); break;
                    // Decimal always takes 17 bytes here, and money and smallmoney arrive as
                    // decimal, where SQL Server sizes decimal by precision (5, 9, 13 or 17) and
                    // sends money as MONEYN.
                    case TypeKind.Decimal: U8(0x6A); U8(17); U8(t.Precision); U8(t.Scale); break;
                    case TypeKind.DateTime: U8(0x6F); U8(8); break;
                    case TypeKind.Date: U8(0x28); break;
                    case TypeKind.Binary: U8(0xA5); U16(t.Length < 0 || t.Length > 8000 ? 0xFFFF : Math.Max(1, t.Length)); break;
                    // time, uniqueidentifier, xml and the other text-mapped types go out as
                    // nvarchar, so a client reads a string where SQL Server would send a TIME,
                    // GUID or XML type.
                    default: U8(0xE7); U16(t.Length < 0 || t.Length > 4000 ? 0xFFFF : Math.Max(1, t.Length) * 2); Bytes(Tds.Collation); break;
                }
                BVarChar(name);
            }
        }

        public void Row(List<(string Name, SqlType Type)> cols, object[] vals)
        {
            U8(0xD1);
            for (int i = 0; i < cols.Count; i++) Value(cols[i].Type, vals[i]);
        }

        void Value(SqlType t, object v)
        {
            switch (t.Kind)
            {
                case TypeKind.TinyInt: if (v == null) U8(0); else { U8(1); U8((int)(long)v); } break;
                case TypeKind.SmallInt: if (v == null) U8(0); else { U8(2); U16((int)(long)v); } break;
                case TypeKind.Int: if (v == null) U8(0); else { U8(4); U32((long)v & 0xFFFFFFFFL); } break;
                case TypeKind.BigInt: if (v == null) U8(0); else { U8(8); U64((long)v); } break;
                case TypeKind.Bit: if (v == null) U8(0); else { U8(1); U8((long)v != 0 ? 1 : 0); } break;
                case TypeKind.Float: if (v == null) U8(0); else { U8(8); U64(BitConverter.DoubleToInt64Bits((double)v)); } break;
                case TypeKind.Real: if (v == null) U8(0); else { U8(4); U32(BitConverter.SingleToInt32Bits((float)(double)v) & 0xFFFFFFFFL); } break;
                case TypeKind.Decimal:
                    if (v == null) { U8(0); break; }
                    {
                        decimal d;
                        // The value passes through double, so a decimal with more than about
                        // fifteen significant digits loses its low digits, unlike SQL Server's
                        // exact decimal.
                        try { d = Math.Round((decimal)(double)v, t.Scale, MidpointRounding.AwayFromZero); }
                        catch (OverflowException) { throw new SqlError(8115, "Arithmetic overflow error converting float to data type numeric."); }
                        var mag = BigInteger.Abs(new BigInteger(d * (decimal)Math.Pow(10, t.Scale)));
                        U8(17); U8(d < 0 ? 0 : 1);
                        var mb = mag.ToByteArray(); var fixedB = new byte[16];
                        Array.Copy(mb, fixedB, Math.Min(16, mb.Length));
                        Bytes(fixedB);
                    }
                    break;
                case TypeKind.DateTime:
                    if (v == null) { U8(0); break; }
                    {
                        var d = SqlType.ToDate(v);
                        if (d < new DateTime(1753, 1, 1)) throw new SqlError(242, "The conversion of a varchar data type to a datetime data type resulted in an out-of-range value.");
                        int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                        long ticks = (long)Math.Round(d.TimeOfDay.Ticks / (double)TimeSpan.TicksPerSecond * 300);
                        if (ticks >= 300L * 86400) { days++; ticks = 0; }
                        U8(8); U32(days & 0xFFFFFFFFL); U32(ticks);
                    }
                    break;
                case TypeKind.Date:
                    if (v == null) { U8(0); break; }
                    {
                        int days = (SqlType.ToDate(v).Date - DateTime.MinValue).Days;
                        U8(3); U8(days); U8(days >> 8); U8(days >> 16);
                    }
                    break;
                case TypeKind.Binary:
                    {
                        var b = (byte[])v;
                        if (t.Length < 0 || t.Length > 8000) Plp(b);
                        else if (b == null) U16(0xFFFF); else { U16(b.Length); Bytes(b); }
                    }
                    break;
                default:
                    {
                        var b = v == null ? null : Encoding.Unicode.GetBytes((string)v);
                        if (t.Length < 0 || t.Length > 4000) Plp(b);
                        else if (b == null) U16(0xFFFF); else { U16(b.Length); Bytes(b); }
                    }
                    break;
            }
        }

        void Plp(byte[] b)
        {
            if (b == null) { U64(-1); return; }
            U64(b.Length);
            if (b.Length > 0) { U32(b.Length); Bytes(b); }
            U32(0);
        }
    }

    /// Reads little-endian TDS fields from a request.
    class TdsReader
    {
        readonly byte[] b; public int Pos;
        public TdsReader(byte[] b, int pos = 0) { this.b = b; Pos = pos; }
        public bool More => Pos < b.Length;
        public int U8() => b[Pos++];
        public int U16() { int v = b[Pos] | (b[Pos + 1] << 8); Pos += 2; return v; }
        public long U32() { long v = (uint)(b[Pos] | (b[Pos + 1] << 8) | (b[Pos + 2] << 16) | (b[Pos + 3] << 24)); Pos += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
        public byte[] Take(int n) { var r = new byte[n]; Buffer.BlockCopy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Unicode(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() => Unicode(U8());

        public void SkipAllHeaders()
        {
            if (b.Length < 4) return;
            long total = BitConverter.ToUInt32(b, Pos);
            // The ALL_HEADERS block, including any transaction descriptor, is skipped unread,
            // whereas SQL Server uses it to tie the request to a transaction.
            if (total >= 4 && total <= b.Length - Pos) Pos += (int)total;
        }

        byte[] PlpBytes()
        {
            long total = I64();
            if (total == -1) return null;
            var ms = new MemoryStream();
            while (true) { long n = U32(); if (n == 0) break; ms.Write(b, Pos, (int)n); Pos += (int)n; }
            return ms.ToArray();
        }

        /// Reads a TYPE_INFO and the value after it, as a SQLite value (long, double, string, byte[] or null).
        public object TypedValue()
        {
            int type = U8();
            switch (type)
            {
                case 0x1F: return null;
                case 0x30: return (long)U8();
                case 0x32: return (long)(U8() != 0 ? 1 : 0);
                case 0x34: return (long)(short)U16();
                case 0x38: return (long)(int)U32();
                case 0x7F: return I64();
                case 0x3B: { var v = BitConverter.ToSingle(b, Pos); Pos += 4; return (double)v; }
                case 0x3E: { var v = BitConverter.ToDouble(b, Pos); Pos += 8; return v; }
                case 0x3D: return DateTime8();
                case 0x3A: { int days = U16(); int mins = U16(); return SqlType.DateText(new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins)); }
                case 0x3C: return Money8();
                case 0x7A: return (int)U32() / 10000.0;
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        U8(); int len = U8();
                        if (len == 0) return null;
                        switch (type)
                        {
                            case 0x26: return len == 1 ? U8() : len == 2 ? (short)U16() : len == 4 ? (long)(int)U32() : I64();
                            case 0x68: return (long)(U8() != 0 ? 1 : 0);
                            case 0x6D: if (len == 4) { var f = BitConverter.ToSingle(b, Pos); Pos += 4; return (double)f; } else { var d = BitConverter.ToDouble(b, Pos); Pos += 8; return d; }
                            case 0x6E: if (len == 4) return (int)U32() / 10000.0; return Money8();
                            case 0x6F: if (len == 4) { int days = U16(); int mins = U16(); return SqlType.DateText(new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins)); } return DateTime8();
                            default: return new Guid(Take(16)).ToString().ToUpperInvariant();
                        }
                    }
                case 0x6A: case 0x6C:
                    {
                        U8(); U8(); int scale = U8(); int len = U8();
                        if (len == 0) return null;
                        int sign = U8(); var mag = new BigInteger(Take(len - 1), isUnsigned: true);
                        // An incoming decimal is turned into a double, so precision beyond about
                        // fifteen digits is lost, where SQL Server keeps the exact value.
                        var d = (double)mag / Math.Pow(10, scale);
                        return sign == 0 ? -d : d;
                    }
                case 0x28: { int len = U8(); if (len == 0) return null; int days = U8() | (U8() << 8) | (U8() << 16); return DateTime.MinValue.AddDays(days).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        int scale = U8(); int len = U8();
                        if (len == 0) return null;
                        int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        long t = 0; for (int i = 0; i < tlen; i++) t |= (long)U8() << (8 * i);
                        var time = TimeSpan.FromTicks(t * (long)Math.Pow(10, 7 - scale));
                        if (type == 0x29) return time.ToString(@"hh\:mm\:ss\.fff", CultureInfo.InvariantCulture);
                        int days = U8() | (U8() << 8) | (U8() << 16);
                        // The datetimeoffset offset is read and dropped, and any fraction below a
                        // millisecond is lost in the text form, whereas SQL Server keeps both.
                        if (type == 0x2B) U16();
                        return SqlType.DateText(DateTime.MinValue.AddDays(days) + time);
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                    {
                        int max = U16(); Take(5);
                        bool uni = type == 0xE7 || type == 0xEF;
                        byte[] raw;
                        if (max == 0xFFFF) raw = PlpBytes();
                        else { int len = U16(); raw = len == 0xFFFF ? null : Take(len); }
                        if (raw == null) return null;
                        // varchar bytes are decoded as Latin-1 whatever collation the five skipped
                        // bytes name, whereas SQL Server uses the collation's code page.
                        return uni ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
                    }
                case 0xA5: case 0xAD:
                    {
                        int max = U16();
                        if (max == 0xFFFF) return PlpBytes();
                        int len = U16(); return len == 0xFFFF ? null : Take(len);
                    }
                case 0x63: case 0x23: case 0x22:
                    {
                        U32(); if (type != 0x22) Take(5);
                        long len = U32();
                        if (len == 0xFFFFFFFFL) return null;
                        var raw = Take((int)len);
                        return type == 0x63 ? Encoding.Unicode.GetString(raw) : type == 0x23 ? Encoding.Latin1.GetString(raw) : (object)raw;
                    }
                case 0xF1:
                    {
                        if (U8() != 0) { BVarChar(); BVarChar(); Unicode(U16()); }
                        var raw = PlpBytes(); return raw == null ? null : Encoding.Unicode.GetString(raw);
                    }
                // Types absent above, such as sql_variant and table-valued parameters, fail here,
                // though SQL Server accepts them as RPC parameters.
                default: throw new SqlError(8009, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Parameter has an unknown data type 0x" + type.ToString("X2") + ".");
            }
        }

        string DateTime8()
        {
            int days = (int)U32(); long ticks = U32();
            return SqlType.DateText(new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)(ticks * (TimeSpan.TicksPerSecond / 300.0))));
        }
        double Money8() { long hi = (int)U32(); long lo = U32(); return ((hi << 32) | lo) / 10000.0; }
    }
}
