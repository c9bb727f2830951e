/*
 * Edits one ordering level: its name, descriptive text, background (an image path or a colour) and
 * a list of at most five items, each carrying a 1-based position the user can move up or down. The
 * level passed in is the model; each handler changes it directly and mirrors the change into
 * lv_items, which ordenarItems re-sorts by the position column so that a row's index equals its
 * item's position minus one, as subirItem and bajarItem require. The control shares the main
 * form's tree view and level dictionary: it subscribes to tree clicks on Load, unsubscribes on
 * Leave, and keeps its node's label and dictionary entry in step with the level name. guardarNivel
 * copies the form into the level, and the next-level button either appends a child node or inserts
 * a new level between this one and its existing successor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Gestor_de_Contenidos
{
    public partial class uc_hs_ordenacion : uc_base
    {
        /// <summary>
        /// Dialog for a new item; a fresh instance is created on each click of the new-item button.
        /// </summary>
        private frm_nuevo_item_ord frm_nuevo_item;
        private NivelOrdenacion nivel;
        /// <summary>
        /// Text of the selected row, used as the key for nivel.buscarItem by the move, edit and
        /// delete handlers; it keeps its old value when the selection is lost, so those handlers
        /// depend on their buttons being disabled.
        /// </summary>
        private string nombre_item_seleccionado;
        /// <summary>
        /// Comparer attached to lv_items; ordenarItems sets it to the position column in ascending
        /// order before each sort.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;
        /// <summary>
        /// This level's node in the shared tree; it is also the key of this level's entry in
        /// Dic_historia.
        /// </summary>
        private TreeNode treeNode;

        /// <summary>
        /// Controlador del UserControl de la Ordenacion
        /// </summary>
        /// <param name="nivel">nivel objeto, puede ser null si se va a crear un nuevo nivel</param>
        /// <param name="treeNode">Nodo del arbol</param>
        public uc_hs_ordenacion(NivelOrdenacion nivel, TreeNode treeNode)
        {
            InitializeComponent();
            this.treeNode = treeNode;

            // The sorter is attached before cargarPantalla so the rows it loads can be sorted by
            // position straight away.
            lvwColumnSorter = new ListViewColumnSorter();
            this.lv_items.ListViewItemSorter = lvwColumnSorter;

            this.nivel = nivel;
            // With a null level nothing is loaded and the controls keep their designer defaults.
            if (nivel != null) cargarPantalla();

            // Filling the text boxes in cargarPantalla raises their TextChanged handlers, which
            // set hayCambios, so the flag is reset here to mark the freshly loaded screen as
            // unchanged.
            hayCambios = false;
            // The tree view is a single control owned by the main form; adding it here reparents
            // it into this control so it is shown beside the level editor.
            this.Controls.Add(frm_principal.getInstance().Tv_histora);

        }

        private void cargarPantalla()
        {
            // These assignments fire tb_nombre_TextChanged and tb_texto_TextChanged, which also
            // relabel the tree node from the stored name.
            tb_nombre.Text = nivel.Nombre;
            tb_texto.Text = nivel.Texto;

            // The level either has an image background or a colour; each branch sets the radio
            // buttons and leaves the other branch's controls disabled or hidden.
            if (nivel.tieneImagenFondo())
            {
                tb_fondo.Text = nivel.Fondo;
                pb_imagen.Visible = true;
                pb_color.Visible = false;
                // The preview is a thumbnail sized to the picture box; a stored path that is missing
                // or is not an image leaves the box as it was.
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
                rb_fondo.Checked = true;
                rb_color.Checked = false;
                btn_buscar_imagen.Enabled = true;
            }
            else
            {
                pb_color.Visible = true;
                // ColorFondo holds a packed ARGB integer, the same form guardarNivel stores with
                // ToArgb.
                pb_color.BackColor = Color.FromArgb(this.nivel.ColorFondo);
                // The designer starts with rb_fondo checked, so unchecking it here raises
                // rb_fondo_CheckedChanged, which also hides the image preview and disables the
                // browse button.
                rb_fondo.Checked = false;
                rb_color.Checked = true;
                btn_selecciona_color.Enabled = true;
            }
            lv_items.Items.Clear();
            ListViewItem item;

            // Rows are added in model order and then sorted, so their index matches position even
            // if the model list is not stored by position.
            foreach (ItemOrdenacion i in nivel.Items)
            {
                item = new ListViewItem(i.Nombre);
                item.SubItems.Add(i.Posicion.ToString());
                lv_items.Items.Add(item);
            }
            ordenarItems();
        }



        private void btn_nuevo_item_Click(object sender, EventArgs e)
        {
            // Five is the cap; the check runs before the dialog opens, so a sixth item is refused
            // without asking for its data.
            if (nivel.Items.Count < 5)
            {
                frm_nuevo_item = new frm_nuevo_item_ord();

                if (frm_nuevo_item.ShowDialog() == DialogResult.OK)
                {

                    ItemOrdenacion item_ord = frm_nuevo_item.getItem();

                    // Positions are 1-based and contiguous: with three items the new one gets
                    // position 4 and lands last after sorting.
                    item_ord.Posicion = nivel.Items.Count + 1;
                    // anyadirItem returning false is reported as a duplicate name; the model and
                    // list are then left unchanged.
                    if (nivel.anyadirItem(item_ord))
                    {

                        ListViewItem item = new ListViewItem(item_ord.Nombre);
                        item.SubItems.Add(item_ord.Posicion.ToString());
                        lv_items.Items.Add(item);
                        ordenarItems();
                        this.hayCambios = true;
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

        private void ordenarItems()
        {

            // Column 1 holds the position as text; because there are at most five items, positions
            // are single digits and text order matches numeric order whatever the comparer does.
            lvwColumnSorter.Order = SortOrder.Ascending;
            lvwColumnSorter.SortColumn = 1;

            // Perform the sort with these new sort options.
            lv_items.Sort();
        }

        /// <summary>
        /// Swaps the item with the one just above it, in both the list rows and the model. The list
        /// rows are located by index, Posicion - 1, which holds only while the list is sorted by
        /// position. Example: moving position 3 up relabels row 2 as "2" and row 1 as "3", gives
        /// the model item at 2 position 3, and sets this item to 2.
        /// </summary>
        private void subirItem(ItemOrdenacion item)
        {

            // An item already at position 1 cannot move up; the call does nothing.
            if (item.Posicion > 1)
            {
                ListViewItem aux = lv_items.Items[item.Posicion - 1];
                ListViewItem aux2 = lv_items.Items[item.Posicion - 2];

                aux.SubItems[1].Text = (item.Posicion - 1).ToString();
                aux2.SubItems[1].Text = (item.Posicion).ToString();


                // The neighbour must be looked up by its position before this item's own position
                // is decremented, otherwise both items would briefly share a position and the
                // lookup would be ambiguous.
                nivel.buscarItem(item.Posicion - 1).Posicion = (item.Posicion);
                item.Posicion--;
                hayCambios = true;

            }

        }
        /// <summary>
        /// Mirror of subirItem: the item at Posicion swaps with the one at Posicion + 1, whose row
        /// is at index Posicion. Example with four items: moving position 2 down relabels row 1 as
        /// "3" and row 2 as "2" and swaps the model positions.
        /// </summary>
        private void bajarItem(ItemOrdenacion item)
        {
            // The last item, whose position equals the item count, cannot move further down.
            if (item.Posicion < nivel.Items.Count)
            {
                ListViewItem aux = lv_items.Items[item.Posicion - 1];
                ListViewItem aux2 = lv_items.Items[item.Posicion];

                aux.SubItems[1].Text = (item.Posicion + 1).ToString();
                aux2.SubItems[1].Text = (item.Posicion).ToString();


                nivel.buscarItem(item.Posicion + 1).Posicion = (item.Posicion);
                item.Posicion++;
                hayCambios = true;

            }

        }
        private void btn_arriba_Click(object sender, EventArgs e)
        {
            subirItem(nivel.buscarItem(nombre_item_seleccionado));
            // The swap only changes the position labels, so the rows are re-sorted here to restore
            // index = position - 1 before the next move.
            ordenarItems();
        }

        private void btn_abajo_Click(object sender, EventArgs e)
        {
            bajarItem(nivel.buscarItem(nombre_item_seleccionado));
            ordenarItems();
        }

        private void lv_items_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (lv_items.SelectedItems.Count > 0)
            {
                ListViewItem i = lv_items.SelectedItems[0];
                // The row text is the item name, which is unique within the level, so it
                // identifies the model item.
                nombre_item_seleccionado = i.Text;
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

        private void btn_eliminar_item_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("¿Está seguro que desea eliminar el item", "Eliminar Item", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                // A null result, when no item has that name, skips the removal but still re-sorts
                // the list.
                ItemOrdenacion item = nivel.buscarItem(nombre_item_seleccionado);

                if (item != null)
                {
                    nivel.borrarItem(item);
                    // The list is rebuilt from the model, so it shows whatever positions
                    // borrarItem leaves on the remaining items.
                    lv_items.Items.Clear();
                    ListViewItem nuevoItem;

                    foreach (ItemOrdenacion it in nivel.Items)
                    {
                        nuevoItem = new ListViewItem(it.Nombre);
                        nuevoItem.SubItems.Add(it.Posicion.ToString());
                        lv_items.Items.Add(nuevoItem);
                    }
                    this.hayCambios = true;
                }

                ordenarItems();
            }
        }

        private void btn_editar_item_Click(object sender, EventArgs e)
        {
            frm_nuevo_item_ord nuevoItem = new frm_nuevo_item_ord();
            ItemOrdenacion item = nivel.buscarItem(nombre_item_seleccionado);
            if (item != null)
            {
                nuevoItem.setItem(item);
                string nombreAntiguo = nombre_item_seleccionado;
                if (nuevoItem.ShowDialog() == DialogResult.OK)
                {
                    ItemOrdenacion it = nuevoItem.getItem();
                    // The duplicate check applies only when the name changed; keeping the same
                    // name must not clash with the item itself.
                    if (!nombreAntiguo.Equals(it.Nombre) && nivel.buscarItem(it.Nombre) != null)
                    {
                        MessageBox.Show("El nombre de item ya existe", "Nombre Item ya existe", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    // Each line looks the item up by its old name, so Nombre is assigned last;
                    // renaming first would make the following lookups find nothing.
                    nivel.buscarItem(nombre_item_seleccionado).Imagen = it.Imagen;
                    nivel.buscarItem(nombre_item_seleccionado).Texto = it.Texto;
                    nivel.buscarItem(nombre_item_seleccionado).Nombre = it.Nombre;


                    // The list is rebuilt so the row shows the new name, then re-sorted by
                    // position.
                    lv_items.Items.Clear();
                    ListViewItem i;
                    foreach (ItemOrdenacion item2 in nivel.Items)
                    {
                        i = new ListViewItem(item2.Nombre);
                        i.SubItems.Add(item2.Posicion.ToString());
                        lv_items.Items.Add(i);
                    }
                    ordenarItems();

                    this.hayCambios = true;

                }

            }

        }

        private void uc_hs_ordenacion_Load(object sender, EventArgs e)
        {
            // Handler bound to the shared tree while this control is shown; uc_hs_ordenacion_Leave
            // removes it again.
            frm_principal.getInstance().Tv_histora.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(Tv_histora_NodeMouseClick);
            // Highlights the node being edited; Leave recolours it yellow or white depending on
            // whether the level is complete.
            this.treeNode.BackColor = Color.CornflowerBlue;
        }

        private void Tv_histora_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //Este control controla el cambio de nodo, por lo tanto la carga de otro UserControl
            TreeNode node = e.Node;
            TreeView a = (TreeView)sender;
            // hayCambios is passed along so the base class can take unsaved edits into account
            // when the user moves to another node.
            seleccionarNodoTreeView(node,hayCambios,a);
        }
        //Metodo que guarda el nivel seleccionado en el objeto
        public override bool guardarNivel()
        {
            // The form is copied into the level before the completeness check, so the level holds
            // the entered values even when false is returned.
            nivel.Nombre = tb_nombre.Text;
            nivel.Texto = tb_texto.Text;
            // Only one background is kept: choosing colour clears the image path, and choosing
            // image resets ColorFondo to 0.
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
                string t = "";
                // Each line compares exact runtime types, so a subclass of one of these level
                // types would match none of them and get no suffix.
                if (nivel.GetType().Equals((new NivelExplicacion()).GetType())) t = " (Exp)";
                if (nivel.GetType().Equals((new NivelClasificacion()).GetType())) t = " (Clas)";
                if (nivel.GetType().Equals((new NivelOrdenacion()).GetType())) t = " (Ord)";
                if (nivel.GetType().Equals((new NivelColaboracion()).GetType())) t = " (Col)";
                if (nivel.GetType().Equals((new NivelEleccionLibre()).GetType())) t = " (E.L.)";
                if (nivel.GetType().Equals((new NivelEleccionUnica()).GetType())) t = " (E.U.)";

                // Points the previous level's forward link at this level object.
                nivel.NivelAnterior.SiguienteNivel = nivel;

                // The entry is removed and added again with the same node and level after the node
                // label is updated.
                frm_principal.getInstance().Dic_historia.Remove(this.treeNode);
                this.treeNode.Text = tb_nombre.Text + t;
                frm_principal.getInstance().Dic_historia.Add(this.treeNode, this.nivel);

                hayCambios = false;

                return true;
            }
        }

        private void uc_hs_ordenacion_Leave(object sender, EventArgs e)
        {
            // Removing with a new delegate works because delegates compare equal when they target
            // the same object and method.
            frm_principal.getInstance().Tv_histora.NodeMouseClick -= new System.Windows.Forms.TreeNodeMouseClickEventHandler(Tv_histora_NodeMouseClick);
            // esEliminacion is true only inside btn_eliminar_nivel_Click, so a Leave caused by
            // deleting the level does not save it.
            if (!esEliminacion)
                guardarNivel();
            // Yellow matches the "Nivel Incompleto" legend drawn on the control.
            if (!nivel.estaImplementado())
                this.treeNode.BackColor = Color.Yellow;
            else
                this.treeNode.BackColor = Color.White;
        }

        private void btn_siguiente_nivel_Click(object sender, EventArgs e)
        {

            // Two cases: with no next level, a new one is appended as a child node; otherwise the
            // user may insert a level between this one and the current next.
            if (nivel.SiguienteNivel == null)
            {
                if (guardarNivel())
                {
                    form_nuevo_nivel_hs frmNuevoNivel = new form_nuevo_nivel_hs();
                    if (frmNuevoNivel.ShowDialog() == DialogResult.OK)
                    {
                        Nivel sig = frmNuevoNivel.getNivel();
                        // The new level is linked in both directions before its node is created.
                        sig.NivelAnterior = nivel;
                        nivel.SiguienteNivel = sig;
                        frm_principal.getInstance().Dic_historia.Remove(treeNode);
                        frm_principal.getInstance().Dic_historia.Add(this.treeNode, this.nivel);
                        // Each branch builds the node label from the new level's name plus the
                        // type suffix used by guardarNivel, registers the node in Dic_historia,
                        // nests it under this node and opens the matching editor control.
                        if (sig.GetType().Equals((new NivelExplicacion()).GetType()))
                        {
                            TreeNode nod = new TreeNode(sig.Nombre + " (Exp)");
                            frm_principal.getInstance().Dic_historia.Add(nod, (NivelExplicacion)sig);
                            this.treeNode.Nodes.Add(nod);
                            this.treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_explicacion((NivelExplicacion)sig, nod));
                        }
                        else if (sig.GetType().Equals((new NivelEleccionUnica()).GetType()))
                        {
                            TreeNode nod = new TreeNode(sig.Nombre + " (E.U.)");
                            frm_principal.getInstance().Dic_historia.Add(nod, (NivelEleccionUnica)sig);
                            this.treeNode.Nodes.Add(nod);
                            this.treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_unica((NivelEleccionUnica)sig, nod));
                        }
                        else if (sig.GetType().Equals((new NivelOrdenacion()).GetType()))
                        {
                            TreeNode nod = new TreeNode(sig.Nombre + " (Ord)");
                            frm_principal.getInstance().Dic_historia.Add(nod, (NivelOrdenacion)sig);
                            this.treeNode.Nodes.Add(nod);
                            this.treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_ordenacion((NivelOrdenacion)sig, nod));
                        }
                        else if (sig.GetType().Equals((new NivelClasificacion()).GetType()))
                        {
                            TreeNode nod = new TreeNode(sig.Nombre + " (Clas)");
                            frm_principal.getInstance().Dic_historia.Add(nod, (NivelClasificacion)sig);
                            this.treeNode.Nodes.Add(nod);
                            this.treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_clasificacion((NivelClasificacion)sig, nod));
                        }
                        else if (sig.GetType().Equals((new NivelColaboracion()).GetType()))
                        {
                            TreeNode nod = new TreeNode(sig.Nombre + " (Col)");
                            frm_principal.getInstance().Dic_historia.Add(nod, (NivelColaboracion)sig);
                            this.treeNode.Nodes.Add(nod);
                            this.treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_colaboracion((NivelColaboracion)sig, nod));
                        }
                        else if (sig.GetType().Equals((new NivelEleccionLibre()).GetType()))
                        {
                            TreeNode nod = new TreeNode(sig.Nombre + " (E.L.)");
                            frm_principal.getInstance().Dic_historia.Add(nod, (NivelEleccionLibre)sig);
                            this.treeNode.Nodes.Add(nod);
                            this.treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_libre((NivelEleccionLibre)sig, nod));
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
                if (DialogResult.Yes == MessageBox.Show("Ya existe un siguiente nivel. ¿Desea añadir un nivel entre el actual y el siguiente?","Siguiente nivel ya existente",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
                {
                    // The existing next level's node is taken to be this node's first child; it is
                    // detached below and re-attached under the new node.
                    TreeNode nodoAux = this.treeNode.FirstNode;
                    nodoAux.Expand();
                    nodoAux.ExpandAll();
                    form_nuevo_nivel_hs frmNuevoNivel = new form_nuevo_nivel_hs();
                    if (frmNuevoNivel.ShowDialog() == DialogResult.OK)
                    {
                        Nivel sig = frmNuevoNivel.getNivel();
                        // An Elección Libre level cannot be placed between two levels; choosing
                        // one shows an error and changes nothing.
                        if (!sig.GetType().Equals((new NivelEleccionLibre()).GetType()))
                        {
                            // The old successor is read from nivel.SiguienteNivel before that
                            // field is overwritten. Example: with A→C, inserting B sets B→C, C
                            // back to B, A→B and B back to A, giving A→B→C.
                            sig.SiguienteNivel = nivel.SiguienteNivel;
                            nivel.SiguienteNivel.NivelAnterior = sig;
                            nivel.SiguienteNivel = sig;
                            sig.NivelAnterior = nivel;
                            frm_principal.getInstance().Dic_historia.Remove(treeNode);
                            frm_principal.getInstance().Dic_historia.Add(this.treeNode, this.nivel);
                            // Detaching the old successor's node before re-adding it under the new
                            // node keeps the tree nesting in the same order as the level chain.
                            nodoAux.Remove();
                            // There is no Elección Libre branch here because that type is rejected
                            // above.
                            if (sig.GetType().Equals((new NivelExplicacion()).GetType()))
                            {
                                TreeNode nod = new TreeNode(sig.Nombre + " (Exp)");
                                nod.Nodes.Add(nodoAux);
                                nod.Expand();
                                frm_principal.getInstance().Dic_historia.Add(nod, (NivelExplicacion)sig);
                                this.treeNode.Nodes.Add(nod);
                                this.treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_explicacion((NivelExplicacion)sig, nod));
                            }
                            else if (sig.GetType().Equals((new NivelEleccionUnica()).GetType()))
                            {
                                TreeNode nod = new TreeNode(sig.Nombre + " (E.U.)");
                                nod.Nodes.Add(nodoAux);
                                nod.Expand();
                                frm_principal.getInstance().Dic_historia.Add(nod, (NivelEleccionUnica)sig);
                                this.treeNode.Nodes.Add(nod);
                                this.treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_unica((NivelEleccionUnica)sig, nod));
                            }
                            else if (sig.GetType().Equals((new NivelOrdenacion()).GetType()))
                            {
                                TreeNode nod = new TreeNode(sig.Nombre + " (Ord)");
                                nod.Nodes.Add(nodoAux);
                                nod.Expand();
                                frm_principal.getInstance().Dic_historia.Add(nod, (NivelOrdenacion)sig);
                                this.treeNode.Nodes.Add(nod);
                                this.treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_ordenacion((NivelOrdenacion)sig, nod));
                            }
                            else if (sig.GetType().Equals((new NivelClasificacion()).GetType()))
                            {
                                TreeNode nod = new TreeNode(sig.Nombre + " (Clas)");
                                nod.Nodes.Add(nodoAux);
                                nod.Expand();
                                frm_principal.getInstance().Dic_historia.Add(nod, (NivelClasificacion)sig);
                                this.treeNode.Nodes.Add(nod);
                                this.treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_clasificacion((NivelClasificacion)sig, nod));
                            }
                            else if (sig.GetType().Equals((new NivelColaboracion()).GetType()))
                            {
                                TreeNode nod = new TreeNode(sig.Nombre + " (Col)");
                                nod.Nodes.Add(nodoAux);
                                nod.Expand();
                                frm_principal.getInstance().Dic_historia.Add(nod, (NivelColaboracion)sig);
                                this.treeNode.Nodes.Add(nod);
                                this.treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_colaboracion((NivelColaboracion)sig, nod));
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
        /// Renames this level's tree node live as the name is typed; an empty name leaves the node
        /// label as it was, though the edit still counts as a change.
        /// </summary>
        private void tb_nombre_TextChanged(object sender, EventArgs e)
        {
            this.hayCambios = true;
            if (!tb_nombre.Text.Equals(""))
            {
                string texto = " (Ord)";
                frm_principal.getInstance().Dic_historia.Remove(treeNode);
                this.treeNode.Text = tb_nombre.Text + texto;
                frm_principal.getInstance().Dic_historia.Add(this.treeNode, this.nivel);
            }
        }

        private void tb_texto_TextChanged(object sender, EventArgs e)
        {
            this.hayCambios = true;
        }

        private void btn_finalizar_hs_Click(object sender, EventArgs e)
        {
            this.finalizarHistoriaSocial();
        }

        private void btn_eliminar_nivel_Click(object sender, EventArgs e)
        {
            // The flag is set only for the duration of eliminarNivel, so any Leave raised during
            // the deletion skips guardarNivel.
            this.esEliminacion = true;
            this.eliminarNivel();
            this.esEliminacion = false;
        }

        private void tb_fondo_TextChanged_1(object sender, EventArgs e)
        {
            // An empty path hides the preview instead of trying to load a thumbnail.
            if (tb_fondo.Text.Equals(""))
                pb_imagen.Visible = false;
            else
            {
                pb_imagen.Visible = true;
                // This is set both by the browse button and by cargarPantalla. A path that is not a
                // readable image leaves the preview as it was.
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
            }
            this.hayCambios = true;
        }

        private void btn_buscar_imagen_Click_1(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Setting the text raises tb_fondo_TextChanged_1, which shows the preview and sets
                // hayCambios.
                tb_fondo.Text = openFileDialog1.FileName;
            }
        }

        private void btn_selecciona_color_Click_1(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // The chosen colour is held only in pb_color.BackColor until guardarNivel stores
                // it as ARGB.
                pb_color.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// Both radio buttons sit in groupBox1, so checking one unchecks the other; this single
        /// handler therefore covers both choices.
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
        /// Base-class access to the level and node this control edits.
        /// </summary>
        public override Nivel getNivel()
        {
            return (Nivel)this.nivel;
        }

        public override TreeNode getTreeNode()
        {
            return this.treeNode;
        }

        /// <summary>
        /// Same flow as btn_editar_item_Click, reached by double-clicking a row.
        /// </summary>
        private void lv_items_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            frm_nuevo_item_ord nuevoItem = new frm_nuevo_item_ord();
            ItemOrdenacion item = nivel.buscarItem(nombre_item_seleccionado);
            if (item != null)
            {
                nuevoItem.setItem(item);
                string nombreAntiguo = nombre_item_seleccionado;
                if (nuevoItem.ShowDialog() == DialogResult.OK)
                {
                    ItemOrdenacion it = nuevoItem.getItem();
                    if (!nombreAntiguo.Equals(it.Nombre) && nivel.buscarItem(it.Nombre) != null)
                    {
                        MessageBox.Show("El nombre de item ya existe", "Nombre Item ya existe", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    nivel.buscarItem(nombre_item_seleccionado).Imagen = it.Imagen;
                    nivel.buscarItem(nombre_item_seleccionado).Texto = it.Texto;
                    nivel.buscarItem(nombre_item_seleccionado).Nombre = it.Nombre;


                    lv_items.Items.Clear();
                    ListViewItem i;
                    foreach (ItemOrdenacion item2 in nivel.Items)
                    {
                        i = new ListViewItem(item2.Nombre);
                        i.SubItems.Add(item2.Posicion.ToString());
                        lv_items.Items.Add(i);
                    }
                    ordenarItems();
                    this.hayCambios = true;
                }
            }
        }

        /// <summary>
        /// Only letters, digits, separators such as space, and control keys like Backspace reach
        /// the box; any other typed character is discarded. Example: typing "Nivel 2" is accepted,
        /// but the "-" in "Nivel-2" is dropped.
        /// </summary>
        private void tb_nombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsLetter(e.KeyChar))
                e.Handled = false;
            else if (char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (char.IsSeparator(e.KeyChar))
                e.Handled = false;
            else if (char.IsNumber(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;


        }




    }
}
