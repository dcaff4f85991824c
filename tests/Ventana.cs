using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ListaAlumnosYsusMateriasPendientes;
using SqlServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ListaAlumnosYsusMateriasPendientes.Tests
{
    /// <summary>The program's window on the sample database, served by the SQL Server stand-in.</summary>
    sealed class Ventana : IDisposable
    {
        /// <summary>
        /// Climbs four folders from the test binary folder to the root that holds src and stubs. A
        /// different output depth breaks both script paths.
        /// </summary>
        static readonly string RAIZ = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));

        /// <summary>
        /// Port 0 takes a free port, so each Ventana gets its own fresh in-memory database. The
        /// scripts run in the order given, escolar.sql first. Field initializers run before the
        /// constructor body, so the server is listening before the form is built.
        /// </summary>
        readonly ServidorTds servidor = new ServidorTds(0, Path.Combine(RAIZ, "src", "escolar.sql"), Path.Combine(RAIZ, "stubs", "SqlServer", "ejemplo.sql"));
        public readonly FormListaAlumnosMateriasPendientes Forma;

        public Ventana()
        {
            // Puerto is the port actually bound, not the 0 requested.
            Forma = new FormListaAlumnosMateriasPendientes("Data Source=127.0.0.1," + servidor.Puerto + ";Initial Catalog=escolar;User ID=sa;Password=escolar");
            Forma.Show();
            // Runs pending messages so the form finishes showing before tests read it.
            Application.DoEvents();
        }

        public T Campo<T>(string nombre)
        {
            // Only finds instance fields declared on the form class. A wrong name gives null from
            // GetField and so a NullReferenceException, and a wrong T fails the cast.
            return (T)typeof(FormListaAlumnosMateriasPendientes).GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Forma);
        }

        public ComboBox Combo(string nombre) { return Campo<ComboBox>(nombre); }

        /// <summary>Raises a control's event as the user would, through its protected On... method.</summary>
        public void Dispara(Control control, string metodo, EventArgs argumentos)
        {
            // The overload is picked by the exact runtime type of argumentos. Calling OnKeyDown
            // fires the handlers but types nothing, so Text must be set separately.
            control.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { argumentos.GetType() }, null)
                   .Invoke(control, new object[] { argumentos });
        }

        /// <summary>Runs the window's messages and timers until the condition holds.</summary>
        public void Espera(Func<bool> condicion)
        {
            var reloj = Stopwatch.StartNew();
            while (!condicion() && reloj.Elapsed.TotalSeconds < 20) Application.DoEvents();
            // After 20 seconds the assertion fails the test instead of letting it hang.
            Assert.True(condicion());
        }

        /// <summary>Clicks "Generar" and returns the report's rows, each as its cells' texts.</summary>
        public string[][] Genera()
        {
            Campo<Button>("buttonGenerar").PerformClick();
            // The run counts as finished once pictureBoxEspera is hidden again.
            Espera(() => !Campo<PictureBox>("pictureBoxEspera").Visible);
            return Reporte();
        }

        public string[][] Reporte()
        {
            // Relies on the stub viewer, whose first and only child control is its grid.
            var cuadricula = (DataGridView)Campo<Control>("reportViewerLista").Controls[0];
            var filas = new string[cuadricula.Rows.Count][];
            for (int x = 0; x < filas.Length; x++)
            {
                filas[x] = new string[cuadricula.Columns.Count];
                // Convert.ToString gives an empty string for a null cell, as in the empty subject
                // of a student with nothing pending.
                for (int y = 0; y < filas[x].Length; y++) filas[x][y] = Convert.ToString(cuadricula.Rows[x].Cells[y].Value);
            }
            return filas;
        }

        public void Dispose()
        {
            // The form goes first, while the server it talks to is still up.
            Forma.Dispose();
            servidor.Dispose();
        }
    }
}
