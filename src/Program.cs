/*
 * Turns on visual styles and GDI text rendering, then runs FormListaAlumnosMateriasPendientes on
 * the connection string named escolar in the application config.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace ListaAlumnosYsusMateriasPendientes
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormListaAlumnosMateriasPendientes(ConfigurationManager.ConnectionStrings["escolar"].ConnectionString));
        }
    }
}
