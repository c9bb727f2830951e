using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Writes the story in the tree to disk while it shows, and closes with OK when it is saved.
    /// A new story is written under its title. An edit is written into "auxiliar", which then
    /// takes the place of the story's old folder under its new title.
    /// </summary>
    public class frm_guardar_hs : Form
    {
        private NivelHistoriaSocial historia;

        /// <summary>
        /// The story is taken now, while its screens still hold it.
        /// </summary>
        public frm_guardar_hs()
        {
            foreach (Nivel nivel in frm_principal.getInstance().Dic_historia.Values)
            {
                if (nivel.GetType().Equals(typeof(NivelHistoriaSocial)))
                    historia = (NivelHistoriaSocial)nivel;
            }
            Label lbl_guardando = new Label();
            lbl_guardando.AutoSize = true;
            lbl_guardando.Location = new Point(30, 30);
            lbl_guardando.Text = "Guardando la Historia Social...";
            this.Controls.Add(lbl_guardando);
            this.ClientSize = new Size(300, 80);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Guardar Historia Social";
            this.Shown += new EventHandler(frm_guardar_hs_Shown);
        }

        private void frm_guardar_hs_Shown(object sender, EventArgs e)
        {
            try
            {
                guardar();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {
                this.DialogResult = DialogResult.Abort;
            }
        }

        public void guardar()
        {
            frm_principal principal = frm_principal.getInstance();
            if (!principal.EsEdicionHistoria)
            {
                historia.escribirXML(false);
                return;
            }
            string historias = principal.Path_base + "Historias/";
            principal.Nombre_despues_edicion = historia.Nombre;
            if (Directory.Exists(historias + "auxiliar")) Directory.Delete(historias + "auxiliar", true);
            historia.Nombre = "auxiliar";
            try
            {
                historia.escribirXML(true);
            }
            finally
            {
                historia.Nombre = principal.Nombre_despues_edicion;
            }
            Directory.Delete(historias + principal.Nombre_histora_antes_edicion, true);
            Directory.Move(historias + "auxiliar", historias + historia.Nombre);
        }
    }
}
