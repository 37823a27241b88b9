// Stand-in for SQL Server: a small server that speaks SQL Server's wire protocol (TDS) on 127.0.0.1
// and hands each statement on to PostgreSQL, one PostgreSQL session per client connection, so that a
// temporary table lives on the session as on SQL Server. It translates only the T-SQL that the
// program sends. Arguments: the port, then the PostgreSQL connection string.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

static class StandIn
{
    const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;

    static void Main(string[] args)
    {
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        while (true)
        {
            var client = listener.AcceptTcpClient();
            Task.Run(() => Serve(client, args[1]));
        }
    }

    static void Serve(TcpClient client, string postgres)
    {
        using var stream = client.GetStream();
        using var db = new NpgsqlConnection(postgres);
        db.Open();
        try
        {
            for (byte[] message; (message = Read(stream, out byte type)) != null;)
            {
                var reply = new MemoryStream();
                var w = new BinaryWriter(reply);
                if (type == 0x12) // PRELOGIN: version 15.0.2000, encryption not supported
                    w.Write(new byte[] { 0, 0, 16, 0, 6, 1, 0, 22, 0, 1, 2, 0, 23, 0, 1, 0xFF, 15, 0, 7, 0xD0, 0, 0, 2, 0 });
                else if (type == 0x10) // LOGIN7
                {
                    // The login message is never read, so any user name and password are accepted,
                    // unlike SQL Server, which checks them.
                    Token(w, 0xE3, [1, .. BVarChar(db.Database), .. BVarChar("")]);
                    Token(w, 0xE3, [4, .. BVarChar("4096"), .. BVarChar("")]);
                    Token(w, 0xAD, [1, 0x74, 0, 0, 4, .. BVarChar("Stand-in"), 15, 0, 0, 0]);
                    Done(w, 0, 0, 0);
                }
                else if (type == 0x01) // SQL_BATCH after ALL_HEADERS
                {
                    int headers = BitConverter.ToInt32(message, 0);
                    Batch(w, db, Encoding.Unicode.GetString(message, headers, message.Length - headers));
                }
                else
                    Done(w, 0, 0, 0);
                Send(stream, reply.ToArray());
            }
        }
        catch (IOException) { }
    }

    static byte[] Read(Stream s, out byte type)
    {
        var message = new MemoryStream();
        var header = new byte[8];
        do
        {
            if (s.ReadAtLeast(header, 8, false) < 8) { type = 0; return null; }
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            s.ReadExactly(body);
            message.Write(body);
        } while ((header[1] & 1) == 0);
        type = header[0];
        return message.ToArray();
    }

    static void Send(Stream s, byte[] data)
    {
        byte packet = 1;
        for (int offset = 0; ;)
        {
            int n = Math.Min(4088, data.Length - offset);
            bool last = offset + n == data.Length;
            s.Write([4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, packet++, 0]);
            s.Write(data, offset, n);
            offset += n;
            if (last) return;
        }
    }

    static byte[] BVarChar(string s) => [(byte)s.Length, .. Encoding.Unicode.GetBytes(s)];

    static void Token(BinaryWriter w, byte token, byte[] body)
    {
        w.Write(token);
        w.Write((ushort)body.Length);
        w.Write(body);
    }

    static void Done(BinaryWriter w, ushort status, ushort command, long rows)
    {
        w.Write((byte)0xFD);
        w.Write(status);
        w.Write(command);
        w.Write(rows);
    }

    // Runs the batch statement by statement; a begin try ... end try begin catch ... end catch block
    // runs its catch part when the try part fails. Any other error ends the batch.
    static void Batch(BinaryWriter w, NpgsqlConnection db, string sql)
    {
        // Block comments are removed without nesting, unlike SQL Server, where block comments can
        // nest.
        sql = Regex.Replace(sql, @"/\*.*?\*/", " ", I);
        int done = 0;
        try
        {
            // Only a TRY block followed directly by its CATCH block is handled, one level deep;
            // SQL Server also runs nested TRY ... CATCH blocks.
            foreach (Match m in Regex.Matches(sql, @"begin\s+try\b(.*?)\bend\s+try\s*begin\s+catch\b(.*?)\bend\s+catch", I))
            {
                Run(w, db, sql[done..m.Index]);
                try { Run(w, db, m.Groups[1].Value); }
                catch (PostgresException) { Run(w, db, m.Groups[2].Value); }
                done = m.Index + m.Length;
            }
            Run(w, db, sql[done..]);
            Done(w, 0, 0, 0);
        }
        catch (PostgresException e)
        {
            var error = new BinaryWriter(new MemoryStream());
            // Each PostgreSQL error goes out as number 50000, state 1 and class 16, whatever it
            // was; SQL Server sends the number, state and severity of the actual error.
            error.Write(50000);
            error.Write((byte)1);
            error.Write((byte)16);
            error.Write((ushort)e.MessageText.Length);
            error.Write(Encoding.Unicode.GetBytes(e.MessageText));
            error.Write(BVarChar("Stand-in"));
            error.Write((byte)0);
            error.Write(0);
            Token(w, 0xAA, ((MemoryStream)error.BaseStream).ToArray());
            Done(w, 2, 0, 0);
        }
    }

