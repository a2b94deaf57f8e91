// Stand-in for SQL Server (see README): speaks TDS, SQL Server's wire protocol, on 127.0.0.1 to the real
// System.Data.SqlClient (Encrypt=False), and hands each SQL batch and sp_executesql call to SqliteBackend.
// The protocol facts it rests on are in ../shared/tds-notes.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
	public class TdsServer
	{
		private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };	// SQL_Latin1_General_CP1_CI_AS
		private static readonly Encoding Windows1252 = CodePagesEncodingProvider.Instance.GetEncoding(1252);
		private readonly TcpListener listener;
		private readonly SqliteBackend backend;

		/// <summary>
		/// Builds the database from the schema file and listens on 127.0.0.1 at the port, until the process ends.
		/// </summary>
		public TdsServer(int port, string schemaPath)
		{
			backend = new SqliteBackend(schemaPath);
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			new Thread(() =>
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					new Thread(() => Serve(client)) { IsBackground = true }.Start();
				}
			}) { IsBackground = true }.Start();
		}

		private void Serve(TcpClient client)
		{
			int packetSize = 4096;
			using (client)
			using (NetworkStream stream = client.GetStream())
			{
				try
				{
					while (true)
					{
						byte[] message = ReadMessage(stream, out byte type);
						TokenWriter reply = new TokenWriter();
						switch (type)
						{
							case 0x12:	// PRELOGIN: VERSION, ENCRYPTION (not supported), INSTOPT, MARS; offsets from the payload start
								reply.Write(new byte[] { 0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF,
									0x10, 0x00, 0x07, 0xD0, 0x00, 0x00, 0x02, 0x00, 0x00 });
								break;
							case 0x10:	// LOGIN7: any login is let in
								packetSize = BitConverter.ToInt32(message, 8);
								Login(reply, packetSize);
								break;
							case 0x06:	// attention: acknowledged
								reply.Done(0x20, 0, 0);
								break;
							case 0x01:
							case 0x03:
								try
								{
									Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
									int headers = BitConverter.ToInt32(message, 0);
									string sql = type == 0x03 ? ReadRpc(message, headers, parameters) : Encoding.Unicode.GetString(message, headers, message.Length - headers);
									Answer(reply, backend.Execute(sql, parameters, out int changed), changed);
								}
								catch (Exception e) when (!(e is IOException))
								{
									reply = new TokenWriter();
									reply.Error(e.Message);
									reply.Done(0x02, 0, 0);
								}
								break;
							default:
								return;
						}
						WriteMessage(stream, reply.ToArray(), packetSize);
					}
				}
				catch (IOException)
				{
					// the client has gone
				}
			}
		}

		/// <summary>
		/// Reads one client message, joining its packets until the one marked last.
		/// </summary>
		private static byte[] ReadMessage(Stream stream, out byte type)
		{
			MemoryStream message = new MemoryStream();
			byte[] header = new byte[8];
			do
			{
				stream.ReadExactly(header, 0, 8);
				byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
				stream.ReadExactly(body, 0, body.Length);
				message.Write(body, 0, body.Length);
			}
			while ((header[1] & 0x01) == 0);
			type = header[0];
			return message.ToArray();
		}

		/// <summary>
		/// Writes one server message, split at the packet size.
		/// </summary>
		private static void WriteMessage(Stream stream, byte[] data, int packetSize)
		{
			int offset = 0;
			byte packetId = 1;
			do
			{
				int length = Math.Min(packetSize - 8, data.Length - offset);
				byte last = (byte)(offset + length == data.Length ? 0x01 : 0x00);
				stream.Write(new byte[] { 0x04, last, (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0 });
				stream.Write(data, offset, length);
				offset += length;
			}
			while (offset < data.Length);
		}

		private static void Login(TokenWriter reply, int packetSize)
		{
			reply.Write(new byte[] { 0xE3, 0x08, 0x00, 0x07, 0x05 });	// ENVCHANGE: SQL collation
			reply.Write(Collation);
			reply.Write((byte)0);	// old value: none
			reply.Write(new byte[] { 0xAD, 50, 0, 0x01, 0x74, 0x00, 0x00, 0x04 });	// LOGINACK: SQL, TDS 7.4
			reply.BVarChar("Microsoft SQL Server");
			reply.Write(new byte[] { 0x10, 0x00, 0x07, 0xD0 });
			string size = packetSize.ToString(CultureInfo.InvariantCulture);
			reply.Write((byte)0xE3);	// ENVCHANGE: packet size
			reply.Write((ushort)(1 + 1 + size.Length * 2 + 1 + 8));
			reply.Write((byte)0x04);
			reply.BVarChar(size);
			reply.BVarChar("4096");
			reply.Done(0, 0, 0);
		}

		/// <summary>
		/// An RPC call of sp_executesql: its @stmt is given back, its named parameters put into parameters.
		/// </summary>
		private static string ReadRpc(byte[] message, int at, Dictionary<string, object> parameters)
		{
			at += 4 + 2;	// FF FF 0A 00 (sp_executesql), option flags
			string sql = null;
			for (int index = 0; at < message.Length; index++)
			{
				string name = Encoding.Unicode.GetString(message, at + 1, message[at] * 2);
				at += 1 + message[at] * 2 + 1;	// name, status
				object value = ReadValue(message, ref at);
				if (index == 0)
				{
					sql = (string)value;
				}
				else if (index > 1)
				{
					parameters[name] = value;
				}
			}
			return sql;
		}

		/// <summary>
		/// One parameter's TYPE_INFO and value, as long, DateTime, string or DBNull.
		/// </summary>
		private static object ReadValue(byte[] data, ref int at)
		{
			byte type = data[at++];
			if (type == 0x26 || type == 0x68 || type == 0x6F)	// INTN, BITN, DATETIMN: max length, then length + value
			{
				int length = data[at + 1];
				int start = at + 2;
				at = start + length;
				if (length == 0)
				{
					return DBNull.Value;
				}
				if (type == 0x6F)	// days since 1900-01-01, 1/300 s since midnight
				{
					return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(data, start)).AddTicks(BitConverter.ToUInt32(data, start + 4) * TimeSpan.TicksPerSecond / 300);
				}
				return length == 8 ? BitConverter.ToInt64(data, start) : length == 4 ? BitConverter.ToInt32(data, start) : length == 2 ? BitConverter.ToInt16(data, start) : (long)data[start];
			}
			Encoding encoding = type == 0xA7 ? Windows1252 : Encoding.Unicode;
			byte[] bytes;
			if (type == 0x63)	// NTEXT: max length(4), collation, length(4) + data
			{
				int length = BitConverter.ToInt32(data, at + 9);
				at += 13;
				bytes = length == -1 ? null : data[at..(at += length)];
			}
			else if (type == 0xE7 || type == 0xA7)	// NVARCHAR, VARCHAR: max length(2), collation, length(2) + data or PLP
			{
				bool plp = BitConverter.ToUInt16(data, at) == 0xFFFF;
				at += 7;
				if (plp)
				{
					bytes = ReadPlp(data, ref at);
				}
				else
				{
					int length = BitConverter.ToUInt16(data, at);
					at += 2;
					bytes = length == 0xFFFF ? null : data[at..(at += length)];
				}
			}
			else
			{
				throw new NotSupportedException("The stand-in takes no parameter of TDS type 0x" + type.ToString("X2"));
			}
			return bytes == null ? DBNull.Value : encoding.GetString(bytes);
		}

		/// <summary>
		/// A PLP value: total length(8), then chunks of length(4) + data up to a zero length; null when the total is all FF.
		/// </summary>
		private static byte[] ReadPlp(byte[] data, ref int at)
		{
			long total = BitConverter.ToInt64(data, at);
			at += 8;
			if (total == -1)
			{
				return null;
			}
			MemoryStream bytes = new MemoryStream();
			for (int length; (length = BitConverter.ToInt32(data, at)) != 0; at += length)
			{
				at += 4;
				bytes.Write(data, at, length);
			}
			at += 4;
			return bytes.ToArray();
		}

		/// <summary>
		/// The result sets, each closed by a DONE with its row count, then a DONE with the count of rows changed.
		/// </summary>
		private static void Answer(TokenWriter reply, List<ResultSet> results, int changed)
		{
			foreach (ResultSet result in results)
			{
				reply.Write((byte)0x81);	// COLMETADATA
				reply.Write((ushort)result.Names.Count);
				for (int i = 0; i < result.Names.Count; i++)
				{
					reply.Write(0);	// user type
					reply.Write((ushort)0x0001);	// flags: nullable
					switch (result.Types[i])
					{
						case ColumnType.Int: reply.Write(new byte[] { 0x26, 4 }); break;
						case ColumnType.BigInt: reply.Write(new byte[] { 0x26, 8 }); break;
						case ColumnType.DateTime: reply.Write(new byte[] { 0x6F, 8 }); break;
						case ColumnType.Float: reply.Write(new byte[] { 0x6D, 8 }); break;
						default: reply.Write(new byte[] { 0xE7, 0xFF, 0xFF }); reply.Write(Collation); break;
					}
					reply.BVarChar(result.Names[i]);
				}
				foreach (object[] row in result.Rows)
				{
					reply.Write((byte)0xD1);	// ROW
					for (int i = 0; i < row.Length; i++)
					{
						reply.Value(result.Types[i], row[i]);
					}
				}
				reply.Done(0x11, 0xC1, result.Rows.Count);	// more, count; SELECT
			}
			reply.Done(0x10, 0xC5, changed);
		}
	}

	/// <summary>
	/// Builds the tokens of a server message, little-endian.
	/// </summary>
	internal class TokenWriter : BinaryWriter
	{
		public TokenWriter() : base(new MemoryStream())
		{
		}

		public byte[] ToArray()
		{
			return ((MemoryStream)BaseStream).ToArray();
		}

		public void BVarChar(string text)
		{
			Write((byte)text.Length);
			Write(Encoding.Unicode.GetBytes(text));
		}

		public void Done(int status, int command, long count)
		{
			Write((byte)0xFD);
			Write((ushort)status);
			Write((ushort)command);
			Write(count);
		}

		/// <summary>
		/// ERROR, class 16: the client raises it as SqlException with the message.
		/// </summary>
		public void Error(string message)
		{
			Write((byte)0xAA);
			Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + 1 + 4));
			Write(50000);
			Write((byte)1);
			Write((byte)16);
			Write((ushort)message.Length);
			Write(Encoding.Unicode.GetBytes(message));
			Write((byte)0);	// server name
			Write((byte)0);	// procedure name
			Write(1);	// line
		}

		/// <summary>
		/// One column value of a row: fixed types as length + value (length 0 for NULL), nvarchar(max) as PLP.
		/// </summary>
		public void Value(ColumnType type, object value)
		{
			if (value is DBNull)
			{
				if (type == ColumnType.NVarChar)
				{
					Write(-1L);
				}
				else
				{
					Write((byte)0);
				}
				return;
			}
			switch (type)
			{
				case ColumnType.Int:
					Write((byte)4);
					Write(Convert.ToInt32(value, CultureInfo.InvariantCulture));
					break;
				case ColumnType.BigInt:
					Write((byte)8);
					Write(Convert.ToInt64(value, CultureInfo.InvariantCulture));
					break;
				case ColumnType.Float:
					Write((byte)8);
					Write(Convert.ToDouble(value, CultureInfo.InvariantCulture));
					break;
				case ColumnType.DateTime:
					DateTime time = Convert.ToDateTime(value, CultureInfo.InvariantCulture);
					Write((byte)8);
					Write((time.Date - new DateTime(1900, 1, 1)).Days);
					Write((int)Math.Round(time.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
					break;
				default:
					byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
					Write((long)text.Length);
					if (text.Length > 0)
					{
						Write(text.Length);
						Write(text);
					}
					Write(0);
					break;
			}
		}
	}
}
