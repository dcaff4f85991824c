using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ListaAlumnosYsusMateriasPendientes.Tests
{
    public class FormListaAlumnosMateriasPendientesTests
    {
        /// <summary>
        /// Returns each item's ToString text in list order, so assertions also check the order
        /// shown.
        /// </summary>
        static string[] Elementos(ComboBox combo)
        {
            return combo.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        // Report columns, as the RDLC's fields.
        const int INDICE = 0, CLAVE_UNICA = 1, CLAVE_HABITAT = 9, MATERIA = 10, ID_DEPENDENCIA = 12, NOMBRE_FACULTAD = 13;

        [Fact]
        public void Inicio_LlenaLosFiltros()
        {
            using (var v = new Ventana())
            {
                ComboBox carrera = v.Combo("comboBoxCarrera");
                Assert.Equal(new[] { "TODAS", "LICENCIATURA", "POSGRADO", "ING. CIVIL", "ING. EN SISTEMAS", "ING. MECANICA",
                                     "ESPECIALIDAD EN SOFTWARE", "MAESTRIA EN ING. ELECTRICA", "DOCTORADO EN COMPUTACION" }, Elementos(carrera));
                Assert.Equal("LICENCIATURA", carrera.Text);
                Assert.Equal(new[] { "2023", "2022", "2021" }, Elementos(v.Combo("comboBoxGeneracionIni")));
                Assert.Equal("2023", v.Combo("comboBoxGeneracionIni").Text);
                Assert.Equal(new[] { "INSCRITO", "BAJA TEMPORAL", "EGRESADO" }, Elementos(v.Combo("comboBoxEstatus")));
                Assert.Equal("INSCRITO", v.Campo<TextBox>("textBoxEstatus").Text);
                Assert.Equal(7, v.Campo<System.Data.DataTable>("OPCIONES_MATERIAS").Rows.Count);
            }
        }

        [Fact]
        public void Carrera_CargaGeneracionesYLimpiaElReporte()
        {
            using (var v = new Ventana())
            {
                // A first run must return rows, so that the Assert.Empty after the career change
                // proves the report was cleared.
                Assert.NotEmpty(v.Genera());
                v.Combo("comboBoxCarrera").SelectedIndex = 3; // ING. CIVIL
                Assert.Empty(v.Reporte());
                Assert.Equal("ING. CIVIL", v.Campo<TextBox>("textBoxCarrera").Text);
                // The end-year list offers only years from the chosen start up to the newest. With
                // the start at 2022 it holds just 2022. Picking 2021 at index 1 gives 2022 and
                // 2021, with 2022 shown as the end.
                Assert.Equal(new[] { "2022", "2021" }, Elementos(v.Combo("comboBoxGeneracionIni")));
                Assert.Equal(new[] { "2022" }, Elementos(v.Combo("comboBoxGeneracionFin")));
                v.Combo("comboBoxGeneracionIni").SelectedIndex = 1;
                Assert.Equal(new[] { "2022", "2021" }, Elementos(v.Combo("comboBoxGeneracionFin")));
                Assert.Equal("2022", v.Campo<TextBox>("textBoxGeneracionFin").Text);

                Assert.NotEmpty(v.Genera());
                // Editing the subject text empties the report too.
                v.Campo<TextBox>("textBoxMateria").Text = "F";
                Assert.Empty(v.Reporte());
            }
        }

        [Fact]
        public void Generar_ListaLasMateriasPendientes()
        {
            using (var v = new Ventana())
            {
                v.Combo("comboBoxCarrera").SelectedIndex = 3; // ING. CIVIL
                v.Combo("comboBoxGeneracionIni").SelectedIndex = 1; // 2021 to 2022
                string[][] filas = v.Genera();
                // Calculo I was failed and then passed; Estatica, failed twice, shows once.
                Assert.Equal(new[] { "1 A001 EST1 Estatica", "2 A001 FIS1 Fisica I", "3 A002 0 " },
                             filas.Select(f => f[INDICE] + " " + f[CLAVE_UNICA] + " " + f[CLAVE_HABITAT] + " " + f[MATERIA]));
                // Every row carries faculty 24 and its name, as Fill adds them to all rows.
                Assert.All(filas, f => Assert.Equal("24 FACULTAD DE INGENIERIA", f[ID_DEPENDENCIA] + " " + f[NOMBRE_FACULTAD]));
                // A new run numbers its rows from 1 again.
                Assert.Equal("1", v.Genera()[0][INDICE]);
            }
        }

        [Fact]
        public void Busqueda_MuestraYEligeMaterias()
        {
            using (var v = new Ventana())
            {
                TextBox materia = v.Campo<TextBox>("textBoxMateria");
                DataGridView opciones = v.Campo<DataGridView>("dataGridViewOpcionesBusqueda");
                materia.Focus();
                materia.Text = "SI";
                // Setting Text sends no keystroke, so the key is raised by hand. The list shows up
                // only after messages run, which is why Espera is used.
                v.Dispara(materia, "OnKeyDown", new KeyEventArgs(Keys.I));
                v.Espera(() => opciones.Visible);
                Assert.Equal(new[] { "FISICA I", "SENALES Y SISTEMAS" }, opciones.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                Assert.Equal(2 * 23, opciones.Height);

                // Down enters the list on its first row and moves in it; Up on the first row goes back.
                v.Dispara(materia, "OnKeyDown", new KeyEventArgs(Keys.Down));
                // Lets the move into the list finish before the list's own keys are raised.
                Application.DoEvents();
                Assert.True(opciones.Visible);
                Assert.Equal("FISICA I", materia.Text);
                v.Dispara(opciones, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Assert.Equal("SENALES Y SISTEMAS", materia.Text);
                v.Dispara(opciones, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.False(opciones.Visible);
                Assert.Equal("SENALES Y SISTEMAS", materia.Text);

                materia.Text = "ALG";
                v.Dispara(materia, "OnKeyDown", new KeyEventArgs(Keys.G));
                v.Espera(() => opciones.Visible);
                // Clicking cell 0 of row 0, here ALGORITMOS AVANZADOS, picks it and hides the list
                // just as Return does.
                v.Dispara(opciones, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
                Assert.Equal("ALGORITMOS AVANZADOS", materia.Text);
                Assert.False(opciones.Visible);
            }
        }

        [Fact]
        public void Generar_AplicaGradoGeneracionesYEstatus()
        {
            using (var v = new Ventana())
            {
                // POSGRADO takes grades E, M and D, each year from its own students.
                v.Combo("comboBoxCarrera").SelectedIndex = 2;
                // POSGRADO lists only the years its students have, so 2021 and 2022 are missing.
                // Index 2 starts the range at 2019.
                Assert.Equal(new[] { "2023", "2020", "2019" }, Elementos(v.Combo("comboBoxGeneracionIni")));
                v.Combo("comboBoxGeneracionIni").SelectedIndex = 2;
                // The expected order is the report's indice order, not the order of clave_unica.
                Assert.Equal(new[] { "A006 0", "A007 PRG1", "A005 SEN1" }, v.Genera().Select(f => f[CLAVE_UNICA] + " " + f[CLAVE_HABITAT]));

                // ING. EN SISTEMAS: the year range and the status pick the students.
                v.Combo("comboBoxCarrera").SelectedIndex = 4;
                // Under the default status INSCRITO, one student with two pending rows. The status
                // kept from the previous step then filters the next runs.
                Assert.Equal(new[] { "A003", "A003" }, v.Genera().Select(f => f[CLAVE_UNICA]));
                v.Combo("comboBoxEstatus").SelectedIndex = 1;
                Assert.Empty(v.Genera());
                // With BAJA TEMPORAL still chosen, moving the start to the second listed year
                // brings in A004.
                v.Combo("comboBoxGeneracionIni").SelectedIndex = 1;
                Assert.Equal(new[] { "A004" }, v.Genera().Select(f => f[CLAVE_UNICA]));
            }
        }

        [Fact]
        public void Generar_ConMateriaDejaFueraAlumnosSinElla()
        {
            using (var v = new Ventana())
            {
                v.Combo("comboBoxCarrera").SelectedIndex = 3; // ING. CIVIL
                v.Combo("comboBoxGeneracionIni").SelectedIndex = 1;
                v.Campo<TextBox>("textBoxMateria").Text = "FISICA I";
                // With a subject typed, A002 drops out, and A001 keeps only its FIS1 row, without
                // Estatica.
                Assert.Equal(new[] { "A001 FIS1" }, v.Genera().Select(f => f[CLAVE_UNICA] + " " + f[CLAVE_HABITAT]));
                // A wildcard inside the text, or a bracket, is matched as typed.
                v.Campo<TextBox>("textBoxMateria").Text = "FISICA% [I]";
                Assert.Empty(v.Genera());
            }
        }

        [Fact]
        public void CarreraSinAlumnos_NoOfreceGeneracionesNiGenera()
        {
            using (var v = new Ventana())
            {
                // No student has this career in the sample data, so there are no years to offer,
                // and a run yields an empty report rather than an error.
                v.Combo("comboBoxCarrera").SelectedIndex = 5; // ING. MECANICA
                Assert.Empty(Elementos(v.Combo("comboBoxGeneracionIni")));
                Assert.Empty(v.Genera());
            }
        }
    }
}
