/*
 * Shows and edits one collaboration level of a social story: its name, descriptive text,
 * background (an image path or a colour) and up to five items, each with a position in the "Orden"
 * column. The constructor fills the controls from the level, and guardarNivel copies them back,
 * checks the level is complete and renames its node in the shared story tree. Most edits set
 * hayCambios, which is passed on when the user clicks another tree node. The screen borrows the
 * main form's tree view and subscribes to its node clicks on Load. On Leave it unsubscribes, saves
 * unless a deletion is running, and colours the node by completeness.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    public partial class uc_hs_colaboracion : uc_base
    {
        public uc_hs_colaboracion(NivelColaboracion nivel, TreeNode treeNode)
        {
            // InitializeComponent must run first, because every later line uses the designer's
            // controls.
            InitializeComponent();
            this.treeNode = treeNode;
            this.lvwColumnSorter = new ListViewColumnSorter();
            // Every later call to lv_items.Sort goes through this sorter, which ordenarItems sets
            // to the position column.
            this.lv_items.ListViewItemSorter = lvwColumnSorter;
            this.nivel = nivel;
            // With a null level the controls keep their designer defaults.
            if (nivel != null)
                cargarPantalla();
            // Filling the text boxes in cargarPantalla fires their TextChanged handlers, which set
            // hayCambios; it is reset here so a freshly loaded level does not count as changed.
            hayCambios = false;
            // The main form has a single tree view, and adding it to this control's Controls takes
            // it away from the screen that held it before.
            this.Controls.Add(frm_principal.getInstance().Tv_histora);
        }


        /// <summary>
        /// Copies the level into the controls. Setting tb_nombre.Text fires tb_nombre_TextChanged,
        /// which also renames the tree node and re-registers it in Dic_historia, so loading alone
        /// already updates the tree.
        /// </summary>
        private void cargarPantalla()
        {
            tb_nombre.Text = nivel.Nombre;
            tb_texto.Text = nivel.Texto;
            // A background image wins over a colour; in that branch the colour preview is hidden
            // and its button keeps its designer state (disabled).
            if (nivel.tieneImagenFondo())
            {
                tb_fondo.Text = nivel.Fondo;
                pb_imagen.Visible = true;
                pb_color.Visible = false;
                // The preview is a thumbnail sized to the picture box; the file itself is not kept
                // open.
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
                rb_fondo.Checked = true;
                rb_color.Checked = false;
                btn_buscar_imagen.Enabled = true;
            }
            else
            {
                pb_color.Visible = true;
                // ColorFondo holds a packed ARGB int, the same form that guardarNivel stores back
                // with ToArgb.
                pb_color.BackColor = Color.FromArgb(nivel.ColorFondo);
                // Unchecking rb_fondo fires rb_fondo_CheckedChanged, which hides the image preview
                // and disables the image button.
                rb_fondo.Checked = false;
                rb_color.Checked = true;
                btn_selecciona_color.Enabled = true;
            }
            lv_items.Items.Clear();
            ListViewItem item;
            // Rows are added in the order of nivel.Items, which need not be position order;
            // ordenarItems then sorts them.
            foreach (ItemColaboracion item_nivel in nivel.Items)
            {
                item = new ListViewItem(item_nivel.Nombre);
                item.SubItems.Add(item_nivel.Posicion.ToString());
                lv_items.Items.Add(item);
            }
            ordenarItems();

        }

        /// <summary>
        /// Edits the item whose name was stored by lv_items_SelectedIndexChanged. The dialog
        /// receives the existing item and returns a separate result, whose fields are copied onto
        /// the stored item one at a time, so the item keeps its position.
        /// </summary>
        private void btn_editar_item_Click(object sender, EventArgs e)
        {
            frm_nuevo_item_colab item_colaboracion = new frm_nuevo_item_colab();
            ItemColaboracion item = nivel.buscarItem(nombre_item_seleccionado);
            if (item != null)
            {
                item_colaboracion.setItem(item);
                if (item_colaboracion.ShowDialog() == DialogResult.OK)
                {
                    ItemColaboracion item_modificado = item_colaboracion.getItem();
                    // The duplicate check is skipped when the name is unchanged; otherwise the
                    // item would find itself and be rejected. Example: renaming "A" to "B" while
                    // another item "B" exists shows the message and changes nothing.
                    if (!nombre_item_seleccionado.Equals(item_modificado.Nombre) && nivel.buscarItem(item_modificado.Nombre) != null)
                    {
                        MessageBox.Show("El nombre de item ya existe", "Nombre Item ya existe", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    nivel.buscarItem(nombre_item_seleccionado).Imagen = item_modificado.Imagen;
                    nivel.buscarItem(nombre_item_seleccionado).Texto = item_modificado.Texto;
                    nivel.buscarItem(nombre_item_seleccionado).ImagenConstruida = item_modificado.ImagenConstruida;
                    nivel.buscarItem(nombre_item_seleccionado).FrasePedir = item_modificado.FrasePedir;
                    // Nombre must be assigned last: every line above finds the item by its old
                    // name, and after the rename that lookup would no longer match it.
                    nivel.buscarItem(nombre_item_seleccionado).Nombre = item_modificado.Nombre;

                    // The list is rebuilt in the order of nivel.Items and then sorted by the
                    // position column.
                    lv_items.Items.Clear();
                    ListViewItem item_lv;
                    foreach (ItemColaboracion item_nivel in nivel.Items)
                    {
                        item_lv = new ListViewItem(item_nivel.Nombre);
                        item_lv.SubItems.Add(item_nivel.Posicion.ToString());
                        lv_items.Items.Add(item_lv);
                    }
                    ordenarItems();
                    hayCambios = true;
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, removes the selected item from the level and rebuilds the list
        /// from nivel.Items; if no item has the stored name, only the sort runs.
        /// </summary>
        private void btn_eliminar_item_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("¿Está seguro que desea eliminar el item", "Eliminar Item", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (res == DialogResult.Yes)
            {
                ItemColaboracion item = nivel.buscarItem(nombre_item_seleccionado);
                if (item != null)
                {
                    nivel.borrarItem(item);
                    lv_items.Items.Clear();
                    ListViewItem item_lv;
                    foreach (ItemColaboracion item_nivel in nivel.Items)
                    {
                        item_lv = new ListViewItem(item_nivel.Nombre);
                        item_lv.SubItems.Add(item_nivel.Posicion.ToString());
                        lv_items.Items.Add(item_lv);
                    }
                    hayCambios = true;
                }
                ordenarItems();
            }
        }

        /// <summary>
        /// Moves the selected item one place down by swapping positions with the next item, then
        /// re-sorts so the rows match the new positions.
        /// </summary>
        private void btn_abajo_Click(object sender, EventArgs e)
        {
            bajarItem(nivel.buscarItem(nombre_item_seleccionado));
            ordenarItems();
        }

        /// <summary>
        /// Moves the selected item one place up by swapping positions with the previous item, then
        /// re-sorts so the rows match the new positions.
        /// </summary>
        private void btn_arriba_Click(object sender, EventArgs e)
        {
            subirItem(nivel.buscarItem(nombre_item_seleccionado));
            ordenarItems();
        }

        /// <summary>
        /// Either appends a new level after this one or, if one already follows, inserts a new
        /// level between the two. In both cases the new level gets a child tree node, an entry in
        /// Dic_historia and its own editing screen.
        /// </summary>
        private void btn_siguiente_nivel_Click(object sender, EventArgs e)
        {
            if (nivel.SiguienteNivel == null)
            {
                // The current level must be saved and complete before a level can be appended
                // after it; otherwise the user is asked to fill all fields.
                if (guardarNivel())
                {
                    form_nuevo_nivel_hs formulario_nuevo_nivel = new form_nuevo_nivel_hs();
                    if (formulario_nuevo_nivel.ShowDialog() == DialogResult.OK)
                    {
                        Nivel siguiente_nivel = formulario_nuevo_nivel.getNivel();
                        // Links the two levels in both directions, so the chain can be walked
                        // forwards and backwards.
                        siguiente_nivel.NivelAnterior = nivel;
                        nivel.SiguienteNivel = siguiente_nivel;

                        // Removing and re-adding the entry makes Dic_historia map this node to the
                        // level as it now stands.
                        frm_principal.getInstance().Dic_historia.Remove(treeNode);
                        frm_principal.getInstance().Dic_historia.Add(treeNode, (Nivel)nivel);

                        // Each branch matches the exact runtime type by comparing with a new
                        // instance's GetType, so a subclass of these level types matches no
                        // branch. The suffix added to the node text is the same one guardarNivel
                        // uses for that type.
                        if (siguiente_nivel.GetType().Equals(new NivelExplicacion().GetType()))
                        {
                            TreeNode nodo = new TreeNode(siguiente_nivel.Nombre + " (Exp)");

                            frm_principal.getInstance().Dic_historia.Add(nodo, (NivelExplicacion)siguiente_nivel);
                            treeNode.Nodes.Add(nodo);
                            treeNode.Expand();
                            // cambiarPantalla puts the new level's screen in place of this one,
                            // and the new screen gets the new tree node.
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_explicacion((NivelExplicacion)siguiente_nivel, nodo));
                        }
                        else if (siguiente_nivel.GetType().Equals(new NivelEleccionUnica().GetType()))
                        {
                            TreeNode nodo = new TreeNode(siguiente_nivel.Nombre + " (E.U.)");
                            frm_principal.getInstance().Dic_historia.Add(nodo, (NivelEleccionUnica)siguiente_nivel);
                            treeNode.Nodes.Add(nodo);
                            treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_unica((NivelEleccionUnica)siguiente_nivel, nodo));
                        }
                        else if (siguiente_nivel.GetType().Equals(new NivelOrdenacion().GetType()))
                        {
                            TreeNode nodo = new TreeNode(siguiente_nivel.Nombre + " (Ord)");
                            frm_principal.getInstance().Dic_historia.Add(nodo, (NivelOrdenacion)siguiente_nivel);
                            treeNode.Nodes.Add(nodo);
                            treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_ordenacion((NivelOrdenacion)siguiente_nivel, nodo));
                        }
                        else if (siguiente_nivel.GetType().Equals(new NivelClasificacion().GetType()))
                        {
                            TreeNode nodo = new TreeNode(siguiente_nivel.Nombre + " (Clas)");
                            frm_principal.getInstance().Dic_historia.Add(nodo, (NivelClasificacion)siguiente_nivel);
                            treeNode.Nodes.Add(nodo);
                            treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_clasificacion((NivelClasificacion)siguiente_nivel, nodo));
                        }
                        else if (siguiente_nivel.GetType().Equals(new NivelColaboracion().GetType()))
                        {
                            TreeNode nodo = new TreeNode(siguiente_nivel.Nombre + " (Col)");
                            frm_principal.getInstance().Dic_historia.Add(nodo, (NivelColaboracion)siguiente_nivel);
                            treeNode.Nodes.Add(nodo);
                            treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_colaboracion((NivelColaboracion)siguiente_nivel, nodo));
                        }

                        else if (siguiente_nivel.GetType().Equals(new NivelEleccionLibre().GetType()))
                        {
                            TreeNode nodo = new TreeNode(siguiente_nivel.Nombre + " (E.L.)");
                            frm_principal.getInstance().Dic_historia.Add(nodo, (NivelEleccionLibre)siguiente_nivel);
                            treeNode.Nodes.Add(nodo);
                            treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_libre((NivelEleccionLibre)siguiente_nivel, nodo));
                        }

                    }
                }
                else
                {
                    MessageBox.Show("Rellena todos los campos", "Incompleto", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // The insert path does not call guardarNivel first, unlike the append path above.
                if (DialogResult.Yes == MessageBox.Show("Ya existe un siguiente nivel. ¿Desea añadir un nivel entre el actual y el siguiente?", "Siguiente nivel ya existente", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // The existing next level's node is taken as the first child of this node; the
                    // new node will sit between the two.
                    TreeNode treeNodo_aux = treeNode.FirstNode;
                    treeNodo_aux.Expand();
                    treeNodo_aux.ExpandAll();

                    form_nuevo_nivel_hs formulario_nuevo_nivel = new form_nuevo_nivel_hs();
                    if (formulario_nuevo_nivel.ShowDialog() == DialogResult.OK)
                    {
                        Nivel siguiente_nivel = formulario_nuevo_nivel.getNivel();
                        // An Elección Libre level is rejected here, which is why no branch below
                        // builds one.
                        if (!siguiente_nivel.GetType().Equals(new NivelEleccionLibre().GetType()))
                        {
                            // The four links are set in this order because nivel.SiguienteNivel
                            // still points to the old next level until the third assignment.
                            // Example: for A→C with B inserted, B.next = C, C.prev = B, A.next =
                            // B, B.prev = A.
                            siguiente_nivel.SiguienteNivel = nivel.SiguienteNivel;
                            nivel.SiguienteNivel.NivelAnterior = siguiente_nivel;
                            nivel.SiguienteNivel = siguiente_nivel;
                            siguiente_nivel.NivelAnterior = nivel;

                            frm_principal.getInstance().Dic_historia.Remove(treeNode);
                            frm_principal.getInstance().Dic_historia.Add(treeNode, (Nivel)nivel);
                            // The node is detached from its parent first, because a tree node
                            // can have only one parent; nodo.Nodes.Add reattaches it below.
                            treeNodo_aux.Remove();

                            if (siguiente_nivel.GetType().Equals(new NivelExplicacion().GetType()))
                            {
                                TreeNode nodo = new TreeNode(siguiente_nivel.Nombre + " (Exp)");
                                // The old next node becomes a child of the new node, so the tree
                                // again follows the chain: this node, the new node, then the old
                                // next node.
                                nodo.Nodes.Add(treeNodo_aux);
                                nodo.Expand();
                                frm_principal.getInstance().Dic_historia.Add(nodo, (NivelExplicacion)siguiente_nivel);

                                treeNode.Nodes.Add(nodo);
                                treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_explicacion((NivelExplicacion)siguiente_nivel, nodo));
                            }
                            else if (siguiente_nivel.GetType().Equals(new NivelEleccionUnica().GetType()))
                            {
                                TreeNode nodo = new TreeNode(siguiente_nivel.Nombre + " (E.U.)");
                                nodo.Nodes.Add(treeNodo_aux);
                                nodo.Expand();
                                frm_principal.getInstance().Dic_historia.Add(nodo, (NivelEleccionUnica)siguiente_nivel);
                                treeNode.Nodes.Add(nodo);
                                treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_unica((NivelEleccionUnica)siguiente_nivel, nodo));
                            }
                            else if (siguiente_nivel.GetType().Equals(new NivelOrdenacion().GetType()))
                            {
                                TreeNode nodo = new TreeNode(siguiente_nivel.Nombre + " (Ord)");
                                nodo.Nodes.Add(treeNodo_aux);
                                nodo.Expand();
                                frm_principal.getInstance().Dic_historia.Add(nodo, (NivelOrdenacion)siguiente_nivel);
                                treeNode.Nodes.Add(nodo);
                                treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_ordenacion((NivelOrdenacion)siguiente_nivel, nodo));
                            }
                            else if (siguiente_nivel.GetType().Equals(new NivelClasificacion().GetType()))
                            {
                                TreeNode nodo = new TreeNode(siguiente_nivel.Nombre + " (Clas)");
                                nodo.Nodes.Add(treeNodo_aux);
                                nodo.Expand();
                                frm_principal.getInstance().Dic_historia.Add(nodo, (NivelClasificacion)siguiente_nivel);
                                treeNode.Nodes.Add(nodo);
                                treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_clasificacion((NivelClasificacion)siguiente_nivel, nodo));
                            }
                            else if (siguiente_nivel.GetType().Equals(new NivelColaboracion().GetType()))
                            {
                                TreeNode nodo = new TreeNode(siguiente_nivel.Nombre + " (Col)");
                                nodo.Nodes.Add(treeNodo_aux);
                                nodo.Expand();
                                frm_principal.getInstance().Dic_historia.Add(nodo, (NivelColaboracion)siguiente_nivel);
                                treeNode.Nodes.Add(nodo);
                                treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_colaboracion((NivelColaboracion)siguiente_nivel, nodo));
                            }
                        }
                        else
                        {
                            MessageBox.Show("No se puede insertar un nivel de Elección Libre entre dos niveles.", "Elección de nivel no válida", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Sorts the list in ascending order by column 1, the position column, using the sorter
        /// attached in the constructor.
        /// </summary>
        private void ordenarItems()
        {

            this.lvwColumnSorter.Order = SortOrder.Ascending;

            this.lvwColumnSorter.SortColumn = 1;

            this.lv_items.Sort();

        }

        /// <summary>
        /// Position is 1-based and row i holds position i+1, so position p is row p-1 and its upper
        /// neighbour is row p-2. Example: p = 3 sets row 2 to "2" and row 1 to "3"; the item that
        /// was at 2 becomes 3, and this one becomes 2. The first item (p = 1) is left as it is.
        /// </summary>
        private void subirItem(ItemColaboracion item)
        {
            if (item.Posicion > 1)
            {
                // Row indices are taken from positions, so the list has to be sorted by position
                // already; every rebuild of the list sorts it again.
                ListViewItem item_lv1 = lv_items.Items[item.Posicion - 1];
                ListViewItem item_lv2 = lv_items.Items[item.Posicion - 2];

                item_lv1.SubItems[1].Text = (item.Posicion - 1).ToString();
                item_lv2.SubItems[1].Text = item.Posicion.ToString();

                // The neighbour has to be found while item.Posicion still holds the old value;
                // after the decrement, looking up Posicion - 1 would find a different item.
                nivel.buscarItem(item.Posicion - 1).Posicion = item.Posicion;
                item.Posicion -= 1;
                hayCambios = true;
            }
        }

        /// <summary>
        /// The mirror of subirItem. Example with 3 items and p = 2: row 1 gets "3", row 2 gets "2",
        /// the item at 3 becomes 2 and this one becomes 3. The last item (p = Count) stays where it
        /// is.
        /// </summary>
        private void bajarItem(ItemColaboracion item)
        {
            if (item.Posicion < nivel.Items.Count)
            {
                ListViewItem item_lv1 = lv_items.Items[item.Posicion - 1];
                ListViewItem item_lv2 = lv_items.Items[item.Posicion];

                item_lv1.SubItems[1].Text = (item.Posicion + 1).ToString();
                item_lv2.SubItems[1].Text = item.Posicion.ToString();

                // As in subirItem, the neighbour must be found before this item's position is
                // changed.
                nivel.buscarItem(item.Posicion + 1).Posicion = item.Posicion;
                item.Posicion += 1;
                hayCambios = true;
            }
        }

        /// <summary>
        /// Copies the controls into the level before checking it, so an incomplete level is still
        /// updated even though false is returned. On success it re-links the previous level,
        /// renames the tree node and clears hayCambios.
        /// </summary>
        public override bool guardarNivel()
        {
            nivel.Nombre = tb_nombre.Text;
            nivel.Texto = tb_texto.Text;
            // Exactly one background kind is kept: with a colour the image path becomes "", and
            // with an image the colour becomes 0.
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
            if (!nivel.estaImplementado())
                return false;
            else
            {
                // The suffix depends on the level's exact runtime type; for a NivelColaboracion
                // named "Juego" the node text becomes "Juego (Col)".
                string a = "";
                if (nivel.GetType().Equals(new NivelExplicacion().GetType()))
                    a = " (Exp)";
                if (nivel.GetType().Equals(new NivelClasificacion().GetType()))
                    a = " (Clas)";
                if (nivel.GetType().Equals(new NivelOrdenacion().GetType()))
                    a = " (Ord)";
                if (nivel.GetType().Equals(new NivelColaboracion().GetType()))
                    a = " (Col)";
                if (nivel.GetType().Equals(new NivelEleccionLibre().GetType()))
                    a = " (E.L.)";
                if (nivel.GetType().Equals(new NivelEleccionUnica().GetType()))
                    a = " (E.U.)";
                // Points the previous level at this level object again; the level needs a
                // NivelAnterior here, otherwise this line fails.
                nivel.NivelAnterior.SiguienteNivel = nivel;
                // The entry is removed and added again around the text change, so Dic_historia
                // maps this node to the saved level.
                frm_principal.getInstance().Dic_historia.Remove(treeNode);
                treeNode.Text = tb_nombre.Text + a;
                frm_principal.getInstance().Dic_historia.Add(treeNode, (Nivel)nivel);
                hayCambios = false;
                return true;
            }

        }

        /// <summary>
        /// Subscribes to clicks on the shared tree and marks this level's node as the current one.
        /// </summary>
        private void uc_hs_colaboracion_Load(object sender, EventArgs e)
        {
            frm_principal.getInstance().Tv_histora.NodeMouseClick += Tv_histora_NodeMouseClick;
            treeNode.BackColor = Color.CornflowerBlue;
        }

        private void Tv_histora_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode treeNodo1 = e.Node;
            // The base class's seleccionarNodoTreeView receives the clicked node and whether this
            // screen has unsaved changes.
            seleccionarNodoTreeView(treeNodo1, hayCambios, (TreeView)sender);
        }

        /// <summary>
        /// Unsubscribes the handler added in Load, so this screen stops reacting to tree clicks
        /// once another screen takes its place. Yellow matches the designer's "Nivel Incompleto"
        /// legend.
        /// </summary>
        private void uc_hs_colaboracion_Leave(object sender, EventArgs e)
        {
            frm_principal.getInstance().Tv_histora.NodeMouseClick -= Tv_histora_NodeMouseClick;
            // esEliminacion is true only while btn_eliminar_nivel_Click runs, so a level being
            // deleted is not saved back.
            if (!esEliminacion)
                guardarNivel();
            if (!nivel.estaImplementado())
                treeNode.BackColor = Color.Yellow;
            else
                treeNode.BackColor = Color.White;
        }

        /// <summary>
        /// MultiSelect is off, so only the first selected row matters. The stored name is kept
        /// after the selection is cleared, but then the four item buttons are disabled.
        /// </summary>
        private void lv_items_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_items.SelectedItems.Count > 0)
            {
                ListViewItem item_seleccioando = lv_items.SelectedItems[0];
                // The item is found later by this name, so item names must be unique within the
                // level; the add and edit paths both check for this.
                this.nombre_item_seleccionado = item_seleccioando.Text;
                btn_abajo.Enabled = true;
                btn_arriba.Enabled = true;
                btn_eliminar_item.Enabled = true;
                btn_editar_item.Enabled = true;
            }
            else
            {
                btn_abajo.Enabled = false;
                btn_arriba.Enabled = false;
                btn_eliminar_item.Enabled = false;
                btn_editar_item.Enabled = false;
            }
        }

        private void btn_finalizar_hs_Click(object sender, EventArgs e)
        {
            finalizarHistoriaSocial();
        }

        private void tb_texto_TextChanged(object sender, EventArgs e)
        {
            hayCambios = true;
        }

        /// <summary>
        /// Renames the tree node live as the user types. The suffix is fixed to " (Col)" rather
        /// than chosen by type as in guardarNivel. An empty name leaves the node showing its last
        /// text.
        /// </summary>
        private void tb_nombre_TextChanged(object sender, EventArgs e)
        {
            hayCambios = true;
            if (!tb_nombre.Text.Equals(""))
            {
                string a = " (Col)";
                frm_principal.getInstance().Dic_historia.Remove(treeNode);
                treeNode.Text = tb_nombre.Text + a;
                frm_principal.getInstance().Dic_historia.Add(treeNode, (Nivel)nivel);
            }
        }

        /// <summary>
        /// The flag brackets the call, so the Leave handler skips saving for any Leave raised while
        /// eliminarNivel runs.
        /// </summary>
        private void btn_eliminar_nivel_Click(object sender, EventArgs e)
        {
            esEliminacion = true;
            eliminarNivel();
            esEliminacion = false;
        }

        private void btn_buscar_imagen_Click_1(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Setting the disabled text box fires tb_fondo_TextChanged_1, which loads the
                // preview and marks the screen as changed.
                tb_fondo.Text = openFileDialog1.FileName;
            }
        }

        private void btn_selecciona_color_Click_1(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // pb_color's BackColor is where the chosen colour is kept; guardarNivel reads it
                // from there.
                this.pb_color.BackColor = colorDialog1.Color;
            }
        }

        private void tb_fondo_TextChanged_1(object sender, EventArgs e)
        {
            if (tb_fondo.Text.Equals(""))
                pb_imagen.Visible = false;
            else
            {
                pb_imagen.Visible = true;
                // Runs on every text change, and with the box disabled the only source is the file
                // dialog. A file that cannot be decoded leaves the preview as it was.
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
            }
            hayCambios = true;
        }

        /// <summary>
        /// Only rb_fondo is wired. Both radio buttons share groupBox1, so checking either one
        /// changes rb_fondo and this handler covers both directions.
        /// </summary>
        private void rb_fondo_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_fondo.Checked)
            {
                pb_imagen.Visible = true;
                btn_buscar_imagen.Enabled = true;
                pb_color.Visible = false;
                btn_selecciona_color.Enabled = false;
            }
            else
            {
                pb_imagen.Visible = false;
                btn_buscar_imagen.Enabled = false;
                pb_color.Visible = true;
                btn_selecciona_color.Enabled = true;
            }
        }




        /// <summary>
        /// Lets the base class and the main form reach this screen's level.
        /// </summary>
        public override Nivel getNivel()
        {
            return nivel;
        }

        /// <summary>
        /// Lets the base class and the main form reach this screen's tree node.
        /// </summary>
        public override TreeNode getTreeNode()
        {
            return treeNode;
        }

        private void btn_nuevo_item_Click_1(object sender, EventArgs e)
        {
            // A level holds at most five items.
            if (nivel.Items.Count < 5)
            {
                frm_nuevo_item_colab nuevo_item = new frm_nuevo_item_colab();
                if (nuevo_item.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ItemColaboracion item = nuevo_item.getItem();
                    // New items go last. Example: with 3 items the new one gets position 4, so
                    // positions stay 1..Count.
                    item.Posicion = nivel.Items.Count + 1;
                    // A false result from anyadirItem is reported to the user as a duplicate name,
                    // and nothing is added to the list.
                    if (nivel.anyadirItem(item))
                    {
                        ListViewItem item_lv = new ListViewItem(item.Nombre);
                        item_lv.SubItems.Add(item.Posicion.ToString());
                        lv_items.Items.Add(item_lv);
                        ordenarItems();

                        hayCambios = true;
                    }
                    else
                    {
                        MessageBox.Show("El nombre del item introducido ya existe", "Item Duplicado", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                MessageBox.Show("Solo puede haber un máximo de 5 items. Elimine alguno para añadir otro.", "Máximo Permitido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Double-clicking a row does the same work as btn_editar_item_Click, so changes to one
        /// handler need to be made in the other too.
        /// </summary>
        private void lv_items_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            frm_nuevo_item_colab item_colaboracion = new frm_nuevo_item_colab();
            ItemColaboracion item = nivel.buscarItem(nombre_item_seleccionado);
            if (item != null)
            {
                item_colaboracion.setItem(item);
                if (item_colaboracion.ShowDialog() == DialogResult.OK)
                {
                    ItemColaboracion item_modificado = item_colaboracion.getItem();
                    if (!nombre_item_seleccionado.Equals(item_modificado.Nombre) && nivel.buscarItem(item_modificado.Nombre) != null)
                    {
                        MessageBox.Show("El nombre de item ya existe", "Nombre Item ya existe", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    // As in btn_editar_item_Click, Nombre is set last so the lookups by the old
                    // name still find the item.
                    nivel.buscarItem(nombre_item_seleccionado).Imagen = item_modificado.Imagen;
                    nivel.buscarItem(nombre_item_seleccionado).Texto = item_modificado.Texto;
                    nivel.buscarItem(nombre_item_seleccionado).ImagenConstruida = item_modificado.ImagenConstruida;
                    nivel.buscarItem(nombre_item_seleccionado).FrasePedir = item_modificado.FrasePedir;
                    nivel.buscarItem(nombre_item_seleccionado).Nombre = item_modificado.Nombre;

                    lv_items.Items.Clear();
                    ListViewItem item_lv;
                    foreach (ItemColaboracion item_nivel in nivel.Items)
                    {
                        item_lv = new ListViewItem(item_nivel.Nombre);
                        item_lv.SubItems.Add(item_nivel.Posicion.ToString());
                        lv_items.Items.Add(item_lv);
                    }
                    ordenarItems();
                    hayCambios = true;
                }
            }
        }

        /// <summary>
        /// Accepts letters, digits, separators such as space, and control keys such as Backspace;
        /// any other typed character is rejected by setting Handled.
        /// </summary>
        private void tb_nombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsLetter(e.KeyChar) == true)
            {
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar) == true)
            {
                e.Handled = false;
            }
            else if (char.IsSeparator(e.KeyChar) == true)
            {
                e.Handled = false;
            }
            else if (char.IsNumber(e.KeyChar) == true)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
