/*
 * Main menu screen. On load it lists the saved games found in three content folders. The menu
 * buttons swap frm_principal's current screen. Editar loads the chosen game and opens its editor,
 * and Salir removes leftover auxiliar folders before the program exits. Each row holds a name and
 * a kind label, and editing picks its loader by that label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Main menu: new games, editing a saved one, patients, results, and leaving the program.
    /// </summary>
    public class uc_pantalla_principal : uc_base
    {
        private GroupBox groupBox1;
        private Button btn_nuevo_juego;
        private Button btn_pacientes;
        private Button btn_ver_resultados;
        private Button btn_salir;
        private Button btn_editar;
        private Label lbl_editar;
        private ListView lv_juegos;

        public uc_pantalla_principal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists every saved story and mini-game by its folder name, with its kind.
        /// </summary>
        private void uc_pantalla_principal_Load(object sender, EventArgs e)
        {
            // The screen fills the working area with the group box centred in it: for a 1920x1040
            // area and a 660x360 box, Top is 340 and Left is 630.
            this.Size = Screen.PrimaryScreen.WorkingArea.Size;
            this.groupBox1.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.groupBox1.Height) / 2;
            this.groupBox1.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.groupBox1.Width) / 2;

            // The two arrays are paired by index, and the kind texts must match the strings that
            // btn_editar_Click compares.
            string[] carpetas = { "Historias", "Ordenadores", "Clasificadores" };
            string[] tipos = { "Historia Social", "Ordenacion", "Clasificacion" };
            for (int i = 0; i < carpetas.Length; i++)
            {
                foreach (string dir in Directory.GetDirectories(frm_principal.getInstance().Path_base + carpetas[i]))
                {
                    string nombre = Path.GetFileName(dir);
                    // The auxiliar folder is what saving an edit leaves behind, not a game.
                    if (nombre.Equals("auxiliar")) continue;
                    ListViewItem item = new ListViewItem(nombre);
                    item.SubItems.Add(tipos[i]);
                    lv_juegos.Items.Add(item);
                }
            }
        }

        private void btn_nuevo_juego_Click(object sender, EventArgs e)
        {
            frm_principal.getInstance().cambiarPantalla(new uc_nuevo_juego());
        }

        private void btn_pacientes_Click(object sender, EventArgs e)
        {
            frm_principal.getInstance().cambiarPantalla(new uc_pacientes());
        }

        private void btn_ver_resultados_Click(object sender, EventArgs e)
        {
            frm_principal.getInstance().cambiarPantalla(new uc_ver_resultados());
        }

        private void btn_salir_Click(object sender, EventArgs e)
        {
            frm_principal.getInstance().borrarCarpetasObsoletas();
            Application.Exit();
        }

        /// <summary>
        /// Opens the selected game in its editor. A story is loaded into the shared tree and
        /// marked as an edit of its folder; a mini-game is handed to its screen.
        /// </summary>
        private void btn_editar_Click(object sender, EventArgs e)
        {
            // With nothing selected, both the button and a double-click on the list do nothing.
            if (lv_juegos.SelectedItems.Count == 0) return;
            string nombre = lv_juegos.SelectedItems[0].Text;
            // SubItems[1] is the kind label added when the list was filled.
            string tipo = lv_juegos.SelectedItems[0].SubItems[1].Text;
            frm_principal principal = frm_principal.getInstance();
            try
            {
                if (tipo.Equals("Historia Social"))
                {
                    // The story is loaded before any shared state changes, so if loading throws,
                    // the tree, the dictionary and the edit flags stay as they were.
                    CargadorHistoriaXML cargador = new CargadorHistoriaXML(nombre);
                    cargador.cargar();
                    // This marks the story as an edit, so frm_guardar_hs writes it into auxiliar
                    // and then replaces the folder named here.
                    principal.EsEdicionHistoria = true;
                    principal.Nombre_histora_antes_edicion = nombre;
                    // The tree and the dictionary are cleared and refilled together so that each
                    // node keeps its level.
                    principal.Tv_histora.Nodes.Clear();
                    principal.Dic_historia.Clear();
                    foreach (KeyValuePair<TreeNode, Nivel> par in cargador.Diccionario)
                        principal.Dic_historia.Add(par.Key, par.Value);
                    principal.Tv_histora.Nodes.Add(cargador.Nodo_raiz);
                    principal.cambiarPantalla(new uc_nueva_hs());
                }
                else if (tipo.Equals("Ordenacion"))
                {
                    uc_nuevo_mo pantalla = new uc_nuevo_mo();
                    // A file that does not load, or loads as another level type, throws and is
                    // caught below.
                    pantalla.setNivel((NivelMJOrdenacion)new CargadorXML("Ordenacion", nombre).carga());
                    principal.cambiarPantalla(pantalla);
                }
                else
                {
                    // This branch handles "Clasificacion" and any other label.
                    uc_nuevo_mc pantalla = new uc_nuevo_mc();
                    pantalla.setNivel((NivelMJClasificacion)new CargadorXML("Clasificador", nombre).carga());
                    principal.cambiarPantalla(pantalla);
                }
            }
            catch (Exception)
            {
                // Any failure leaves the menu showing and only reports the error.
                MessageBox.Show("No se ha podido cargar el juego seleccionado.", "Error cargando datos", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The four menu buttons are placed 80 px apart (y = 40, 120, 200, 280). A double-click on
        /// the list runs the same handler as Editar.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.btn_nuevo_juego = new Button();
            this.btn_pacientes = new Button();
            this.btn_ver_resultados = new Button();
            this.btn_salir = new Button();
            this.btn_editar = new Button();
            this.lbl_editar = new Label();
            this.lv_juegos = new ListView();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // botones
            // 
            Button[] botones = { btn_nuevo_juego, btn_pacientes, btn_ver_resultados, btn_salir };
            string[] textos = { "Nuevo Juego", "Pacientes", "Ver Resultados", "Salir" };
            for (int i = 0; i < botones.Length; i++)
            {
                botones[i].Location = new Point(40, 40 + i * 80);
                botones[i].Size = new Size(190, 58);
                botones[i].Text = textos[i];
                botones[i].UseVisualStyleBackColor = true;
                this.groupBox1.Controls.Add(botones[i]);
            }
            this.btn_nuevo_juego.Click += new EventHandler(this.btn_nuevo_juego_Click);
            this.btn_pacientes.Click += new EventHandler(this.btn_pacientes_Click);
            this.btn_ver_resultados.Click += new EventHandler(this.btn_ver_resultados_Click);
            this.btn_salir.Click += new EventHandler(this.btn_salir_Click);
            // 
            // lbl_editar
            // 
            this.lbl_editar.AutoSize = true;
            this.lbl_editar.Location = new Point(290, 20);
            this.lbl_editar.Text = "Editar Juego:";
            // 
            // lv_juegos
            // 
            this.lv_juegos.Columns.Add("Nombre", 200);
            this.lv_juegos.Columns.Add("Tipo", 120);
            this.lv_juegos.FullRowSelect = true;
            this.lv_juegos.MultiSelect = false;
            this.lv_juegos.HideSelection = false;
            this.lv_juegos.Location = new Point(290, 40);
            this.lv_juegos.Size = new Size(330, 238);
            this.lv_juegos.View = View.Details;
            this.lv_juegos.DoubleClick += new EventHandler(this.btn_editar_Click);
            // 
            // btn_editar
            // 
            this.btn_editar.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Pencil_tool_;
            this.btn_editar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btn_editar.Location = new Point(430, 290);
            this.btn_editar.Size = new Size(190, 48);
            this.btn_editar.Text = "Editar";
            this.btn_editar.UseVisualStyleBackColor = true;
            this.btn_editar.Click += new EventHandler(this.btn_editar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_editar);
            this.groupBox1.Controls.Add(this.lv_juegos);
            this.groupBox1.Controls.Add(this.btn_editar);
            this.groupBox1.Location = new Point(100, 60);
            this.groupBox1.Size = new Size(660, 360);
            this.groupBox1.Text = "Menu Principal";
            // 
            // uc_pantalla_principal
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "uc_pantalla_principal";
            this.Load += new EventHandler(this.uc_pantalla_principal_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
