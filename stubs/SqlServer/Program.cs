// Stand-in: not SQL Server. A small server that speaks enough of SQL Server's wire protocol (TDS)
// for Mono's System.Data.SqlClient and hands every query to SQLite (Mono.Data.Sqlite), so the SQL
// it runs is SQLite's. Every value goes out as NVARCHAR text.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Usage: SqlServer.exe PORT DATABASE-FILE. Listens on 127.0.0.1 at PORT, one thread per
    /// connection, all connections on the same SQLite database file.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                Session session = new Session(listener.AcceptTcpClient(), args[1]);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>
    /// One client connection: reads TDS messages and answers each with one tabular result.
    /// </summary>
    internal class Session
    {
        private const byte SqlBatch = 0x01, Attention = 0x06, TransactionManager = 0x0E, Login = 0x10, PreLogin = 0x12;
        private const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        private const string ServerName = "SqlServerStandIn";
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static long lastTransactionId;

        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly SqliteConnection database;
        private readonly MemoryStream reply = new MemoryStream();
        private readonly BinaryWriter writer;
        private byte[] transactionId;

        public Session(TcpClient client, string databaseFile)
        {
            this.client = client;
            stream = client.GetStream();
            database = new SqliteConnection("Data Source=" + databaseFile);
            writer = new BinaryWriter(reply, Encoding.Unicode);
        }

        public void Run()
        {
            try
            {
                database.Open();
                byte type, status;
                byte[] data;
                while (ReadMessage(out type, out status, out data))
                {
                    // On a reset-connection request only an open transaction is rolled back, and
                    // the reply for it is dropped. SQL Server also resets the rest of the session
                    // state, such as SET options and temporary tables.
                    if ((status & 0x08) != 0 && transactionId != null)
                    {
                        EndTransaction("ROLLBACK", 10);
                        reply.SetLength(0);
                    }
                    Answer(type, data);
                    SendReply();
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                database.Dispose();
                client.Close();
            }
        }

        private void Answer(byte type, byte[] data)
        {
            switch (type)
            {
                case PreLogin:
                    // VERSION (6 bytes) and ENCRYPTION = 2, not supported: the client stays on plain TCP.
                    writer.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 2 });
                    break;
                case Login:
                    // Any login is accepted without checking the user, password or database,
                    // unlike SQL Server, which rejects a failed login with an error.
                    WriteLoginAck();
                    WriteDone(0, 0);
                    break;
                case SqlBatch:
                    int headers = BitConverter.ToInt32(data, 0);
                    // The ALL_HEADERS block, including its transaction descriptor, is skipped
                    // unread, whereas SQL Server uses it to tie the batch to a transaction.
                    ExecuteBatch(Encoding.Unicode.GetString(data, headers, data.Length - headers));
                    break;
                case TransactionManager:
                    ChangeTransaction(BitConverter.ToUInt16(data, BitConverter.ToInt32(data, 0)));
                    break;
                case Attention:
                    // Attention is only acknowledged and cancels nothing, because each batch has
                    // already run to its end before the next message is read.
                    WriteDone(DoneAttention, 0);
                    break;
            }
        }

        private bool ReadMessage(out byte type, out byte status, out byte[] data)
        {
            MemoryStream message = new MemoryStream();
            type = status = 0;
            do
            {
                byte[] header = ReadExactly(8);
                if (header == null)
                {
                    data = null;
                    return false;
                }
                type = header[0];
                status = header[1];
                byte[] body = ReadExactly(((header[2] << 8) | header[3]) - 8);
                message.Write(body, 0, body.Length);
            } while ((status & 0x01) == 0);
            data = message.ToArray();
            return true;
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    return null;
                }
                read += n;
            }
            return buffer;
        }

        /// <summary>
        /// Sends the reply as tabular result packets of at most 4096 bytes.
        /// </summary>
        private void SendReply()
        {
            byte[] data = reply.ToArray();
            reply.SetLength(0);
            int offset = 0;
            do
            {
                int length = Math.Min(4088, data.Length - offset);
                bool last = offset + length == data.Length;
                byte[] header = { 0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, 1, 0 };
                stream.Write(header, 0, header.Length);
                stream.Write(data, offset, length);
                offset += length;
            } while (offset < data.Length);
        }

        private void ExecuteBatch(string sql)
        {
            try
            {
                using (SqliteCommand command = new SqliteCommand(sql, database))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    do
                    {
                        if (0 < reader.FieldCount)
                        {
                            WriteResultSet(reader);
                        }
                    } while (reader.NextResult());
                    int changes = reader.RecordsAffected;
                    WriteDone(changes < 0 ? (ushort)0 : DoneCount, Math.Max(changes, 0));
                }
            }
            catch (SqliteException e)
            {
                WriteError(e.Message);
                WriteDone(DoneError, 0);
            }
        }

        private void WriteResultSet(SqliteDataReader reader)
        {
            writer.Write((byte)0x81);
            writer.Write((ushort)reader.FieldCount);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i);
                writer.Write(0);
                writer.Write((ushort)1);
                writer.Write((byte)0xE7);
                writer.Write((ushort)8000);
                writer.Write(Collation);
                WriteByteLengthText(name.Length <= 128 ? name : name.Substring(0, 128));
            }
            long rows = 0;
            while (reader.Read())
            {
                writer.Write((byte)0xD1);
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    WriteValue(reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture));
                }
                rows++;
            }
            WriteDone(DoneMore | DoneCount, rows);
        }

        private void WriteValue(string value)
        {
            if (value == null)
            {
                writer.Write((ushort)0xFFFF);
                return;
            }
            byte[] bytes = Encoding.Unicode.GetBytes(value);
            writer.Write((ushort)bytes.Length);
            writer.Write(bytes);
        }

        /// <summary>
        /// Requests 5 (begin), 7 (commit) and 8 (rollback) of a TRANSACTION_MANAGER message.
        /// </summary>
        private void ChangeTransaction(ushort request)
        {
            if (request == 5)
            {
                new SqliteCommand("BEGIN", database).ExecuteNonQuery();
                transactionId = BitConverter.GetBytes(Interlocked.Increment(ref lastTransactionId));
                WriteEnvironmentChange(8, transactionId, new byte[0]);
            }
            else
            {
                // Any request other than 5 or 7 is treated as a rollback, whereas SQL Server
                // handles its other requests, such as save points, separately.
                EndTransaction(request == 7 ? "COMMIT" : "ROLLBACK", (byte)(request == 7 ? 9 : 10));
            }
            WriteDone(0, 0);
        }

        private void EndTransaction(string sql, byte changeType)
        {
            new SqliteCommand(sql, database).ExecuteNonQuery();
            WriteEnvironmentChange(changeType, new byte[0], transactionId);
            transactionId = null;
        }

        private void WriteLoginAck()
        {
            byte[] name = Encoding.Unicode.GetBytes(ServerName);
            writer.Write((byte)0xAD);
            writer.Write((ushort)(1 + 4 + 1 + name.Length + 4));
            writer.Write((byte)1);
            writer.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            writer.Write((byte)(name.Length / 2));
            writer.Write(name);
            writer.Write(new byte[] { 16, 0, 0, 0 });
        }

        private void WriteEnvironmentChange(byte changeType, byte[] newValue, byte[] oldValue)
        {
            writer.Write((byte)0xE3);
            writer.Write((ushort)(3 + newValue.Length + oldValue.Length));
            writer.Write(changeType);
            writer.Write((byte)newValue.Length);
            writer.Write(newValue);
            writer.Write((byte)oldValue.Length);
            writer.Write(oldValue);
        }

        private void WriteError(string message)
        {
            byte[] text = Encoding.Unicode.GetBytes(message);
            writer.Write((byte)0xAA);
            writer.Write((ushort)(4 + 1 + 1 + 2 + text.Length + 1 + ServerName.Length * 2 + 1 + 4));
            writer.Write(50000);
            writer.Write((byte)1);
            writer.Write((byte)16);
            writer.Write((ushort)(text.Length / 2));
            writer.Write(text);
            WriteByteLengthText(ServerName);
            writer.Write((byte)0);
            writer.Write(1);
        }

        private void WriteByteLengthText(string text)
        {
            writer.Write((byte)text.Length);
            writer.Write(Encoding.Unicode.GetBytes(text));
        }

        private void WriteDone(ushort status, long rows)
        {
            writer.Write((byte)0xFD);
            writer.Write(status);
            writer.Write((ushort)0);
            writer.Write(rows);
        }
    }
}
