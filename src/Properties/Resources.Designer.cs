namespace ListaAlumnosYsusMateriasPendientes.Properties
{
    /// <summary>Strongly typed access to Properties/Resources.resx.</summary>
    internal class Resources
    {
        static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("ListaAlumnosYsusMateriasPendientes.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap RELOJ
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RELOJ"); }
        }
    }
}