    static void Run(BinaryWriter w, NpgsqlConnection db, string statements)
    {
        foreach (string statement in Split(statements))
        {
            using var command = new NpgsqlCommand(Translate(statement), db);
            using var reader = command.ExecuteReader();
            if (reader.FieldCount == 0)
            {
                Done(w, 0x11, 0, Math.Max(0, reader.RecordsAffected));
                continue;
            }
            // Column names as the SQL text spells them: PostgreSQL folds them to lower case.
            w.Write((byte)0x81);
            w.Write((ushort)reader.FieldCount);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                Type type = reader.GetFieldType(i);
                w.Write(0);
                w.Write((ushort)1);
                // Only int, long and bool keep their type; every other type, dates and decimals
                // included, goes out as Unicode text, unlike SQL Server, which sends each column
                // in its own type.
                if (type == typeof(int) || type == typeof(long))
                    w.Write([0x26, (byte)(type == typeof(int) ? 4 : 8)]);
                else if (type == typeof(bool))
                    w.Write([0x68, 1]);
                else // IsText
                    w.Write([0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34]);
                Match name = Regex.Match(statement, @"\b" + Regex.Escape(reader.GetName(i)) + @"\b", I);
                w.Write(BVarChar(name.Success ? name.Value : reader.GetName(i)));
            }
            long rows = 0;
            for (; reader.Read(); rows++)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    object value = reader.GetValue(i);
                    if (value is int or long or bool)
                    {
                        byte[] bytes = value is int n ? BitConverter.GetBytes(n) : value is long l ? BitConverter.GetBytes(l) : [(byte)((bool)value ? 1 : 0)];
                        w.Write((byte)bytes.Length);
                        w.Write(bytes);
                    }
                    else if (value is DBNull && IsText(reader.GetFieldType(i)))
                        w.Write((ushort)0xFFFF);
                    else if (value is DBNull)
                        w.Write((byte)0);
                    else
                    {
                        byte[] text = Encoding.Unicode.GetBytes(value.ToString());
                        w.Write((ushort)text.Length);
                        w.Write(text);
                    }
                }
            }
            Done(w, 0x11, 0xC1, rows);
        }
    }

    static bool IsText(Type type) => type != typeof(int) && type != typeof(long) && type != typeof(bool);

    // Splits at semicolons outside string literals.
    static IEnumerable<string> Split(string statements)
    {
        bool literal = false;
        int start = 0;
        for (int i = 0; i <= statements.Length; i++)
        {
            if (i < statements.Length && statements[i] == '\'')
                literal = !literal;
            else if (i == statements.Length || (statements[i] == ';' && !literal))
            {
                if (statements[start..i].Trim().Length > 0) yield return statements[start..i];
                start = i + 1;
            }
        }
    }

    // Replaces the pattern outside string literals only.
    static string Outside(string sql, string pattern, string replacement) =>
        Regex.Replace(sql, @"'(?:[^']|'')*'|" + pattern, m => m.Value.StartsWith('\'') ? m.Value : m.Result(replacement), I);

    /// <summary>
    /// T-SQL outside the forms rewritten below reaches PostgreSQL unchanged, so statements that SQL
    /// Server accepts may fail here.
    /// </summary>
    static string Translate(string sql)
    {
        // [server].[database].[dbo].[table] of the linked server: the database is a schema here.
        sql = Outside(sql, @"\[[^\]]*\]\.\[([^\]]*)\]\.\[dbo\]\.\[([^\]]*)\]", "\"$1\".$2");
        sql = Outside(sql, @"\[(\w+)\]", " $1 ");
        sql = Outside(sql, @"create\s+table\s+#", "create temp table tmp_");
        sql = Outside(sql, @"#(\w)", "tmp_$1");
        sql = Outside(sql, @"\bexists\s*\(\s*select\s*\*", "EXISTS(select 1"); // the list of EXISTS is not read
        sql = Outside(sql, @"\bnonclustered\s+", "");
        sql = Outside(sql, @"\bas\s+bit\)", "AS boolean)");
        sql = Outside(sql, @"^\s*delete\s+(\w+)\s+from\s+(\S+)\s+as\s+\1\b", "delete from $2 AS $1");
        sql = Outside(sql, @"^\s*update\s+(\w+)\s+set\s+\1\.(\w+)(.*?)\s+from\s+(\w+)\s+(?:as\s+)?\1\s+where\b", "UPDATE $4 $1 SET $2$3 WHERE");
        // SQL Server sorts NULL first in ascending order, PostgreSQL last.
        Match order = Regex.Match(sql, @"\border\s+by\s+([^()']*?)\s*$", I);
        if (order.Success)
            sql = sql[..order.Groups[1].Index] + string.Join(", ", order.Groups[1].Value.Split(',').Select(term => term + (Regex.IsMatch(term, @"\bdesc\s*$", I) ? " NULLS LAST" : " NULLS FIRST")));
        Match top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s", I);
        return top.Success ? "SELECT " + sql[top.Length..] + " LIMIT " + top.Groups[1].Value : sql;
    }
}
