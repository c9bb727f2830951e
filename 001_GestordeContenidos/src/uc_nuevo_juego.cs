/*
 * Screen for choosing what to create: a social story, an ordering minigame or a classification
 * minigame. Each button replaces this screen through frm_principal.cambiarPantalla, and loading
 * the screen centers the group box on the primary screen.
 */
using System;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    public partial class uc_nuevo_juego : uc_base
    {
        public uc_nuevo_juego()
        {
            InitializeComponent();
        }

        private void btn_nueva_hs_Click(object sender, EventArgs e)
        {
            // A new story starts from empty shared state: edit mode off, with no tree nodes or
            // node-to-level mappings left over.
            frm_principal.getInstance().EsEdicionHistoria = false;
            frm_principal.getInstance().Tv_histora.Nodes.Clear();
            frm_principal.getInstance().Dic_historia.Clear();
            frm_principal.getInstance().cambiarPantalla(new uc_nueva_hs());
        }

        private void btn_nuevo_mo_Click(object sender, EventArgs e)
        {
            frm_principal.getInstance().cambiarPantalla(new uc_nuevo_mo());
        }

        private void btn_nuevo_mc_Click(object sender, EventArgs e)
        {
            frm_principal.getInstance().cambiarPantalla(new uc_nuevo_mc());
        }

        private void btn_atras_Click(object sender, EventArgs e)
        {
            frm_principal.getInstance().cambiarPantalla(new uc_pantalla_principal());
        }

        private void uc_nuevo_juego_Load(object sender, EventArgs e)
        {
            // With a working area 1040 high, the 506-high box gets a Top of 267.
            this.groupBox1.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.groupBox1.Height) / 2;
            this.groupBox1.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.groupBox1.Width) / 2;
        }
    }
}
