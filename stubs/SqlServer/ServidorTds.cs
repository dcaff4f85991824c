// Stand-in for SQL Server, which can't be had here. It serves the part of the TDS protocol that
// System.Data.SqlClient speaks (TDS 7.4, no encryption) on 127.0.0.1 and hands the SQL to an
// in-memory SQLite database (Mono.Data.Sqlite). Use: SqlServer.exe [port] file.sql...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public class ServidorTds : IDisposable
    {
        const int TAMANO_PAQUETE = 4096;
        // SQL_Latin1_General_CP1_CI_AS
        static readonly byte[] COLACION = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        readonly TcpListener escucha;
        readonly SqliteConnection bd;

        public int Puerto { get { return ((IPEndPoint)escucha.LocalEndpoint).Port; } }

        /// <summary>Loads the .sql files and serves them on the port (0 takes a free one).</summary>
        public ServidorTds(int puerto, params string[] archivos)
        {
            bd = new SqliteConnection("Data Source=:memory:");
            bd.Open();
            foreach (string archivo in archivos)
                using (var comando = bd.CreateCommand())
                {
                    comando.CommandText = Traduce(File.ReadAllText(archivo));
                    comando.ExecuteNonQuery();
                }
            escucha = new TcpListener(IPAddress.Loopback, puerto);
            escucha.Start();
            new Thread(Acepta) { IsBackground = true }.Start();
        }

        static void Main(string[] args)
        {
            int puerto = 1433;
            bool conPuerto = args.Length > 0 && int.TryParse(args[0], out puerto);
            if (!conPuerto) puerto = 1433;
            var servidor = new ServidorTds(puerto, args.Skip(conPuerto ? 1 : 0).ToArray());
            Console.WriteLine("SQL Server stand-in on 127.0.0.1," + servidor.Puerto);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Dispose()
        {
            escucha.Stop();
            lock (bd) bd.Dispose();
        }

        /// <summary>The only T-SQL that is translated: dbo., TOP (100) PERCENT and + between strings.</summary>
        static string Traduce(string sql)
        {
            sql = Regex.Replace(sql, @"\bdbo\.", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bTOP\s*\(\s*100\s*\)\s*PERCENT\b", "", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"('[^']*')|\+", m => m.Groups[1].Success ? m.Value : "||");
        }

        void Acepta()
        {
            try
            {
                while (true)
                {
                    TcpClient cliente = escucha.AcceptTcpClient();
                    new Thread(() => Atiende(cliente)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Atiende(TcpClient cliente)
        {
            using (cliente)
            using (NetworkStream red = cliente.GetStream())
            {
                try
                {
                    byte tipo;
                    byte[] mensaje;
                    while ((mensaje = LeeMensaje(red, out tipo)) != null)
                    {
                        var respuesta = new BinaryWriter(new MemoryStream());
                        switch (tipo)
                        {
                            case 0x12: Prelogin(respuesta); break;
                            case 0x10: Login(mensaje, respuesta); break;
                            case 0x01: Lote(mensaje, respuesta); break;
                            case 0x03: Rpc(mensaje, respuesta); break;
                            default: return;
                        }
                        Envia(red, ((MemoryStream)respuesta.BaseStream).ToArray());
                    }
                }
                catch (IOException) { }
            }
        }

        static byte[] LeeMensaje(Stream red, out byte tipo)
        {
            var mensaje = new MemoryStream();
            var cabecera = new byte[8];
            while (true)
            {
                if (!LeeTodo(red, cabecera)) { tipo = 0; return null; }
                tipo = cabecera[0];
                var datos = new byte[(cabecera[2] << 8 | cabecera[3]) - 8];
                if (!LeeTodo(red, datos)) return null;
                mensaje.Write(datos, 0, datos.Length);
                if ((cabecera[1] & 1) != 0) return mensaje.ToArray(); // end of message
            }
        }

        static bool LeeTodo(Stream red, byte[] datos)
        {
            for (int leidos = 0, n; leidos < datos.Length; leidos += n)
                if ((n = red.Read(datos, leidos, datos.Length - leidos)) == 0) return false;
            return true;
        }

        static void Envia(Stream red, byte[] datos)
        {
            byte numero = 1;
            for (int pos = 0; pos < datos.Length || pos == 0; numero++)
            {
                int n = Math.Min(TAMANO_PAQUETE - 8, datos.Length - pos);
                bool ultimo = pos + n == datos.Length;
                red.Write(new byte[] { 0x04, (byte)(ultimo ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, numero, 0 }, 0, 8);
                red.Write(datos, pos, n);
                pos += n;
                if (ultimo) break;
            }
        }

        static void Prelogin(BinaryWriter w)
        {
            // VERSION at offset 11 (6 bytes), ENCRYPTION at 17 (1 byte): not supported.
            w.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 12, 0, 0x07, 0xD0, 0, 0, 0x02 });
        }

        /// <summary>
        /// Any login name and password are accepted, and the requested database is echoed back
        /// unchecked. SQL Server rejects wrong credentials or a database that does not exist.
        /// </summary>
        static void Login(byte[] login, BinaryWriter w)
        {
            string baseDatos = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), 2 * BitConverter.ToUInt16(login, 70));
            Token(w, 0xAD, t =>
            {
                t.Write((byte)1);
                t.Write(new byte[] { 0x74, 0, 0, 0x04 }); // TDS 7.4
                BVarchar(t, "SqlServer");
                t.Write(new byte[] { 12, 0, 0x07, 0xD0 });
            });
            Token(w, 0xE3, t => { t.Write((byte)1); BVarchar(t, baseDatos); BVarchar(t, "master"); });
            Token(w, 0xE3, t => { t.Write((byte)7); t.Write((byte)COLACION.Length); t.Write(COLACION); t.Write((byte)0); });
            Token(w, 0xE3, t => { t.Write((byte)4); BVarchar(t, TAMANO_PAQUETE.ToString()); BVarchar(t, TAMANO_PAQUETE.ToString()); });
            Done(w, 0xFD, 0, 0);
        }

        /// <summary>
        /// The ALL_HEADERS block is skipped unread, so a transaction descriptor sent in it has no
        /// effect here.
        /// </summary>
        void Lote(byte[] lote, BinaryWriter w)
        {
            int encabezados = BitConverter.ToInt32(lote, 0); // ALL_HEADERS
            Ejecuta(Encoding.Unicode.GetString(lote, encabezados, lote.Length - encabezados), new List<SqliteParameter>(), w);
        }

        /// <summary>
        /// Any procedure named in the request is handled as if it were sp_executesql, unlike SQL
        /// Server, which runs the procedure actually named.
        /// </summary>
        void Rpc(byte[] rpc, BinaryWriter w)
        {
            var r = new BinaryReader(new MemoryStream(rpc));
            r.ReadBytes(r.ReadInt32() - 4);
            ushort largoNombre = r.ReadUInt16();
            r.ReadBytes(largoNombre == 0xFFFF ? 4 : 2 * largoNombre + 2); // sp_executesql, by id or by name, and its flags
            var parametros = new List<SqliteParameter>();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string nombre = Encoding.Unicode.GetString(r.ReadBytes(2 * r.ReadByte()));
                r.ReadByte();
                parametros.Add(new SqliteParameter(nombre, LeeValor(r)));
            }
            // sp_executesql: the statement, the parameter declarations, then the values.
            Ejecuta((string)parametros[0].Value, parametros.Skip(2).ToList(), w);
        }

        /// <summary>
        /// Only non-MAX NVARCHAR, INTN and FLTN values are read, and any other TDS type throws
        /// here, while SQL Server accepts them all.
        /// </summary>
        static object LeeValor(BinaryReader r)
        {
            byte tipo = r.ReadByte();
            if (tipo == 0xE7) // NVARCHAR
            {
                if (r.ReadUInt16() == 0xFFFF) throw new NotSupportedException("NVARCHAR(MAX)");
                r.ReadBytes(COLACION.Length);
                ushort largo = r.ReadUInt16();
                return largo == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(largo));
            }
            if (tipo != 0x26 && tipo != 0x6D) throw new NotSupportedException("TDS type " + tipo);
            r.ReadByte();
            byte[] valor = r.ReadBytes(r.ReadByte());
            if (valor.Length == 0) return null;
            if (tipo == 0x6D) return BitConverter.ToDouble(valor, 0);
            return valor.Length == 4 ? BitConverter.ToInt32(valor, 0) : BitConverter.ToInt64(valor, 0);
        }

        void Ejecuta(string sql, List<SqliteParameter> parametros, BinaryWriter w)
        {
            var columnas = new List<string>();
            var filas = new List<object[]>();
            int afectadas;
            try
            {
                // All sessions share one SQLite connection under this lock, so statements from
                // different clients run one at a time rather than concurrently as on SQL Server.
                lock (bd)
                    using (var comando = bd.CreateCommand())
                    {
                        comando.CommandText = Traduce(sql);
                        comando.Parameters.AddRange(parametros.ToArray());
                        using (var lector = comando.ExecuteReader())
                        {
                            for (int i = 0; i < lector.FieldCount; i++) columnas.Add(lector.GetName(i));
                            while (lector.Read())
                            {
                                var fila = new object[lector.FieldCount];
                                lector.GetValues(fila);
                                filas.Add(fila);
                            }
                            afectadas = lector.RecordsAffected;
                        }
                    }
            }
            catch (SqliteException ex)
            {
                // The client receives SQLite's own message text, not SQL Server's wording for the
                // same failure.
                Error(w, ex.Message);
                return;
            }
            if (columnas.Count == 0)
            {
                Done(w, 0xFD, 0x10, Math.Max(afectadas, 0));
                return;
            }
            // Each column is BIGINT, FLOAT or NVARCHAR, from the values it holds.
            var tipos = new byte[columnas.Count];
            for (int c = 0; c < tipos.Length; c++)
            {
                var valores = filas.Select(f => f[c]).Where(v => v != null && !(v is DBNull)).ToList();
                tipos[c] = valores.All(v => v is long || v is int || v is short || v is byte || v is bool) ? (byte)0x26
                         : valores.All(v => v is double || v is float || v is decimal || v is long || v is int) ? (byte)0x6D : (byte)0xE7;
            }
            w.Write((byte)0x81); // COLMETADATA
            w.Write((ushort)columnas.Count);
            for (int c = 0; c < tipos.Length; c++)
            {
                w.Write(0);
                w.Write((ushort)1); // nullable
                w.Write(tipos[c]);
                if (tipos[c] == 0xE7) { w.Write((ushort)8000); w.Write(COLACION); }
                else w.Write((byte)8);
                BVarchar(w, columnas[c]);
            }
            foreach (object[] fila in filas)
            {
                w.Write((byte)0xD1); // ROW
                for (int c = 0; c < tipos.Length; c++)
                {
                    object v = fila[c] is DBNull ? null : fila[c];
                    if (tipos[c] == 0xE7)
                    {
                        if (v == null) { w.Write((ushort)0xFFFF); continue; }
                        byte[] texto = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                        w.Write((ushort)texto.Length);
                        w.Write(texto);
                    }
                    else if (v == null) w.Write((byte)0);
                    else
                    {
                        w.Write((byte)8);
                        if (tipos[c] == 0x26) w.Write(Convert.ToInt64(v));
                        else w.Write(Convert.ToDouble(v));
                    }
                }
            }
            Done(w, 0xFD, 0x10, filas.Count);
        }

        static void Error(BinaryWriter w, string mensaje)
        {
            Token(w, 0xAA, t =>
            {
                // Every error goes out as number 50000 with state 1, whereas SQL Server sends each
                // error's own number.
                t.Write(50000);
                t.Write((byte)1);
                t.Write((byte)16); // severity of a user error: the caller gets a SqlException
                t.Write((ushort)mensaje.Length);
                t.Write(Encoding.Unicode.GetBytes(mensaje));
                BVarchar(t, "SqlServer");
                BVarchar(t, "");
                t.Write(1);
            });
            Done(w, 0xFD, 0x02, 0);
        }

        static void Done(BinaryWriter w, byte token, ushort estado, long filas)
        {
            w.Write(token);
            w.Write(estado);
            w.Write((ushort)0);
            w.Write(filas);
        }

        static void Token(BinaryWriter w, byte token, Action<BinaryWriter> cuerpo)
        {
            var datos = new MemoryStream();
            cuerpo(new BinaryWriter(datos));
            w.Write(token);
            w.Write((ushort)datos.Length);
            w.Write(datos.ToArray());
        }

        static void BVarchar(BinaryWriter w, string texto)
        {
            w.Write((byte)texto.Length);
            w.Write(Encoding.Unicode.GetBytes(texto));
        }
    }
}
