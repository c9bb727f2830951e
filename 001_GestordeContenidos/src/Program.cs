using System;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación: abre la ventana principal, que es única.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(frm_principal.getInstance());
        }
    }
}
