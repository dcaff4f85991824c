/*
 * Builds the in-memory print table in code and gives an adapter that writes to and reads from the
 * SQL table of the same name. Borrar empties the SQL table and Insertar adds one row per call,
 * both through Ejecuta, which opens and closes Connection around a single command. Fill reads the
 * rows back in indice order and adds the faculty id and name as two constant columns. Connection
 * starts with no connection string, so a caller must set one before any of these calls.
 */
using System.Data;
using System.Data.SqlClient;

namespace ListaAlumnosYsusMateriasPendientes
{
    /// <summary>
    /// Typed DataSet of the report: the print table Impresion_AlumnosYsusMateriasPendientes, with the
    /// faculty id and name that Fill adds to every row.
    /// </summary>
    public class escolarDataSet : DataSet
    {
        public escolarDataSet()
        {
            // The name must match the one the property and the adapter's SQL use. The last two
            // columns are filled by Fill from its arguments, not from stored data.
            DataTable tabla = Tables.Add("Impresion_AlumnosYsusMateriasPendientes");
            tabla.Columns.Add("indice", typeof(long));
            foreach (string columna in new[] { "clave_unica", "nombre", "carrera", "generacion", "semestre_actual", "materias_cursadas",
                                               "materias_aprobadas", "estatus", "clave_habitat", "materia", "promedio", "id_dependencia", "nombre_facultad" })
                tabla.Columns.Add(columna, typeof(string));
        }

        public DataTable Impresion_AlumnosYsusMateriasPendientes
        {
            get { return Tables["Impresion_AlumnosYsusMateriasPendientes"]; }
        }
    }
}

namespace ListaAlumnosYsusMateriasPendientes.escolarDataSetTableAdapters
{
    public class Impresion_AlumnosYsusMateriasPendientesTableAdapter
    {
        public Impresion_AlumnosYsusMateriasPendientesTableAdapter()
        {
            Connection = new SqlConnection();
        }

        public SqlConnection Connection { get; set; }

        /// <summary>
        /// False by default, so Fill adds to any rows already in the table unless a caller sets it.
        /// </summary>
        public bool ClearBeforeFill { get; set; }

        public int Borrar()
        {
            // Deletes every row of the SQL table and returns how many were removed.
            return Ejecuta("DELETE FROM dbo.Impresion_AlumnosYsusMateriasPendientes");
        }

        public int Insertar(long indice, string clave_unica, string nombre, string carrera, string generacion, string semestre_actual,
                            string materias_cursadas, string materias_aprobadas, string estatus, string clave_habitat, string materia, string promedio)
        {
            return Ejecuta("INSERT INTO dbo.Impresion_AlumnosYsusMateriasPendientes (indice, clave_unica, nombre, carrera, generacion, semestre_actual, " +
                           "materias_cursadas, materias_aprobadas, estatus, clave_habitat, materia, promedio) VALUES (@indice, @clave_unica, @nombre, " +
                           "@carrera, @generacion, @semestre_actual, @materias_cursadas, @materias_aprobadas, @estatus, @clave_habitat, @materia, @promedio)",
                           new SqlParameter("@indice", indice), new SqlParameter("@clave_unica", clave_unica), new SqlParameter("@nombre", nombre),
                           new SqlParameter("@carrera", carrera), new SqlParameter("@generacion", generacion), new SqlParameter("@semestre_actual", semestre_actual),
                           new SqlParameter("@materias_cursadas", materias_cursadas), new SqlParameter("@materias_aprobadas", materias_aprobadas),
                           new SqlParameter("@estatus", estatus), new SqlParameter("@clave_habitat", clave_habitat), new SqlParameter("@materia", materia),
                           new SqlParameter("@promedio", promedio));
        }

        /// <summary>Loads the print table in indice order, each row with the faculty id and name.</summary>
        public int Fill(DataTable tabla, string id_dependencia, string nombre_facultad)
        {
            // The faculty values come in as parameters, so every returned row carries the same two
            // values. ORDER BY indice keeps the numbering callers gave through Insertar.
            SqlDataAdapter adaptador = new SqlDataAdapter("SELECT indice, clave_unica, nombre, carrera, generacion, semestre_actual, materias_cursadas, " +
                                                          "materias_aprobadas, estatus, clave_habitat, materia, promedio, @id_dependencia AS id_dependencia, " +
                                                          "@nombre_facultad AS nombre_facultad FROM dbo.Impresion_AlumnosYsusMateriasPendientes ORDER BY indice", Connection);
            adaptador.SelectCommand.Parameters.AddWithValue("@id_dependencia", id_dependencia);
            adaptador.SelectCommand.Parameters.AddWithValue("@nombre_facultad", nombre_facultad);
            if (ClearBeforeFill) tabla.Clear();
            // SqlDataAdapter opens a closed connection for the query, closes it again, and returns
            // the number of rows added.
            return adaptador.Fill(tabla);
        }

        /// <summary>
        /// Opens the connection for one command and closes it in finally, also when the command
        /// throws. The connection must be closed on entry, since Open on an open SqlConnection
        /// throws.
        /// </summary>
        int Ejecuta(string consulta, params SqlParameter[] parametros)
        {
            SqlCommand comando = new SqlCommand(consulta, Connection);
            comando.Parameters.AddRange(parametros);
            Connection.Open();
            try { return comando.ExecuteNonQuery(); }
            finally { Connection.Close(); }
        }
    }
}
