/*
 * Builds a printable report of students and their pending subjects, filtered by career, a range of
 * start generations, a status and an optional subject name. On load it fills lookup tables from
 * SQL Server, and the career, start-generation and end-generation combos then cascade, each
 * reloading the list below it. Generate, or Return in the subject box, shows a wait picture, then
 * a one-shot timer runs the slow work: the adapter's Borrar, one Insertar per output row, and a
 * Fill that the report viewer shows. The subject box also drives a suggestion grid, redrawn by a
 * second timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ListaAlumnosYsusMateriasPendientes
{
    public partial class FormListaAlumnosMateriasPendientes : Form
    {
        /// <summary>
        /// Set once by the constructor, before InitializeComponent; consultaDatos and the table
        /// adapter both use it.
        /// </summary>
        string CADENA_CONEXION = "";

        /// <summary>
        /// False until the first report is drawn. Used to set the wait image and the viewer's
        /// layout only once.
        /// </summary>
        bool CONFIGURADO = false;
        /// <summary>
        /// The P_ values are written by tomaParametros just before each report query and read only
        /// by generaLista.
        /// </summary>
        string P_CARRERA = "";
        string P_GENERACION_INI="";
        string P_GENERACION_FIN = "";
        string P_ESTATUS = "";
        string P_GRADO = "";

        /// <summary>
        /// Row N of CARRERAS is always item N of comboBoxCarrera, so a combo index can be used
        /// straight as a row index. The same holds for ESTATUS, GENERACION_INI and GENERACION_FIN
        /// with their combos.
        /// </summary>
        DataTable CARRERAS = new DataTable();
        /// <summary>
        /// Null until a career is picked. Disposed and rebuilt on every selection.
        /// </summary>
        DataTable GENERACION_INI = null;
        DataTable GENERACION_FIN = null;
        DataTable ESTATUS = new DataTable();
        string ID_DEPENDENCIA = "";
        string NOMBRE_FACULTAD = "";

        /// <summary>
        /// Holds every subject's uppercased name and key. The suggestion grid filters it in memory,
        /// so typing sends no queries.
        /// </summary>
        DataTable OPCIONES_MATERIAS = new DataTable();
        /// <summary>
        /// The connection string must be stored before the Load handler runs, since the adapter and
        /// every query read it.
        /// </summary>
        public FormListaAlumnosMateriasPendientes(string cadena_conexion)
        {
            CADENA_CONEXION = cadena_conexion;
            InitializeComponent();

        }

        /// <summary>
        /// The order matters: the adapter's connection is redirected first. Selecting a career
        /// inside llenaCarreras then loads both generation combos, by way of their
        /// SelectedIndexChanged handlers.
        /// </summary>
        private void FormListaAlumnosMateriasPendientes_Load(object sender, EventArgs e)
        {
            cambiaCadenasDeConexion();

            // The wait picture is given the report viewer's size and position, so it covers the
            // viewer while a report is built.
            pictureBoxEspera.Size = new Size(reportViewerLista.Size.Width, reportViewerLista.Size.Height);
            pictureBoxEspera.Location = new Point(reportViewerLista.Location.X, reportViewerLista.Location.Y);

            
            cargarDatosFacultad();
            llenaCarreras();
            llenaEstatus();
            llenaMaterias();
        }
        void llenaMaterias()
        {
            // No ORDER BY, so names keep the server's row order. dibujaBusqueda only collapses
            // duplicate names that sit next to each other.
            consultaDatos(ref OPCIONES_MATERIAS, "SELECT UPPER(nombre) AS materia, clave_habitat FROM Materias");
        }
        void cambiaCadenasDeConexion()
        {
            // Without this the adapter would keep the connection string it was built with, not the
            // one passed to the form.
            this.impresion_AlumnosYsusMateriasPendientesTableAdapter.Connection.ConnectionString = CADENA_CONEXION;
        }

        /// <summary>
        /// Only the first Facultad row is read. If the table is empty, both values stay "" and are
        /// passed to Fill that way.
        /// </summary>
        void cargarDatosFacultad()
        {
            DataTable dt = new DataTable();
            string consulta = " SELECT     id_dependencia, nombre "+
                              " FROM         dbo.Facultad ";
            consultaDatos(ref dt, consulta);
            if (dt.Rows.Count > 0)
            {
                ID_DEPENDENCIA = dt.Rows[0]["id_dependencia"].ToString();
                NOMBRE_FACULTAD = dt.Rows[0]["nombre"].ToString();
            }
        }


        void llenaEstatus()
        {
            // The ORDER BY pads the key with spaces and swaps an exact " 1 " for ".". So a key of
            // "1" sorts as ".", while "10" sorts as itself, because " 10 " does not contain " 1 ".
            string consulta = "SELECT     TOP (100) PERCENT clave_estatus, UPPER(LTRIM(RTRIM(nombre))) AS nombre "+
                              "FROM         dbo.Estatus "+
                              "ORDER BY LTRIM(RTRIM(REPLACE(' ' + clave_estatus + ' ', ' 1 ', '.'))) ";
            consultaDatos(ref ESTATUS, consulta);
            // Items are added in row order, which keeps the combo index equal to the ESTATUS row
            // index.
            for (int x = 0; x < ESTATUS.Rows.Count; x++) comboBoxEstatus.Items.Add(ESTATUS.Rows[x]["nombre"].ToString());
            if(comboBoxEstatus.Items.Count>0) comboBoxEstatus.SelectedIndex = 0;
        }



        void llenaCarreras()
        {
            // Careers sort by grade mapped L→1, E→2, M→3, D→4, then by name. So every L career
            // comes before any E career, whatever the names.
            string consulta = "SELECT     TOP (100) PERCENT clave_carrera, clave_grado, UPPER(LTRIM(RTRIM(nombrecorto))) AS nombre "+
                              "FROM         dbo.Carreras "+
                              "ORDER BY REPLACE(REPLACE(REPLACE(REPLACE(clave_grado, 'L', '1'), 'E', '2'), 'M', '3'), 'D', '4'), UPPER(LTRIM(RTRIM(nombrecorto))) ";
            consultaDatos(ref CARRERAS, consulta);

            // Each insert goes to index 0, so after the three calls the top rows are TODAS (0),
            // LICENCIATURA (1) and POSGRADO (2). "%" matches any key under LIKE. "P" matches E, M
            // and D careers, because the queries rewrite those grades to P.
            insertaCarreraEspecial("%", "P", "POSGRADO");
            insertaCarreraEspecial("%", "L", "LICENCIATURA");
            insertaCarreraEspecial("%", "%", "TODAS");

            for (int x = 0; x < CARRERAS.Rows.Count; x++) comboBoxCarrera.Items.Add(CARRERAS.Rows[x]["nombre"].ToString());
            // Index 1 is LICENCIATURA. The three rows added above mean at least three items exist,
            // so this index is always valid. Setting it raises
            // comboBoxCarrera_SelectedIndexChanged.
            comboBoxCarrera.SelectedIndex = 1;
        }

        /// <summary>
        /// The row gets only the three columns the career query returns, and it must use the same
        /// column names, since later code reads them by name.
        /// </summary>
        void insertaCarreraEspecial(string clave_carrera, string clave_grado, string nombre)
        {
            DataRow row = CARRERAS.NewRow();
            row["clave_carrera"] = clave_carrera;
            row["clave_grado"] = clave_grado;
            row["nombre"] = nombre;
            CARRERAS.Rows.InsertAt(row, 0);
        }

        private void buttonGenerar_Click(object sender, EventArgs e)
        {
            realizaBusqueda();
        }

        void realizaBusqueda()
        {
            // The image is assigned only before the first report. The same picture is reused after
            // that.
            if (!CONFIGURADO) pictureBoxEspera.Image = ListaAlumnosYsusMateriasPendientes.Properties.Resources.RELOJ;
            pictureBoxEspera.Visible = true;
            // Starting a 15 ms timer, instead of calling generaLista directly, lets the message
            // loop paint the wait picture before the slow work blocks the UI thread.
            timerInicia.Start();
        }
        private void timerInicia_Tick(object sender, EventArgs e)
        {
            // Stopped first so the report is built only once per start.
            timerInicia.Stop();
            generaLista();
            pictureBoxEspera.Visible = false;

        }

        /// <summary>
        /// Returns false, and leaves the P_ values unchanged, if any of the four combos has no
        /// selection. Each index is then used as a row of the matching DataTable.
        /// </summary>
        bool tomaParametros()
        {
            if (comboBoxCarrera.SelectedIndex >= 0 && comboBoxGeneracionIni.SelectedIndex >= 0 && comboBoxGeneracionFin.SelectedIndex >= 0 && comboBoxEstatus.SelectedIndex >= 0)
            {
                int carrera = comboBoxCarrera.SelectedIndex;
                int gen_ini = comboBoxGeneracionIni.SelectedIndex;
                int gen_fin = comboBoxGeneracionFin.SelectedIndex;
                int estatus = comboBoxEstatus.SelectedIndex;

                P_CARRERA = CARRERAS.Rows[carrera]["clave_carrera"].ToString();
                P_GRADO = CARRERAS.Rows[carrera]["clave_grado"].ToString();
                P_GENERACION_INI = GENERACION_INI.Rows[gen_ini]["generacion"].ToString();
                P_GENERACION_FIN = GENERACION_FIN.Rows[gen_fin]["generacion"].ToString();
                P_ESTATUS = ESTATUS.Rows[estatus]["clave_estatus"].ToString();
                return true;
            }
            else return false;
        }
        void generaLista()
        {
           
            if (tomaParametros())
            {
                // Borrar runs before the new rows are inserted, and Fill reads the rows back
                // afterwards. The Fill in the designer is also set to ClearBeforeFill.
                impresion_AlumnosYsusMateriasPendientesTableAdapter.Borrar();
               
                DataTable alumnos = new DataTable();
                // Grades E, M and D are rewritten to P, both in the selected column and in the
                // filter. So @grado "P" picks all three, and "%" picks every grade.
                string consulta = " SELECT   dbo.Alumnos.clave_unica, dbo.Alumnos.apellido_paterno + ' ' + dbo.Alumnos.apellido_materno + ' ' + dbo.Alumnos.nombre AS nombre, "+
                           "           dbo.Carreras.nombrecorto, dbo.AlumnosCarreras.generacion, dbo.AlumnosDatosFacultad.semestre_actual, dbo.AlumnosDatosFacultad.materias_cursadas, "+
                           "           dbo.AlumnosDatosFacultad.materias_aprobadas, dbo.Estatus.nombre AS estatus, dbo.AlumnosCarreras.clave_carrera, dbo.AlumnosCarreras.clave_plan_estudios, "+
                           "           dbo.AlumnosDatosFacultad.promedio, REPLACE(REPLACE(REPLACE(dbo.Carreras.clave_grado, 'E', 'P'), 'M', 'P'), 'D', 'P') AS clave_grado " +
                           " FROM     dbo.Alumnos INNER JOIN "+
                           "           dbo.AlumnosCarreras ON dbo.Alumnos.clave_unica = dbo.AlumnosCarreras.clave_unica INNER JOIN "+
                           "           dbo.Carreras ON dbo.AlumnosCarreras.clave_carrera = dbo.Carreras.clave_carrera INNER JOIN "+
                           "           dbo.AlumnosDatosFacultad ON dbo.Alumnos.clave_unica = dbo.AlumnosDatosFacultad.clave_unica AND "+
                           "           dbo.AlumnosCarreras.clave_carrera = dbo.AlumnosDatosFacultad.clave_carrera AND "+
                           "           dbo.AlumnosCarreras.clave_plan_estudios = dbo.AlumnosDatosFacultad.clave_plan_estudios INNER JOIN "+
                           "           dbo.Estatus ON dbo.AlumnosCarreras.clave_estatus = dbo.Estatus.clave_estatus "+
                           " WHERE    (dbo.AlumnosCarreras.clave_estatus = @estatus) AND (dbo.AlumnosCarreras.generacion >= @generacion_ini AND dbo.AlumnosCarreras.generacion <= @generacion_fin) AND "+
                           "           (dbo.AlumnosCarreras.activo = 1) AND (dbo.AlumnosCarreras.clave_carrera LIKE @carrera) AND (REPLACE(REPLACE(REPLACE(dbo.Carreras.clave_grado, 'E', 'P'),"+
                           "           'M', 'P'), 'D', 'P') LIKE @grado) "+
                           " ORDER BY dbo.Carreras.nombrecorto, dbo.AlumnosCarreras.generacion, nombre ";


              
                consultaDatos(ref alumnos, consulta,
                              new SqlParameter("@estatus", P_ESTATUS),
                              new SqlParameter("@generacion_ini", P_GENERACION_INI),
                              new SqlParameter("@generacion_fin", P_GENERACION_FIN),
                              new SqlParameter("@carrera", P_CARRERA),
                              new SqlParameter("@grado", P_GRADO));
                // Pre-incremented on each insert, so the first row gets 1 and the numbers run on
                // across all students.
                long indice = 0;
                for (int x = 0; x < alumnos.Rows.Count; x++)
                {
                    // EXCEPT returns subjects with an 'R' row but no 'A' row in the Kardex, for
                    // the same student, career and plan. A subject that has both states is
                    // dropped.
                    DataTable materias = new DataTable();
                    string materias_alumno = " SELECT    TOP (100) PERCENT dbo.Materias.clave_habitat, dbo.Materias.nombre "+
                                             " FROM      dbo.Kardex INNER JOIN "+
                                             "            dbo.Materias ON dbo.Kardex.clave_materia = dbo.Materias.clave_materia "+
                                             " WHERE     (dbo.Kardex.clave_unica = @clave_unica) AND (dbo.Kardex.estado_materia = 'R') AND (dbo.Kardex.cve_carrera = @clave_carrera) AND (dbo.Kardex.cve_plan_estudios = @clave_plan_estudios) "+
                                             " GROUP BY  dbo.Materias.clave_habitat, dbo.Materias.nombre "+

	                                        " except "+


                                             " SELECT    TOP (100) PERCENT dbo.Materias.clave_habitat, dbo.Materias.nombre "+
                                             " FROM      dbo.Kardex INNER JOIN "+
                                             "            dbo.Materias ON dbo.Kardex.clave_materia = dbo.Materias.clave_materia "+
                                             " WHERE     (dbo.Kardex.clave_unica = @clave_unica) AND (dbo.Kardex.estado_materia = 'A') AND (dbo.Kardex.cve_carrera = @clave_carrera) AND (dbo.Kardex.cve_plan_estudios = @clave_plan_estudios) "+
                                             " GROUP BY  dbo.Materias.clave_habitat, dbo.Materias.nombre "+
                                             " ORDER BY  dbo.Materias.nombre ";
                    // Runs one query per student. A report with 200 students makes 200 round
                    // trips, plus the first query.
                    consultaDatos(ref materias, materias_alumno,
                                  new SqlParameter("@clave_unica", alumnos.Rows[x]["clave_unica"]),
                                  new SqlParameter("@clave_carrera", alumnos.Rows[x]["clave_carrera"]),
                                  new SqlParameter("@clave_plan_estudios", alumnos.Rows[x]["clave_plan_estudios"]));
                    // A student with no pending subject is listed once, with key "0" and an empty
                    // name. This happens only when no subject filter is typed, so a filter hides
                    // such students.
                    if (materias.Rows.Count == 0)
                    {
                        if (textBoxMateria.Text.Trim() == "") impresion_AlumnosYsusMateriasPendientesTableAdapter.Insertar(++indice, alumnos.Rows[x]["clave_unica"].ToString(), alumnos.Rows[x]["nombre"].ToString(), alumnos.Rows[x]["nombrecorto"].ToString(), alumnos.Rows[x]["generacion"].ToString(), alumnos.Rows[x]["semestre_actual"].ToString(), alumnos.Rows[x]["materias_cursadas"].ToString(), alumnos.Rows[x]["materias_aprobadas"].ToString(), alumnos.Rows[x]["estatus"].ToString(), "0", "", alumnos.Rows[x]["promedio"].ToString());
                    }
                    else
                    {
                        // The typed text is used as a whole pattern with no added wildcards, so it
                        // must match the full name unless it starts or ends with its own wildcard. An empty
                        // box becomes "%", which keeps every subject. The quote is doubled for the
                        // filter literal.
                        string texto_busqueda = textBoxMateria.Text.Trim() == "" ? "%" : textBoxMateria.Text.Trim();
                        // The filter takes wildcards only at the ends, so any other wildcard, and any
                        // bracket, is bracketed to match as typed.
                        texto_busqueda = Regex.Replace(texto_busqueda, @"(?<=.)[*%](?=.)|[\[\]]", "[$0]");
                        DataRow[] mats = materias.Select("nombre LIKE '"+texto_busqueda.Replace("'", "''")+"'");
                        // Each matching subject becomes its own row. A student with three matches
                        // adds three rows and moves indice on by three. A student whose pending
                        // subjects all fail the filter adds none.
                        for (int y = 0; y < mats.Length; y++)
                        {
                            impresion_AlumnosYsusMateriasPendientesTableAdapter.Insertar(++indice, alumnos.Rows[x]["clave_unica"].ToString(), alumnos.Rows[x]["nombre"].ToString(), alumnos.Rows[x]["nombrecorto"].ToString(), alumnos.Rows[x]["generacion"].ToString(), alumnos.Rows[x]["semestre_actual"].ToString(), alumnos.Rows[x]["materias_cursadas"].ToString(), alumnos.Rows[x]["materias_aprobadas"].ToString(), alumnos.Rows[x]["estatus"].ToString(), mats[y]["clave_habitat"].ToString(), mats[y]["nombre"].ToString(), alumnos.Rows[x]["promedio"].ToString());
                        }
                    }
                }
                // The faculty id and name read at load go in as Fill's extra arguments, together
                // with the inserted rows.
                impresion_AlumnosYsusMateriasPendientesTableAdapter.Fill(this.escolarDataSet.Impresion_AlumnosYsusMateriasPendientes,ID_DEPENDENCIA, NOMBRE_FACULTAD);

                if (!CONFIGURADO)
                {

                    // Print layout and page-width zoom are set once. Later runs keep whatever the
                    // user has changed them to.
                    reportViewerLista.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
                    reportViewerLista.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
                    CONFIGURADO = true;
                }

                // The viewer's data source is the binding source over this table. It must be
                // refreshed after Fill to show the new rows.
                reportViewerLista.RefreshReport();
            }
        }


        /// <summary>
        /// Fill opens and closes the connection itself, and appends to the rows already in the
        /// table. So each caller passes a fresh table, or fills a table only once.
        /// </summary>
        void consultaDatos(ref DataTable consulta, string txt_consulta, params SqlParameter[] parametros)
        {
            SqlDataAdapter adaptador = new SqlDataAdapter(txt_consulta, CADENA_CONEXION);
            // With no extra arguments, params gives an empty array, so AddRange adds nothing.
            if (parametros != null) adaptador.SelectCommand.Parameters.AddRange(parametros);
            adaptador.Fill(consulta);
        }


        /// <summary>
        /// Any filter change clears the viewer, so a report never sits under filters it was not
        /// built with.
        /// </summary>
        private void comboBoxCarrera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The read-only box sits at the combo's exact location and shows the chosen text.
            textBoxCarrera.Text = comboBoxCarrera.Text;
            reportViewerLista.Clear();


            // Clearing the combo's items can raise this event with index -1. Nothing is reloaded
            // then.
            if (comboBoxCarrera.SelectedIndex >= 0)
            {
                if (GENERACION_INI != null)
                {
                    GENERACION_INI.Dispose();
                    GENERACION_INI = null;
                }

                int carrera = comboBoxCarrera.SelectedIndex;
                GENERACION_INI = new DataTable();
                // Generations come newest first, so index 0, which is picked below, is the latest
                // one for that career and grade.
                string consulta = "SELECT DISTINCT TOP (100) PERCENT generacion "+
                                  "FROM         dbo.AlumnosCarreras "+
                                  "WHERE     (clave_carrera LIKE @carrera) AND (REPLACE(REPLACE(REPLACE(clave_grado, 'E', 'P'), 'M', 'P'), 'D', 'P') LIKE @grado) "+
                                  "ORDER BY generacion DESC ";
                consultaDatos(ref GENERACION_INI, consulta,
                              new SqlParameter("@carrera", CARRERAS.Rows[carrera]["clave_carrera"].ToString()),
                              new SqlParameter("@grado", CARRERAS.Rows[carrera]["clave_grado"].ToString()));
                // Clearing the items can fire comboBoxGeneracionIni_SelectedIndexChanged with
                // index -1. That handler skips the reload when this happens.
                comboBoxGeneracionIni.Items.Clear();
                textBoxGeneracionIni.Text = "";
                for (int x = 0; x < GENERACION_INI.Rows.Count; x++) comboBoxGeneracionIni.Items.Add(GENERACION_INI.Rows[x]["generacion"].ToString());
                if (comboBoxGeneracionIni.Items.Count > 0)
                {
                    // Selecting index 0 raises comboBoxGeneracionIni_SelectedIndexChanged, which
                    // rebuilds the end-generation list.
                    comboBoxGeneracionIni.SelectedIndex = 0;
                    comboBoxGeneracionIni.MaxDropDownItems = 5;
                }
                else comboBoxGeneracionIni.MaxDropDownItems = 1;

            }
        }

        /// <summary>
        /// This and the other Enter handlers on the read-only boxes and the button call Focus on
        /// the title label.
        /// </summary>
        private void textBoxCarrera_Enter(object sender, EventArgs e)
        {
            labelTitulo.Focus();
        }

        private void comboBoxGeneracionIni_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxGeneracionIni.Text = comboBoxGeneracionIni.Text;
            reportViewerLista.Clear();


            // Both the career and the start generation must be selected, because their table rows
            // feed the query parameters.
            if (comboBoxCarrera.SelectedIndex >= 0)
            {
                if (comboBoxGeneracionIni.SelectedIndex >= 0)
                {
                    if (GENERACION_FIN != null)
                    {
                        GENERACION_FIN.Dispose();
                        GENERACION_FIN = null;
                    }

                    int carrera = comboBoxCarrera.SelectedIndex;
                    int gen_ini = comboBoxGeneracionIni.SelectedIndex;
                    GENERACION_FIN = new DataTable();
                    // Only generations at or after the chosen start are offered. With start 2015
                    // and stored 2013, 2016 and 2018, the list is 2018, 2016 and the end defaults
                    // to 2018.
                    string consulta = "SELECT DISTINCT TOP (100) PERCENT generacion "+
                                      "FROM         dbo.AlumnosCarreras "+
                                      "WHERE     (clave_carrera LIKE @carrera) AND (REPLACE(REPLACE(REPLACE(clave_grado, 'E', 'P'), 'M', 'P'), 'D', 'P') LIKE @grado) "+
                                      "AND (generacion >= @generacion) "+
                                      "ORDER BY generacion DESC ";
                    consultaDatos(ref GENERACION_FIN, consulta,
                                  new SqlParameter("@carrera", CARRERAS.Rows[carrera]["clave_carrera"].ToString()),
                                  new SqlParameter("@grado", CARRERAS.Rows[carrera]["clave_grado"].ToString()),
                                  new SqlParameter("@generacion", GENERACION_INI.Rows[gen_ini]["generacion"]));
                    comboBoxGeneracionFin.Items.Clear();
                    textBoxGeneracionFin.Text = "";
                    for (int x = 0; x < GENERACION_FIN.Rows.Count; x++) comboBoxGeneracionFin.Items.Add(GENERACION_FIN.Rows[x]["generacion"].ToString());
                    if (comboBoxGeneracionFin.Items.Count > 0)
                    {
                        comboBoxGeneracionFin.SelectedIndex = 0;
                        comboBoxGeneracionFin.MaxDropDownItems = 5;
                    }
                    else comboBoxGeneracionFin.MaxDropDownItems = 1;
                }
            }
        }

        private void textBoxGeneracionIni_Enter(object sender, EventArgs e)
        {
            labelTitulo.Focus();
        }

        /// <summary>
        /// Typing a subject clears the report. Text set from the suggestion grid passes through
        /// here too.
        /// </summary>
        private void textBoxMateria_TextChanged(object sender, EventArgs e)
        {
            reportViewerLista.Clear();
        }

        private void textBoxMateria_KeyDown(object sender, KeyEventArgs e)
        {
            // Return hides the list and runs a report, Escape only hides it, and Down moves into
            // the list.
            if (e.KeyCode == Keys.Return)
            {
                dataGridViewOpcionesBusqueda.Visible = false;
                realizaBusqueda();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                dataGridViewOpcionesBusqueda.Visible = false;

            }
            else if (e.KeyCode == Keys.Down)
            {
                if (dataGridViewOpcionesBusqueda.Visible)
                {
                    if (dataGridViewOpcionesBusqueda.Rows.Count > 0)
                    {
                        // Down moves into the list only if it is showing and has rows. The first
                        // row is selected before focusing, and the grid's Enter handler copies
                        // that row's name into the box.
                        dataGridViewOpcionesBusqueda.Rows[0].Selected = true;
                        dataGridViewOpcionesBusqueda.Focus();
                    }
                }
            }
            else
            {
                // KeyDown fires before the box applies the key. The 30 ms timer lets the text
                // update before dibujaBusqueda reads it.
                timerDibujaBusqueda.Start();
            }
        }



        private void timerDibujaBusqueda_Tick(object sender, EventArgs e)
        {
            // Stopped so a single tick redraws the list once.
            timerDibujaBusqueda.Stop();
            dibujaBusqueda();
        }



        /// <summary>
        /// Returns 0 when the box is empty and 1 otherwise. Neither caller shown reads the value.
        /// </summary>
        int dibujaBusqueda()
        {
            DataRow[] consulta = null;
            string valor_busqueda = textBoxMateria.Text.Trim().ToUpper();
            if (valor_busqueda == "")
            {
                dataGridViewOpcionesBusqueda.Visible = false;
                return 0;
            }

            // Matching runs on key plus name, so the typed text can hit either. Only the name is
            // shown.
            // Wildcards and brackets are bracketed to match as typed.
            consulta = OPCIONES_MATERIAS.Select(" clave_habitat + ' ' + materia LIKE '%" + Regex.Replace(valor_busqueda.Replace("'", "''"), @"[*%\[\]]", "[$0]") + "%'");

            // 21 px down is the text box's height, so the list opens right under it.
            dataGridViewOpcionesBusqueda.Location = new Point(textBoxMateria.Location.X, textBoxMateria.Location.Y + 21);
            if (consulta.Length != 0)
            {
                dataGridViewOpcionesBusqueda.Rows.Clear();

                string texto = "";
                int pos = 0;
                for (int x = 0; x < consulta.Length; x++)
                {
                    string materia = "";
                    // A name equal to the one just added is skipped. So two subjects with the same
                    // name but different keys, coming one after another, show once.
                    if (texto == consulta[x]["materia"].ToString()) materia = "";
                    else
                    {
                        materia = consulta[x]["materia"].ToString();
                        texto = materia;
                    }
                    if (materia != "")
                    {
                        dataGridViewOpcionesBusqueda.Rows.Add();
                        dataGridViewOpcionesBusqueda.Rows[pos].Cells[0].Value = materia;
                        pos++;
                    }

                }
                if (pos > 0)
                {
                    // Each row counts 23 px, capped at 15 rows. Four matches give 92 px, and 20
                    // matches give 345 px with a scrollbar.
                    if (pos < 15) dataGridViewOpcionesBusqueda.Size= new Size(dataGridViewOpcionesBusqueda.Size.Width,pos*23);
                    else dataGridViewOpcionesBusqueda.Size = new Size(dataGridViewOpcionesBusqueda.Size.Width, 15 * 23);
                    dataGridViewOpcionesBusqueda.Visible = true;
                }
                else dataGridViewOpcionesBusqueda.Visible = false;
            }
            else dataGridViewOpcionesBusqueda.Visible = false;
            return 1;
        }

        private void textBoxMateria_Leave(object sender, EventArgs e)
        {
            // The list stays open only if it has focus at this point, as after the Down key. Mono
            // raises Leave before moving the focus, when the list is already the active control.
            if (!dataGridViewOpcionesBusqueda.Focused && ActiveControl != dataGridViewOpcionesBusqueda) dataGridViewOpcionesBusqueda.Visible = false;
        }

        /// <summary>
        /// Setting the text here raises TextChanged, which clears the report. It does not redraw
        /// the suggestions, since that happens only from KeyDown.
        /// </summary>
        private void dataGridViewOpcionesBusqueda_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewOpcionesBusqueda.Visible)
            {
                // Mono's arrow keys select the cell, not the row, so the current row is selected here.
                if (dataGridViewOpcionesBusqueda.Focused && dataGridViewOpcionesBusqueda.CurrentRow != null) dataGridViewOpcionesBusqueda.CurrentRow.Selected = true;
                // The box follows the selected row as the user moves through the list.
                if (dataGridViewOpcionesBusqueda.SelectedRows.Count > 0)
                {
                    textBoxMateria.Text = dataGridViewOpcionesBusqueda.Rows[dataGridViewOpcionesBusqueda.SelectedRows[0].Index].Cells[0].Value.ToString();

                }
            }


        }

        /// <summary>
        /// Rows are highlighted only while the grid has focus, then the selected name is copied
        /// into the box.
        /// </summary>
        private void dataGridViewOpcionesBusqueda_Enter(object sender, EventArgs e)
        {
            renglonSeleccionado(true);
            if (dataGridViewOpcionesBusqueda.SelectedRows.Count > 0)
            {
                textBoxMateria.Text = dataGridViewOpcionesBusqueda.Rows[dataGridViewOpcionesBusqueda.SelectedRows[0].Index].Cells[0].Value.ToString();

            }
        }

        private void dataGridViewOpcionesBusqueda_Leave(object sender, EventArgs e)
        {
            // The colors set here match the grid's default background, which hides the selection
            // once focus leaves.
            renglonSeleccionado(false);
        }


        /// <summary>
        /// A new style is given to the cell of every row, so rows added later by dibujaBusqueda
        /// keep the grid's default style until the next Enter.
        /// </summary>
        void renglonSeleccionado(bool activacion)
        {

            DataGridViewCellStyle dgvcs = new DataGridViewCellStyle();
            if (activacion)
            {
                dgvcs.SelectionForeColor = Color.White;
                dgvcs.SelectionBackColor = Color.RoyalBlue;
            }
            else
            {
                dgvcs.SelectionForeColor = Color.Black;
                dgvcs.SelectionBackColor = Color.MintCream;
            }
            for (int x = 0; x < dataGridViewOpcionesBusqueda.Rows.Count; x++)
                dataGridViewOpcionesBusqueda.Rows[x].Cells[0].Style =  dgvcs;
        }

        private void dataGridViewOpcionesBusqueda_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click copies that row's name into the box and closes the list.
            textBoxMateria.Text = dataGridViewOpcionesBusqueda.Rows[e.RowIndex].Cells[0].Value.ToString();
            dataGridViewOpcionesBusqueda.Visible = false;
            
        }

        private void dataGridViewOpcionesBusqueda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (dataGridViewOpcionesBusqueda.SelectedRows.Count > 0)
                {
                    // Up on the first row gives focus back to the box and closes the list. Up on
                    // other rows is left to the grid.
                    if (dataGridViewOpcionesBusqueda.SelectedRows[0].Index == 0)
                    {
                        textBoxMateria.Focus();
                        dataGridViewOpcionesBusqueda.Visible = false;
                    }
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Return keeps the name the selection already put in the box. It returns focus
                // there without starting a report.
                textBoxMateria.Focus();
                dataGridViewOpcionesBusqueda.Visible = false;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                dataGridViewOpcionesBusqueda.Visible = false;

            }
        }

        /// <summary>
        /// The end generation needs no reload. It only mirrors its text and clears the report.
        /// </summary>
        private void comboBoxGeneracionFin_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxGeneracionFin.Text = comboBoxGeneracionFin.Text;
            reportViewerLista.Clear();
        }

        private void textBoxGeneracionFin_Enter(object sender, EventArgs e)
        {
            labelTitulo.Focus();
        }


        /// <summary>
        /// The status list is fixed after load, so a change only mirrors the text and clears the
        /// report.
        /// </summary>
        private void comboBoxEstatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxEstatus.Text = comboBoxEstatus.Text;
            reportViewerLista.Clear();

        }

        private void textBoxEstatus_Enter(object sender, EventArgs e)
        {
            labelTitulo.Focus();
        }

        /// <summary>
        /// Focus leaves the button as soon as it arrives. Clicking still raises Click.
        /// </summary>
        private void buttonGenerar_Enter(object sender, EventArgs e)
        {
            labelTitulo.Focus();
        }
    }
}
