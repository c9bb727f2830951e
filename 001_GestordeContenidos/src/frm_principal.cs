using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// The only window of the manager. It shows one screen at a time, and holds what the screens
    /// share: the data folder, the tree of the story being edited with the level behind each of
    /// its nodes, and whether that story is a new one or an edit.
    /// </summary>
    public class frm_principal : Form
    {
        private static frm_principal instance = null;

        private uc_base pantalla_actual;
        private string path_base;
        private TreeView tv_historia;
        private Dictionary<TreeNode, Nivel> dic_historia;
        private bool esEdicionHistoria = false;
        private string nombre_historia_antes_edicion;
        private string nombre_despues_edicion;

        /// <summary>
        /// The data folder shared with the game, ending in a separator.
        /// </summary>
        public string Path_base
        {
            get { return path_base; }
        }
        public TreeView Tv_histora
        {
            get { return tv_historia; }
        }
        public Dictionary<TreeNode, Nivel> Dic_historia
        {
            get { return dic_historia; }
        }
        public bool EsEdicionHistoria
        {
            get { return esEdicionHistoria; }
            set { esEdicionHistoria = value; }
        }
        /// <summary>
        /// The folder name of the story being edited, which its new title may keep.
        /// </summary>
        public string Nombre_histora_antes_edicion
        {
            get { return nombre_historia_antes_edicion; }
            set { nombre_historia_antes_edicion = value; }
        }
        /// <summary>
        /// The title an edited story is saved under.
        /// </summary>
        public string Nombre_despues_edicion
        {
            get { return nombre_despues_edicion; }
            set { nombre_despues_edicion = value; }
        }

        public static frm_principal getInstance()
        {
            if (instance == null)
                instance = new frm_principal();
            return instance;
        }

        private frm_principal()
        {
            // The content folder sits at the root of the drive that holds the system folder, as
            // in the game, for example C:\AutgameContenido\.
            path_base = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System) + Path.DirectorySeparatorChar) + "AutgameContenido/";
            foreach (string carpeta in new string[] { "Historias", "Ordenadores", "Clasificadores", "Pacientes" })
                Directory.CreateDirectory(path_base + carpeta);

            tv_historia = new TreeView();
            tv_historia.HideSelection = false;
            dic_historia = new Dictionary<TreeNode, Nivel>();

            this.Text = "Gestor de Contenidos";
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = Screen.PrimaryScreen.WorkingArea;
            this.AutoScroll = true;
        }

        /// <summary>
        /// The main menu is shown once the window opens, when getInstance already returns it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            cambiarPantalla(new uc_pantalla_principal());
        }

        /// <summary>
        /// Shows the new screen in place of the current one. Focus goes to the old screen, then to
        /// the new one before the old one is taken away, so the old one's Leave always runs and
        /// saves what it was editing, even when the shared tree took the focus away with it.
        /// </summary>
        public void cambiarPantalla(uc_base pantalla)
        {
            uc_base anterior = pantalla_actual;
            pantalla_actual = pantalla;
            pantalla.Location = new Point(0, 0);
            if (anterior != null) this.ActiveControl = anterior;
            this.Controls.Add(pantalla);
            this.ActiveControl = pantalla;
            if (anterior != null) this.Controls.Remove(anterior);
        }

        /// <summary>
        /// Removes the "auxiliar" folders that saving an edit leaves behind.
        /// </summary>
        public void borrarCarpetasObsoletas()
        {
            foreach (string carpeta in new string[] { "Historias", "Ordenadores", "Clasificadores" })
            {
                if (Directory.Exists(path_base + carpeta + "/auxiliar"))
                    Directory.Delete(path_base + carpeta + "/auxiliar", true);
            }
        }

        /// <summary>
        /// True when every level of the story in the tree is complete.
        /// </summary>
        public bool todosNivelesCompletos()
        {
            foreach (Nivel nivel in dic_historia.Values)
            {
                if (!nivel.estaImplementado()) return false;
            }
            return true;
        }
    }
}
