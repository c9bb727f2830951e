/*
 * Edits one free-choice level: its name, descriptive text, background (an image path or an ARGB
 * colour) and up to five choices, each leading to a next level. The constructor copies the model
 * into the controls and takes over the main form's shared story TreeView. Load and Leave pair up:
 * Load subscribes to tree clicks and highlights this level's node, while Leave unsubscribes, saves
 * unless a deletion is under way, and colours the node by completeness. Two pieces of state are
 * shared with the main form: the level model and Dic_historia, which maps tree nodes to levels.
 * Renames therefore remove and re-add this node's key, and every choice change rebuilds the list
 * from nivel.Elecciones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Añade un nivel de Historia Social de tipo Eleccion Libre.
    /// </summary>
    public partial class uc_hs_eleccion_libre : uc_base
    {
        /// <summary>
        /// Variable con la que se instancia el "modelo" 
        /// </summary>
        private NivelEleccionLibre nivel;

        /// <summary>
        /// Nombre del item seleccionado en el ListView.
        /// </summary>
        private string nombre_item_seleccionado = null;

        /// <summary>
        /// TreeNode asociado al nivel que está en el TreeView.
        /// </summary>
        private TreeNode treeNode;

        /// <summary>
        /// A null level leaves the controls at their designer defaults, with an image background
        /// selected and an empty choice list.
        /// </summary>
        public uc_hs_eleccion_libre(NivelEleccionLibre nivel, TreeNode treeNode)
        {

            InitializeComponent();

            this.treeNode = treeNode;

            this.nivel = nivel;

            // Loading sets the text boxes, which fires their TextChanged handlers and marks
            // changes; that is why the flag is cleared afterwards.
            if (nivel != null)
                cargarPantalla();

            // hayCambios is inherited from uc_base and tells the tree-click navigation whether
            // unsaved edits exist.
            hayCambios = false;

            // A WinForms control has only one parent, so adding the main form's TreeView here
            // moves it from whichever screen held it before.
            this.Controls.Add(frm_principal.getInstance().Tv_histora);
        }

        /// <summary>
        /// Carga los elementos del nivel en la vista.
        /// </summary>
        private void cargarPantalla()
        {
            // Setting the name also fires tb_nombre_TextChanged, which retitles the tree node with
            // " (E.L.)" when the name is not empty.
            tb_nombre.Text = nivel.Nombre;
            tb_texto.Text = nivel.Texto;

            // The branch sets up either image mode or colour mode, so that the radio buttons, the
            // previews and the two pickers agree.
            if (nivel.tieneImagenFondo())
            {
                // This assignment fires textBox1_TextChanged, which shows the preview for a
                // non-empty path.
                tb_fondo.Text = nivel.Fondo;
                pb_imagen.Visible = true;
                pb_color.Visible = false;
                // The preview is a thumbnail sized to the picture box; a path that does not exist
                // leaves it empty.
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
                rb_fondo.Checked = true;
                rb_color.Checked = false;
                btn_buscar_imagen.Enabled = true;
            }
            else
            {
                pb_color.Visible = true;
                // The colour is stored as a packed ARGB int; for example -16776961 is 0xFF0000FF,
                // which is opaque blue.
                pb_color.BackColor = Color.FromArgb(nivel.ColorFondo);
                // Unchecking the image radio fires rb_fondo_CheckedChanged, which hides the image
                // preview and enables the colour picker.
                rb_fondo.Checked = false;
                rb_color.Checked = true;
                btn_selecciona_color.Enabled = true;

            }
            // Each row shows the choice name, the next level's type and the next level's name,
            // matching the three designer columns.
            lv_elecciones.Items.Clear();

            ListViewItem item;

            foreach (ItemEleccionLibre opcion in nivel.Elecciones)
            {
                item = new ListViewItem(opcion.Nombre);

                item.SubItems.Add(opcion.SiguienteNivel.getTipo());
                item.SubItems.Add(opcion.SiguienteNivel.Nombre);

                lv_elecciones.Items.Add(item);
            }
        }

        /// <summary>
        /// Al pulsar el botón eliminar elección.
        /// </summary>
        private void btn_eliminar_elección_Click(object sender, EventArgs e)
        {
            DialogResult result;
            result = MessageBox.Show("¿Está seguro que desea eliminar la elección?", "Eliminar Elección", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                // The selected name is enough to identify the choice, because adding and editing
                // both reject duplicate names within a level.
                ItemEleccionLibre opcion = nivel.buscarEleccion(nombre_item_seleccionado);
                if (opcion != null)
                {
                    // The list is rebuilt from the model after removal, so rows never drift from
                    // nivel.Elecciones.
                    nivel.eliminarEleccion(opcion);
                    lv_elecciones.Items.Clear();

                    ListViewItem item;

                    foreach (ItemEleccionLibre op in nivel.Elecciones)
                    {
                        item = new ListViewItem(op.Nombre);

                        item.SubItems.Add(op.SiguienteNivel.getTipo());
                        item.SubItems.Add(op.SiguienteNivel.Nombre);

                        lv_elecciones.Items.Add(item);
                    }
                    hayCambios = true;

                    TreeNode node = new TreeNode();
                    Nivel nivel_historia;

                    // Each child of this level's node is looked up in Dic_historia to find the
                    // subtree built for the removed choice's next level; eliminarNodos is applied
                    // to it before it is detached.
                    foreach (TreeNode nod in treeNode.Nodes)
                    {
                        frm_principal.getInstance().Dic_historia.TryGetValue(nod, out nivel_historia);

                        if (nivel_historia.Equals(opcion.SiguienteNivel))
                        {
                            node = nod;
                            eliminarNodos(nod);
                        }
                    }

                    // This removes that child node from this level's node in the tree.
                    treeNode.Nodes.Remove(node);
                }
            }
        }

        /// <summary>
        /// Al pulsar el botón editar elección.
        /// </summary>
        private void btn_editar_eleccion_Click(object sender, EventArgs e)
        {
            // The dialog receives the level and its node; it returns a separate item through
            // getItem rather than editing the stored one.
            frm_nueva_eleccion_libre frm_item = new frm_nueva_eleccion_libre(nivel, treeNode);

            ItemEleccionLibre it = nivel.buscarEleccion(nombre_item_seleccionado);
            if (it != null)
            {
                frm_item.setItem(it);

                // The stored choice is still filed under its old name, so that name must be kept
                // while the dialog may change it.
                string nombre_previo = nombre_item_seleccionado;

                if (frm_item.ShowDialog() == DialogResult.OK)
                {
                    ItemEleccionLibre item = frm_item.getItem();
                    // The edit is accepted when the name is unchanged or the new name is free.
                    // With choices "A" and "B", renaming A to B is refused, while renaming A to C
                    // is accepted.
                    if (nombre_previo.Equals(item.Nombre) || (nivel.buscarEleccion(item.Nombre) == null))
                    {

                        nivel.buscarEleccion(nombre_previo).Texto = item.Texto;
                        nivel.buscarEleccion(nombre_previo).Imagen = item.Imagen;
                        nivel.buscarEleccion(nombre_previo).SiguienteNivel = item.SiguienteNivel;
                        // Nombre is copied last because each line above finds the choice by
                        // nombre_previo; renaming first would make those lookups fail.
                        nivel.buscarEleccion(nombre_previo).Nombre = item.Nombre;
                        lv_elecciones.Items.Clear();
                        ListViewItem lv_item;
                        foreach (ItemEleccionLibre op in nivel.Elecciones)
                        {
                            lv_item = new ListViewItem(op.Nombre);

                            lv_item.SubItems.Add(op.SiguienteNivel.getTipo());
                            lv_item.SubItems.Add(op.SiguienteNivel.Nombre);

                            lv_elecciones.Items.Add(lv_item);
                        }
                        hayCambios = true;
                    }
                    else
                        MessageBox.Show("El nombre de item ya existe", "Nombre Item ya existe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Al pulsar el botón finalizar historia social.
        /// </summary>
        private void btn_finalizar_hs_Click(object sender, EventArgs e)
        {
            finalizarHistoriaSocial();
        }

        /// <summary>
        /// Obtiene el ítem seleccionado en el controlador ListView.
        /// </summary>
        private void lv_elecciones_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row can be selected; the three per-choice buttons
            // follow whether a row is selected.
            if (lv_elecciones.SelectedItems.Count > 0)
            {
                ListViewItem item = lv_elecciones.SelectedItems[0];

                nombre_item_seleccionado = item.Text;

                btn_eliminar_elección.Enabled = true;

                btn_editar_eleccion.Enabled = true;

                btn_implementar.Enabled = true;
            }
            else
            {
                btn_eliminar_elección.Enabled = false;
                btn_editar_eleccion.Enabled = false;
                btn_implementar.Enabled = false;

            }
        }

        /// <summary>
        /// Al pulsar el botón nueva elección.
        /// </summary>
        private void btn_nueva_eleccion_Click(object sender, EventArgs e)
        {
            // There are at most five choices: with four stored the dialog opens, and with five the
            // warning below is shown instead.
            if (nivel.Elecciones.Count < 5)// Número máximo aplicado de Elecciones
            {
                frm_nueva_eleccion_libre frm_item = new frm_nueva_eleccion_libre(nivel, treeNode);

                if (frm_item.ShowDialog() == DialogResult.OK)
                {
                    ItemEleccionLibre item = frm_item.getItem();

                    // anyadirEleccion returns false when the choice name or the next level's name
                    // is already used, as the message below states.
                    if (nivel.anyadirEleccion(item))
                    {

                        // Only the new row is appended here, because the rest of the list already
                        // matches the model.
                        ListViewItem lv_item = new ListViewItem(item.Nombre);

                        lv_item.SubItems.Add(item.SiguienteNivel.getTipo());
                        lv_item.SubItems.Add(item.SiguienteNivel.Nombre);

                        lv_elecciones.Items.Add(lv_item);

                        hayCambios = true;

                    }
                    else
                    {
                        MessageBox.Show("El nombre de la elección introducida o del siguiente nivel asociado ya existe", "Elección Duplicada", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        // On rejection, a child node that maps to the rejected next level is taken
                        // out of the tree and out of Dic_historia, so the refused choice leaves no
                        // node behind.
                        TreeNode node = null;
                        Nivel nivel_historia;
                        foreach (TreeNode nod in treeNode.Nodes)
                        {
                            frm_principal.getInstance().Dic_historia.TryGetValue(nod, out nivel_historia);
                            if (nivel_historia != null)
                            {
                                if (nivel_historia.Equals(item.SiguienteNivel))
                                {
                                    // The loop breaks right after removing the node from the
                                    // collection it is enumerating, so only the first match is
                                    // removed.
                                    treeNode.Nodes.Remove(nod);
                                    node = nod;
                                    break;
                                }
                            }


                        }
                        // The dictionary entry is removed after the loop, using the node that was
                        // found.
                        if (node != null)
                            frm_principal.getInstance().Dic_historia.Remove(node);
                    }
                }
            }

            else// Si elecciones ya es 5 no se permite añadir más elecciones.
                MessageBox.Show("Solo puede haber un máximo de 5 items. Elimine alguno para añadir otro.", "Máximo Permitido", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }

        private void uc_hs_eleccion_libre_Load(object sender, EventArgs e)
        {
            // This subscription is undone in the Leave handler; without that, screens already left
            // would keep reacting to clicks on the shared tree.
            frm_principal.getInstance().Tv_histora.NodeMouseClick += new TreeNodeMouseClickEventHandler(Tv_histora_NodeMouseClick);
            // CornflowerBlue marks the level being edited; Leave replaces it with yellow or white.
            treeNode.BackColor = Color.CornflowerBlue;
        }

        private void Tv_histora_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode selectedNode = e.Node;
            // Navigation is handed to the inherited seleccionarNodoTreeView, together with the
            // unsaved-changes flag.
            seleccionarNodoTreeView(selectedNode, hayCambios, (TreeView)sender);
        }

        private void uc_hs_eleccion_libre_Leave(object sender, EventArgs e)
        {
            frm_principal.getInstance().Tv_histora.NodeMouseClick -= Tv_histora_NodeMouseClick;

            // esEliminacion is raised only while btn_eliminar_nivel_Click runs eliminarNivel, so a
            // level that is being deleted is not saved again.
            if (!esEliminacion)
                guardarNivel();

            // Yellow matches the "Nivel Incompleto" legend drawn by pictureBox1 and label1.
            if (!nivel.estaImplementado())
                treeNode.BackColor = Color.Yellow;
            else
                treeNode.BackColor = Color.White;
        }

        /// <summary>
        /// Guarda el nivel.
        /// </summary>
        /// <returns>booleano para indicar que el guardado ha terminado.</returns>
        public override bool guardarNivel()
        {

            // Name, text and background are written to the model on every call, even when the
            // level turns out not to be implemented.
            nivel.Nombre = tb_nombre.Text;
            nivel.Texto = tb_texto.Text;

            // Exactly one background is kept: colour mode clears the path, and image mode stores
            // the path and sets the colour to 0.
            if (rb_color.Checked)
            {
                nivel.Fondo = "";
                nivel.ColorFondo = pb_color.BackColor.ToArgb();
            }
            else
            {
                nivel.Fondo = tb_fondo.Text;
                nivel.ColorFondo = 0;
            }
            string texto_extra;
            // The tree title, the link from the previous level and the dictionary entry are
            // updated only for an implemented level, and only that case returns true.
            if (nivel.estaImplementado())
            {
                 texto_extra = "";
                // The suffix is chosen by exact runtime type. For a NivelEleccionLibre named
                // "Parque" the node text becomes "Parque (E.L.)".
                if (nivel.GetType().Equals(new NivelExplicacion().GetType())) texto_extra = " (Exp)";
                if (nivel.GetType().Equals(new NivelClasificacion().GetType())) texto_extra = " (Clas)";
                if (nivel.GetType().Equals(new NivelOrdenacion().GetType())) texto_extra = " (Ord)";
                if (nivel.GetType().Equals(new NivelColaboracion().GetType())) texto_extra = " (Col)";
                if (nivel.GetType().Equals(new NivelEleccionLibre().GetType())) texto_extra = " (E.L.)";
                if (nivel.GetType().Equals(new NivelEleccionUnica().GetType())) texto_extra = " (E.U.)";


                // NivelAnterior must be set, because the previous level is re-pointed at this
                // instance.
                nivel.NivelAnterior.SiguienteNivel = nivel;

                // Dictionary.Add throws on an existing key, so the entry is removed first and then
                // added again with the same node.
                frm_principal.getInstance().Dic_historia.Remove(treeNode);

                treeNode.Text = tb_nombre.Text + texto_extra;

                frm_principal.getInstance().Dic_historia.Add(treeNode, nivel);
                hayCambios = false;

                return true ;
            }
            return false;
                
        }

        private void tb_texto_TextChanged(object sender, EventArgs e)
        {
            hayCambios = true;
        }

        private void tb_nombre_TextChanged(object sender, EventArgs e)
        {
            hayCambios = true;

            // An empty name leaves the node's previous title in place; any other edit retitles it
            // live and re-keys the dictionary entry.
            if (!tb_nombre.Text.Equals(""))
            {
                string texto_extra = " (E.L.)";
                frm_principal.getInstance().Dic_historia.Remove(treeNode);

                treeNode.Text = tb_nombre.Text + texto_extra;

                frm_principal.getInstance().Dic_historia.Add(treeNode, nivel);
            }
        }

        private void btn_eliminar_nivel_Click(object sender, EventArgs e)
        {
            // The flag is raised only around the deletion, so that Leave skips guardarNivel while
            // the level is being removed.
            esEliminacion = true;
            eliminarNivel();
            esEliminacion = false;

        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog keeps the current swatch colour, and that colour is what
            // guardarNivel stores.
            if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                pb_color.BackColor = colorDialog1.Color;
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // tb_fondo is disabled, so its text changes only through loading or the browse button;
            // an empty path hides the preview.
            if (tb_fondo.Text.Equals(""))
                pb_imagen.Visible = false;
            else
            {
                pb_imagen.Visible = true;

                // The thumbnail is reloaded on every path change so that the preview always
                // matches the stored path.
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
            }
            hayCambios = true;
        }

        /// <summary>
        /// getNivel and getTreeNode let the base class and the main form reach this screen's model
        /// and tree node.
        /// </summary>
        public override Nivel getNivel()
        {
            return nivel;
        }

        public override TreeNode getTreeNode()
        {
            return treeNode;
        }

        /// <summary>
        /// Switching background kind shows the matching preview and enables only the matching
        /// picker, as in the other level screens.
        /// </summary>
        private void rb_fondo_CheckedChanged(object sender, EventArgs e)
        {
            // The colour radio is unchecked automatically because both radios sit in the same
            // group box, so the image radio's state alone decides the layout.
            pb_imagen.Visible = rb_fondo.Checked;
            btn_buscar_imagen.Enabled = rb_fondo.Checked;
            pb_color.Visible = !rb_fondo.Checked;
            btn_selecciona_color.Enabled = !rb_fondo.Checked;
        }

        private void btn_buscar_imagen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tb_fondo.Text = openFileDialog1.FileName;
            }
        }

        private void btn_implementar_Click(object sender, EventArgs e)
        {
            TreeNode nodo_aux = null;
            // The selected choice's next level is opened in its own editor screen.
            ItemEleccionLibre opcion = nivel.buscarEleccion(nombre_item_seleccionado);
            if (opcion != null)
            {

                Nivel   nivel_aux = opcion.SiguienteNivel;
                Nivel nivel_hs = null;
                // The loop scans the whole dictionary for the node mapped to the next level; if
                // several match the last one wins, and if none match, null is passed.
                foreach (TreeNode nodoArbol in frm_principal.getInstance().Dic_historia.Keys)
                {
                    nivel_hs = null;
                    frm_principal.getInstance().Dic_historia.TryGetValue(nodoArbol, out nivel_hs);

                    if (nivel_aux.Equals(nivel_hs))
                    {
                        nodo_aux = nodoArbol;
                    }
                }

                // Only an exact runtime type match opens an editor; for example a NivelOrdenacion
                // opens uc_hs_ordenacion with the node found above.
                if (nivel_aux.GetType().Equals(new NivelHistoriaSocial().GetType()))
                    frm_principal.getInstance().cambiarPantalla(new uc_nueva_hs((NivelHistoriaSocial)nivel_aux, nodo_aux));

                if (nivel_aux.GetType().Equals(new NivelExplicacion().GetType()))

                    frm_principal.getInstance().cambiarPantalla(new uc_hs_explicacion((NivelExplicacion)nivel_aux, nodo_aux));


                if (nivel_aux.GetType().Equals(new NivelEleccionUnica().GetType()))

                    frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_unica((NivelEleccionUnica)nivel_aux, nodo_aux));


                if (nivel_aux.GetType().Equals(new NivelOrdenacion().GetType()))

                    frm_principal.getInstance().cambiarPantalla(new uc_hs_ordenacion((NivelOrdenacion)nivel_aux, nodo_aux));

                if (nivel_aux.GetType().Equals(new NivelClasificacion().GetType()))

                    frm_principal.getInstance().cambiarPantalla(new uc_hs_clasificacion((NivelClasificacion)nivel_aux, nodo_aux));

                if (nivel_aux.GetType().Equals(new NivelColaboracion().GetType()))

                    frm_principal.getInstance().cambiarPantalla(new uc_hs_colaboracion((NivelColaboracion)nivel_aux, nodo_aux));

                if (nivel_aux.GetType().Equals(new NivelEleccionLibre().GetType()))

                    frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_libre((NivelEleccionLibre)nivel_aux, nodo_aux));
            }
        }

        /// <summary>
        /// A double-click runs the same edit flow as the edit button, using the name stored by the
        /// preceding selection change.
        /// </summary>
        private void lv_elecciones_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            frm_nueva_eleccion_libre frm_item = new frm_nueva_eleccion_libre(nivel, treeNode);

            ItemEleccionLibre it = nivel.buscarEleccion(nombre_item_seleccionado);
            if (it != null)
            {
                frm_item.setItem(it);

                string nombre_previo = nombre_item_seleccionado;

                if (frm_item.ShowDialog() == DialogResult.OK)
                {
                    ItemEleccionLibre item = frm_item.getItem();
                    if (nombre_previo.Equals(item.Nombre) || (nivel.buscarEleccion(item.Nombre) == null))
                    {

                        nivel.buscarEleccion(nombre_previo).Texto = item.Texto;
                        nivel.buscarEleccion(nombre_previo).Imagen = item.Imagen;
                        nivel.buscarEleccion(nombre_previo).SiguienteNivel = item.SiguienteNivel;
                        nivel.buscarEleccion(nombre_previo).Nombre = item.Nombre;
                        lv_elecciones.Items.Clear();
                        ListViewItem lv_item;
                        foreach (ItemEleccionLibre op in nivel.Elecciones)
                        {
                            lv_item = new ListViewItem(op.Nombre);

                            lv_item.SubItems.Add(op.SiguienteNivel.getTipo());
                            lv_item.SubItems.Add(op.SiguienteNivel.Nombre);

                            lv_elecciones.Items.Add(lv_item);
                        }
                        hayCambios = true;
                    }
                    else
                        MessageBox.Show("El nombre de item ya existe", "Nombre Item ya existe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void tb_nombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only letters, digits, separators such as space, and control keys such as backspace
            // reach the box. For example, 'ñ' and '7' are accepted, while '-' and '.' are blocked.
            if (char.IsLetter(e.KeyChar)) //Comprobamos si lo introducido es una letra
            {
                //Si entra en el if, era una letra por lo que dejamos que el textbox lo reciba
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar)) //Comprobamos si la pulsación es un carácter de control, como la tecla de retroceso
            {
                //Si entra en el if, la pulsación es un carácter de control, por lo que dejamos que el textbox la reciba
                e.Handled = false;
            }
            else if (char.IsSeparator(e.KeyChar)) //Comprobamos si la pulsación es un espacio
            {
                //Dejamos que el textbox la reciba para que aparezca el espacio en blanco.
                e.Handled = false;
            }
            else if (char.IsNumber(e.KeyChar))
            {
                // char.IsNumber also accepts other Unicode numeric characters, not just 0 to 9.
                e.Handled = false;
            }
            else //sino ninguna de las anteriores
            {
                //Si entra en el else, no se ha pulsado ni una letra, ni un número, ni un espacio ni un carácter de control, por lo que no dejo que el textbox lo reciba
                e.Handled = true;
            }
        }
    }
}
