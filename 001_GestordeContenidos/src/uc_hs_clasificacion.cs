/*
 * Provides the editor screen for one classification level of a social story. It is built around a
 * NivelClasificacion and the TreeNode that stands for it in the main form's shared tree. Edits to
 * name, text and background go into the level through guardarNivel, which also fixes the node's
 * label and its entry in Dic_historia. Categories (at most five) and items are changed through
 * modal dialogs, and after each change the affected list views are rebuilt from the model. The
 * tree-click handler is attached on Load and removed on Leave, and leaving the screen saves the
 * level unless a deletion is in progress.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    public partial class uc_hs_clasificacion : uc_base
    {
       
        /// <summary>
        /// Model being edited; every button handler reads and writes it directly, and the list
        /// views are always rebuilt from it.
        /// </summary>
        NivelClasificacion nivel;
        /// <summary>
        /// Name of the last item selected in lv_items, used as the lookup key for editing and
        /// deleting items.
        /// </summary>
        String nombre_item_seleccionado;
        /// <summary>
        /// Name of the last category selected in lv_categorias, used as the lookup key for editing
        /// and deleting categories.
        /// </summary>
        String nombre_cat_seleccionada;
        /// <summary>
        /// Only assigned in setNivel, where it records the level's name at the moment it is loaded.
        /// </summary>
        String nombre_antiguo_nivel;
         /// <summary>
         /// Node in the main tree view that represents this level; it is also the key under which
         /// the level is stored in Dic_historia.
         /// </summary>
         private TreeNode treeNode;

        public uc_hs_clasificacion(NivelClasificacion nivel, TreeNode treeNode)
        {
            InitializeComponent();
            this.treeNode = treeNode;
            

            this.nivel = nivel;
            // With a null level the controls keep their designer defaults, and nothing is loaded.
            if (nivel != null) cargarPantalla();
            // Loading fills the text boxes, and their TextChanged handlers set hayCambios, so the
            // flag is cleared afterwards to show an unedited screen.
            hayCambios = false;
            // The main form's single tree view is added to this control's Controls, so it appears
            // on whichever level screen is currently shown.
            this.Controls.Add(frm_principal.getInstance().Tv_histora);
        }//public uc_hs_clasificacion

        /// <summary>
        /// Copies the level into the controls: the general fields and background first, then both
        /// list views.
        /// </summary>
        private void cargarPantalla()
        {
            //Cargar pestaña Gen
            tb_nombre.Text = nivel.Nombre;
            tb_texto.Text = nivel.Texto;
            // Only one background mode is shown: an image path with its preview, or a plain colour
            // swatch, with the matching radio button checked.
            if (nivel.tieneImagenFondo())
            {
                tb_fondo.Text = nivel.Fondo;
                pb_imagen.Visible = true;
                pb_color.Visible = false;
                // Hands the picture box and the stored path to EscritorXML.cargarMiniatura to fill
                // the preview.
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
                rb_fondo.Checked = true;
                rb_color.Checked = false;
                btn_buscar_imagen.Enabled = true;
            }
            else
            {
                pb_color.Visible = true;
                // ColorFondo holds a packed ARGB integer, the same form guardarNivel writes with
                // ToArgb; for example opaque white is stored as -1 and FromArgb(-1) gives it back.
                pb_color.BackColor = Color.FromArgb(nivel.ColorFondo);
                rb_fondo.Checked = false;
                rb_color.Checked = true;
                btn_selecciona_color.Enabled = true;
            }
            //--------------------
            lv_categorias.Items.Clear();
            // The category list shows one column, the category name.
            foreach (ItemCategoria ic in nivel.ItemsCategorias)
            {
                ListViewItem lvi = new ListViewItem(ic.Nombre);
                lv_categorias.Items.Add(lvi);
            }
            //Cargar pestaña Control
            lv_items.Items.Clear();
                // Each item row shows the item name with its category's name in the second column.
                foreach (ItemClasificacion i in nivel.Items)
                {
                    ListViewItem lvi = new ListViewItem(i.Nombre);
                    lvi.SubItems.Add(i.Categoria.Nombre);
                    lv_items.Items.Add(lvi);
                }
        }

        private void btn_nueva_categoria_Click(object sender, EventArgs e)
        {
            // A level holds at most five categories; with five present the dialog is not opened
            // and the limit message is shown.
            if (nivel.ItemsCategorias.Count < 5)
            {
                frm_nuevo_clasificador nc = new frm_nuevo_clasificador();
                if (nc.ShowDialog() == DialogResult.OK)
                {
                    ItemCategoria ic = nc.getItem();
                    // A false return from anyadirItemCategoria is reported to the user as a
                    // duplicate name, and the list is left unchanged.
                    if (nivel.anyadirItemCategoria(ic))
                    {
                        ListViewItem lvi = new ListViewItem(ic.Nombre);
                        lv_categorias.Items.Add(lvi);
                        hayCambios = true;
                        // Items need a category to belong to, so adding the first category is what
                        // enables the new-item button.
                        btn_nuevo_item.Enabled = true;
                    }
                    else MessageBox.Show("El nombre de la categoria introducida ya existe", "Categoria Duplicada", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Solo puede haber un máximo de 5 categorias. Elimine alguna para añadir otra.", "Máximo Permitido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } 
        }

        private void btn_nuevo_item_Click(object sender, EventArgs e)
        {
                // The item dialog gets the level so it can work with the level's data while the
                // item is built.
                frm_nuevo_item_clas frm = new frm_nuevo_item_clas(nivel);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ItemClasificacion ic = frm.getItem();
                    // Rows are only added when the model accepts the item; a false return is
                    // reported as a duplicate name.
                    if (nivel.anyadirItem(ic))
                    {
                        ListViewItem lvi = new ListViewItem(ic.Nombre);
                        lvi.SubItems.Add(ic.Categoria.ToString());
                        lv_items.Items.Add(lvi);
                        hayCambios = true;
                    }
                    else
                    {
                        MessageBox.Show("El nombre del item introducido ya existe", "Item Duplicado", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
        }

        /// <summary>
        /// Opens the category dialog pre-filled with the selected category, and applies the result
        /// only if the name stays unique.
        /// </summary>
        private void btn_editar_categoria_Click(object sender, EventArgs e)
        {
            frm_nuevo_clasificador frm = new frm_nuevo_clasificador();
            // The category is found by the name recorded in lv_categorias_SelectedIndexChanged; if
            // no match is found nothing happens.
            ItemCategoria itAntiguo = nivel.buscarItemCategoria(nombre_cat_seleccionada);
            if(itAntiguo != null)
            {
                frm.setItem(itAntiguo);
                // The original name is kept so the check below can accept a category whose name
                // was not changed.
                String nombreAntiguo = nombre_cat_seleccionada;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ItemCategoria ic = frm.getItem();
                        // Passes when the name is unchanged or no category has the new name; for
                        // example renaming to a name another category already uses is rejected.
                        if (nombreAntiguo.Equals(ic.Nombre) || nivel.buscarItemCategoria(ic.Nombre) == null)
                        {
                            // After the model is edited both lists are rebuilt, because the item
                            // rows show their category's name in the second column.
                            nivel.editarCategoria(ic, itAntiguo);
                            lv_categorias.Items.Clear();
                            foreach (ItemCategoria i in nivel.ItemsCategorias)
                            {
                                ListViewItem lvi = new ListViewItem(i.Nombre);
                                lv_categorias.Items.Add(lvi);
                            }

                            lv_items.Items.Clear();
                            foreach (ItemClasificacion i in nivel.Items)
                            {
                                ListViewItem lvi = new ListViewItem(i.Nombre);
                                lvi.SubItems.Add(i.Categoria.Nombre);
                                lv_items.Items.Add(lvi);
                            }
                            hayCambios = true;
                        }
                        else MessageBox.Show("El nombre de item ya existe", "Nombre Item ya existe", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            
        }

        /// <summary>
        /// Asks for confirmation, then removes the selected category from the model and refreshes
        /// both lists.
        /// </summary>
        private void btn_eliminar_categoria_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("¿Está seguro que desea eliminar el clasificador? Si lo hace, los items asociados cambiarán de categoria." , "Eliminar Categoria", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
            {
                ItemCategoria itBorrar = nivel.buscarItemCategoria(nombre_cat_seleccionada);
                if (itBorrar != null)
                {
                    // A false return is reported as the category being the last one and still
                    // linked to items, so nothing in the view is touched in that case.
                    if (nivel.borrarItemCategoria(itBorrar))
                    {
                            //Se actualiza el Items list view, para reflejar los cambios
                            lv_items.Items.Clear();
                            foreach (ItemClasificacion i in nivel.Items)
                            {
                                ListViewItem lvi = new ListViewItem(i.Nombre);
                                lvi.SubItems.Add(i.Categoria.ToString());
                                lv_items.Items.Add(lvi);
                            }
                            //Se actualiza el categoria list view
                            lv_categorias.Items.Clear();
                            foreach (ItemCategoria i in nivel.ItemsCategorias)
                            {
                                ListViewItem lvi = new ListViewItem(i.Nombre);
                                lv_categorias.Items.Add(lvi);
                            }
                        
                        hayCambios = true;
                        // With no categories left, new items cannot be given one, so the new-item
                        // button is disabled again.
                        if (nivel.ItemsCategorias.Count == 0) btn_nuevo_item.Enabled = false;
                    }
                    else MessageBox.Show("No se ha podido eliminar la Categoria. Es la última y está asociada a algún item", "No se puede eliminar Categoria", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    
                }
            }
        }

        /// <summary>
        /// Opens the item dialog pre-filled with the selected item, and copies the edited values
        /// back onto the existing object when the name stays unique.
        /// </summary>
        private void btn_editar_item_Click(object sender, EventArgs e)
        {
            frm_nuevo_item_clas frm = new frm_nuevo_item_clas(nivel);
            ItemClasificacion icAntiguo = nivel.buscarItem(nombre_item_seleccionado);
            if (icAntiguo != null)
            {
                frm.setItem(icAntiguo);
                String nombreAntiguo = nombre_item_seleccionado;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ItemClasificacion ic = frm.getItem();
                    // Same uniqueness rule as for categories: the unchanged name is accepted, and
                    // otherwise the new name must not be found among the items.
                    if (nombreAntiguo.Equals(ic.Nombre) || nivel.buscarItem(ic.Nombre) == null)
                    {
                        // Each of these lines looks the item up again by the old name, and Nombre
                        // is the value being replaced, so it is written last, after the other
                        // three lookups.
                        nivel.buscarItem(nombre_item_seleccionado).Imagen = ic.Imagen;
                        nivel.buscarItem(nombre_item_seleccionado).Texto = ic.Texto;
                        nivel.buscarItem(nombre_item_seleccionado).Categoria = ic.Categoria;
                        nivel.buscarItem(nombre_item_seleccionado).Nombre = ic.Nombre;
                        lv_items.Items.Clear();
                        foreach (ItemClasificacion i in nivel.Items)
                        {
                            ListViewItem lvi = new ListViewItem(i.Nombre);
                            lvi.SubItems.Add(i.Categoria.Nombre);
                            lv_items.Items.Add(lvi);
                        }
                        hayCambios = true;
                    }
                    else MessageBox.Show("El nombre de item ya existe", "Nombre Item ya existe", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void btn_eliminar_item_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("¿Está seguro que desea eliminar el item", "Eliminar Item", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
            {
                // Only deletes when the recorded name still finds an item; the list is then
                // rebuilt from the model.
                ItemClasificacion ic = nivel.buscarItem(nombre_item_seleccionado);
                if (ic != null)
                {
                    nivel.borrarItem(ic);
                    lv_items.Items.Clear();
                    foreach (ItemClasificacion i in nivel.Items)
                    {
                        ListViewItem lvi = new ListViewItem(i.Nombre);
                        lvi.SubItems.Add(i.Categoria.ToString());
                        lv_items.Items.Add(lvi);
                    }
                    hayCambios = true;
                }
            }
        }

        /// <summary>
        /// Replaces the edited level and reloads every control from it; unlike the constructor it
        /// does not clear hayCambios.
        /// </summary>
        public void setNivel(NivelClasificacion nmjc)
        {
            this.nivel = nmjc;
            nombre_antiguo_nivel = nivel.Nombre;
            //Pestaña Gen
            tb_nombre.Text = nivel.Nombre;
            tb_texto.Text = nivel.Texto;
            if (nivel.tieneImagenFondo())
            {
                tb_fondo.Text = nivel.Fondo;
                pb_imagen.Visible = true;
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
                rb_fondo.Checked = true;
                rb_color.Checked = false;
                btn_buscar_imagen.Enabled = true;
            }
            else
            {
                pb_color.BackColor = Color.FromArgb(nivel.ColorFondo);
                rb_fondo.Checked = false;
                rb_color.Checked = true;
                btn_selecciona_color.Enabled = true;
            }
            //-----------------------------
            //Pestaña control
            lv_items.Items.Clear();
            foreach (ItemClasificacion i in nivel.Items)
            {
                ListViewItem lvi = new ListViewItem(i.Nombre);
                lvi.SubItems.Add(i.Categoria.Nombre);
                lv_items.Items.Add(lvi);
            }

            lv_categorias.Items.Clear();
            foreach (ItemCategoria ic in nivel.ItemsCategorias)
            {
                ListViewItem lvi = new ListViewItem(ic.Nombre);
                lv_categorias.Items.Add(lvi);
            }
            //---------------------
        }

        /// <summary>
        /// Keeps the selected category name, and the edit and delete buttons enabled, only while a
        /// row is selected; the name itself is not cleared on deselection.
        /// </summary>
        private void lv_categorias_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_categorias.SelectedItems.Count > 0)
            {
                ListViewItem lvi = lv_categorias.SelectedItems[0];
                nombre_cat_seleccionada = lvi.Text;
                        btn_eliminar_categoria.Enabled = btn_editar_categoria.Enabled = true;
            }
            else
            {
                btn_eliminar_categoria.Enabled = false;
                btn_editar_categoria.Enabled = false;
            }
        }

        /// <summary>
        /// Load attaches the tree-click handler, and Leave detaches it; both steps are needed so
        /// that only the visible screen reacts to clicks on the shared tree.
        /// </summary>
        private void uc_hs_clasificacion_Load(object sender, EventArgs e)
        {
            frm_principal.getInstance().Tv_histora.NodeMouseClick += Tv_histora_NodeMouseClick;
                // New items are possible only when the level already has at least one category.
                if (nivel != null && nivel.ItemsCategorias.Count > 0) btn_nuevo_item.Enabled = true;
                else btn_nuevo_item.Enabled = false;
                // Highlights this level's node in the tree so the user can see which level is
                // open.
                treeNode.BackColor = Color.CornflowerBlue;
        }

        /// <summary>
        /// Forwards the clicked node, the unsaved-changes flag and the tree to the base class's
        /// seleccionarNodoTreeView.
        /// </summary>
        private void Tv_histora_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode tn = e.Node;
            seleccionarNodoTreeView(tn, hayCambios, (TreeView)sender);
        }

         /// <summary>
         /// Copies the controls into the model, and returns false when the level is not complete
         /// enough; in that case the values are already written but the node and links are not
         /// touched.
         /// </summary>
         public override bool guardarNivel()
        {
            nivel.Nombre = tb_nombre.Text;
            nivel.Texto = tb_texto.Text;
            // The colour mode stores an empty Fondo and the swatch's ARGB value; the image mode
            // stores the path and sets ColorFondo to 0.
            if (rb_color.Checked)
            {
                nivel.Fondo = "";
                nivel.ColorFondo = pb_color.BackColor.ToArgb();
            }
            //Nos fijamos en que RadioButton esta seleccionado.
            else
            {
                nivel.Fondo = tb_fondo.Text;
                nivel.ColorFondo = 0;
            };

            // estaImplementado decides completeness; this false result is what
            // btn_siguiente_nivel_Click reports as unfilled fields.
            if (!nivel.estaImplementado()) return false;
            else
            { 
                String indique_t1_tipo = ""; //Para indicar el tipo... en este caso los niveles implementados.
                // The suffix depends on the exact runtime type, compared through freshly created
                // instances of each level class.
                if (nivel.GetType().Equals(new NivelExplicacion().GetType())) indique_t1_tipo = " (Exp)";
                if (nivel.GetType().Equals(new NivelClasificacion().GetType())) indique_t1_tipo = " (Clas)";
                if (nivel.GetType().Equals(new NivelOrdenacion().GetType())) indique_t1_tipo = " (Ord)";
                if (nivel.GetType().Equals(new NivelColaboracion().GetType())) indique_t1_tipo = " (Col)";
                if (nivel.GetType().Equals(new NivelEleccionLibre().GetType())) indique_t1_tipo = " (E.L.)";
                if (nivel.GetType().Equals(new NivelEleccionUnica().GetType())) indique_t1_tipo = " (E.U.)";
                
                // Points the previous level's forward link at this object again after saving.
                nivel.NivelAnterior.SiguienteNivel = nivel;

                //cambiar treenode
                frm_principal.getInstance().Dic_historia.Remove(treeNode);
                // The node label is the level name plus the type suffix; the dictionary entry for
                // the node is removed first and added again afterwards so it maps to the current
                // level.
                treeNode.Text = tb_nombre.Text + indique_t1_tipo;
                frm_principal.getInstance().Dic_historia.Add(treeNode, nivel);
                hayCambios = false;
                return true;
            }
        }

        /// <summary>
        /// Runs when focus leaves this screen: it detaches the tree handler, saves unless a
        /// deletion is in progress, and colours the node.
        /// </summary>
        private void uc_hs_clasificacion_Leave_1(object sender, EventArgs e)
        {
            frm_principal.getInstance().Tv_histora.NodeMouseClick -= Tv_histora_NodeMouseClick;
            // esEliminacion is raised by btn_eliminar_nivel_Click around eliminarNivel, so a level
            // being deleted is not saved again here.
            if(!esEliminacion) guardarNivel();
            //Una vez analizado si esta implementado, pintamos de amarillo el nivel o no.
            if (!nivel.estaImplementado())
                treeNode.BackColor = Color.Yellow;
            else treeNode.BackColor = Color.White;
           
        }

        /// <summary>
        /// With no next level it saves, asks for a new level type and chains it after this one;
        /// otherwise it offers to insert a new level between this one and the next.
        /// </summary>
        private void btn_siguiente_nivel_Click(object sender, EventArgs e)
        {
            if (nivel.SiguienteNivel == null)
            {
                // The new level is only created if this one saves as complete; otherwise the "fill
                // all fields" message is shown.
                if(guardarNivel()){
                    form_nuevo_nivel_hs frm = new form_nuevo_nivel_hs();        
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        Nivel x = frm.getNivel();
                        // Both links are set, so the chain can be walked in either direction.
                        x.NivelAnterior = nivel;
                        nivel.SiguienteNivel = x;

                        frm_principal.getInstance().Dic_historia.Remove(treeNode);
                        frm_principal.getInstance().Dic_historia.Add(treeNode, nivel);

                        //Para continuar por el nivel que nos hemos selecionado.
                        if (x.GetType().Equals(new NivelExplicacion().GetType()))
                        {
                            // Each next level becomes a child node of this one, so the tree nests
                            // one level deeper per step; the node is registered in Dic_historia,
                            // then the view switches to the new level's editor.
                            TreeNode tn1 = new TreeNode(x.Nombre + " (Exp)");
                            frm_principal.getInstance().Dic_historia.Add(tn1, (NivelExplicacion)x);
                            //Añadimos al TreeView y lo expandimos

                            treeNode.Nodes.Add(tn1);

                            treeNode.Expand();
                            //Finalmente cambiamos a la siguiente pantalla (la que nos hemos seleccionado)
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_explicacion((NivelExplicacion)x, tn1));
                        }
                        else if (x.GetType().Equals(new NivelEleccionUnica().GetType()))
                        {
                            TreeNode tn2 = new TreeNode(x.Nombre + " (E.U.)");
                            frm_principal.getInstance().Dic_historia.Add(tn2, (NivelEleccionUnica)x);
                            //Añadimos al TreeView y lo expandimos
                            treeNode.Nodes.Add(tn2);

                            treeNode.Expand();
                            //Finalmente cambiamos a la siguiente pantalla (la que nos hemos seleccionado)
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_unica((NivelEleccionUnica)x, tn2));
                        }
                        else if (x.GetType().Equals(new NivelOrdenacion().GetType()))
                        {
                            TreeNode tn3 = new TreeNode(x.Nombre + " (Ord)");
                            frm_principal.getInstance().Dic_historia.Add(tn3, (NivelOrdenacion)x);
                            //Añadimos al TreeView y lo expandimos
                            treeNode.Nodes.Add(tn3);

                            treeNode.Expand();
                            //Finalmente cambiamos a la siguiente pantalla (la que nos hemos seleccionado)
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_ordenacion((NivelOrdenacion)x, tn3));
                        }
                        else if (x.GetType().Equals(new NivelClasificacion().GetType()))
                        {
                            TreeNode tn4 = new TreeNode(x.Nombre + " (Clas)");
                            frm_principal.getInstance().Dic_historia.Add(tn4, (NivelClasificacion)x);
                            //Añadimos al TreeView y lo expandimos
                            treeNode.Nodes.Add(tn4);

                            treeNode.Expand();
                            //Finalmente cambiamos a la siguiente pantalla (la que nos hemos seleccionado)
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_clasificacion((NivelClasificacion)x, tn4));
                        }
                        else if (x.GetType().Equals(new NivelColaboracion().GetType()))
                        {
                            TreeNode tn5 = new TreeNode(x.Nombre + " (Col)");
                            frm_principal.getInstance().Dic_historia.Add(tn5, (NivelColaboracion)x);
                            //Añadimos al TreeView y lo expandimos
                            treeNode.Nodes.Add(tn5);

                            treeNode.Expand();
                            
                            
                            //Finalmente cambiamos a la siguiente pantalla (la que nos hemos seleccionado)
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_colaboracion((NivelColaboracion)x, tn5));
                        }
                        else if (x.GetType().Equals(new NivelEleccionLibre().GetType()))
                        {
                            TreeNode tn6 = new TreeNode(x.Nombre + " (E.L.)");
                            frm_principal.getInstance().Dic_historia.Add(tn6, (NivelEleccionLibre)x);
                            
                            //Añadimos al TreeView y lo expandimos
                            treeNode.Nodes.Add(tn6);

                            treeNode.Expand();


                            //Finalmente cambiamos a la siguiente pantalla (la que nos hemos seleccionado)
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_libre((NivelEleccionLibre)x, tn6));
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Rellena todos los campos", "Incompleto", MessageBoxButtons.OK, MessageBoxIcon.Stop);                    
                }
            }
             else 
            { 
                DialogResult dr = MessageBox.Show("Ya existe un siguiente nivel. ¿Desea añadir un nivel entre el actual y el siguiente?", "Siguiente nivel ya existente", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == dr)
                {   
                    // The first child node is taken to be the existing next level; it is expanded
                    // before the new level is chosen.
                    TreeNode tn_auxiliar = treeNode.FirstNode;
                    tn_auxiliar.Expand();
                    tn_auxiliar.ExpandAll();                 
                    form_nuevo_nivel_hs frm = new form_nuevo_nivel_hs();        
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        Nivel nuevoNivel = frm.getNivel(); 
                        //El nuevo nivel no puede ser eleccion libre
                        if (!nuevoNivel.GetType().Equals(new NivelEleccionLibre().GetType()))
                        {
                            // Splices the new level in, for example A→C becomes A→B→C; the first
                            // two assignments read nivel.SiguienteNivel before the third
                            // overwrites it, so this order must be kept.
                            nuevoNivel.SiguienteNivel = nivel.SiguienteNivel;
                            nivel.SiguienteNivel.NivelAnterior = nuevoNivel;
                            nivel.SiguienteNivel = nuevoNivel;
                            nuevoNivel.NivelAnterior = nivel;

                            frm_principal.getInstance().Dic_historia.Remove(treeNode);
                            frm_principal.getInstance().Dic_historia.Add(treeNode, nivel);
                            // The old next-level node is detached from this node so it can be
                            // re-attached under the new level's node, keeping its whole subtree.
                            tn_auxiliar.Remove();

                            //Para continuar por el nivel que nos hemos selecionado.
                            if (nuevoNivel.GetType().Equals(new NivelExplicacion().GetType()))
                            {
                                // The new node takes the old next node as its child, is registered
                                // and added under this node, and then its editor is opened.
                                TreeNode tn1 = new TreeNode(nuevoNivel.Nombre + " (Exp)");
                                tn1.Nodes.Add(tn_auxiliar);
                                tn1.Expand();
                                frm_principal.getInstance().Dic_historia.Add(tn1, (NivelExplicacion)nuevoNivel);
                                //Añadimos al TreeView y lo expandimos

                                treeNode.Nodes.Add(tn1);

                                treeNode.Expand();
                                //Finalmente cambiamos a la siguiente pantalla (la que nos hemos seleccionado)
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_explicacion((NivelExplicacion)nuevoNivel, tn1));
                            }
                            else if (nuevoNivel.GetType().Equals(new NivelEleccionUnica().GetType()))
                            {
                                TreeNode tn2 = new TreeNode(nuevoNivel.Nombre + " (E.U.)");
                                tn2.Nodes.Add(tn_auxiliar);
                                tn2.Expand();
                                frm_principal.getInstance().Dic_historia.Add(tn2, (NivelEleccionUnica)nuevoNivel);
                                //Añadimos al TreeView y lo expandimos
                                treeNode.Nodes.Add(tn2);

                                treeNode.Expand();
                                //Finalmente cambiamos a la siguiente pantalla (la que nos hemos seleccionado)
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_unica((NivelEleccionUnica)nuevoNivel, tn2));
                            }
                            else if (nuevoNivel.GetType().Equals(new NivelOrdenacion().GetType()))
                            {
                                TreeNode tn3 = new TreeNode(nuevoNivel.Nombre + " (Ord)"); 
                                tn3.Nodes.Add(tn_auxiliar);
                                tn3.Expand();
                                frm_principal.getInstance().Dic_historia.Add(tn3, (NivelOrdenacion)nuevoNivel);
                                //Añadimos al TreeView y lo expandimos
                                treeNode.Nodes.Add(tn3);

                                treeNode.Expand();
                                //Finalmente cambiamos a la siguiente pantalla (la que nos hemos seleccionado)
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_ordenacion((NivelOrdenacion)nuevoNivel, tn3));
                            }
                            else if (nuevoNivel.GetType().Equals(new NivelClasificacion().GetType()))
                            {
                                TreeNode tn4 = new TreeNode(nuevoNivel.Nombre + " (Clas)");
                                tn4.Nodes.Add(tn_auxiliar);
                                tn4.Expand();
                                frm_principal.getInstance().Dic_historia.Add(tn4, (NivelClasificacion)nuevoNivel);
                                //Añadimos al TreeView y lo expandimos
                                treeNode.Nodes.Add(tn4);

                                treeNode.Expand();
                                //Finalmente cambiamos a la siguiente pantalla (la que nos hemos seleccionado)
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_clasificacion((NivelClasificacion)nuevoNivel, tn4));
                            }
                            else if (nuevoNivel.GetType().Equals(new NivelColaboracion().GetType()))
                            {
                                TreeNode tn5 = new TreeNode(nuevoNivel.Nombre + " (Col)");
                                tn5.Nodes.Add(tn_auxiliar);
                                tn5.Expand();
                                frm_principal.getInstance().Dic_historia.Add(tn5, (NivelColaboracion)nuevoNivel);
                                //Añadimos al TreeView y lo expandimos
                                treeNode.Nodes.Add(tn5);

                                treeNode.Expand();
                                //Finalmente cambiamos a la siguiente pantalla (la que nos hemos seleccionado)
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_colaboracion((NivelColaboracion)nuevoNivel, tn5));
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
        /// Delegates to the base class's finalizarHistoriaSocial.
        /// </summary>
        private void btn_finalizar_hs_Click(object sender, EventArgs e)
        {
            finalizarHistoriaSocial();
        }

        private void tb_texto_TextChanged(object sender, EventArgs e)
        {
            hayCambios = true;
        }

        /// <summary>
        /// Besides flagging a change, renaming updates the tree label at once with the " (Clas)"
        /// suffix; an empty name is skipped, so the node keeps its last non-empty label.
        /// </summary>
        private void tb_nombre_TextChanged(object sender, EventArgs e)
        {
            hayCambios = true;
            if (!tb_nombre.Text.Equals(""))
            {
                String indicador_nivel = " (Clas)";

                //cambiar treenode
                frm_principal.getInstance().Dic_historia.Remove(treeNode);
                treeNode.Text = tb_nombre.Text + indicador_nivel;
                frm_principal.getInstance().Dic_historia.Add(treeNode, nivel);
            }
        }

        /// <summary>
        /// Same selection tracking as for categories, with any exception from this block caught and
        /// discarded.
        /// </summary>
        private void lv_items_SelectedIndexChanged(object sender, EventArgs e)
        {
            try{
                if (lv_items.SelectedItems.Count > 0)
                {
                    ListViewItem lvi = lv_items.SelectedItems[0];
                    nombre_item_seleccionado = lvi.Text;
                    btn_eliminar_item.Enabled = true;
                    btn_editar_item.Enabled = true;
                }
                else
                {
                    btn_eliminar_item.Enabled = false;
                    btn_editar_item.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        public override TreeNode getTreeNode()
        {
            return treeNode;
        }

        /// <summary>
        /// The flag is set only for the length of eliminarNivel, which lets the Leave handler tell
        /// a deletion apart from ordinary navigation.
        /// </summary>
        private void btn_eliminar_nivel_Click(object sender, EventArgs e)
        {
            esEliminacion = true;
            eliminarNivel();
            esEliminacion = false;
        }

        /// <summary>
        /// The chosen colour lives only in the swatch's BackColor until guardarNivel reads it.
        /// </summary>
        private void btn_selecciona_color_Click_1(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pb_color.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// Both radio buttons sit in the same group box, so checking either one changes rb_fondo
        /// and runs this handler; it enables the tools of the active mode and disables the other's.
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

        private void tb_fondo_TextChanged_1(object sender, EventArgs e)
        {
            // The path box is disabled for typing, so its text comes from code; an empty path
            // hides the preview, and any other path is passed to cargarMiniatura for display.
            if (tb_fondo.Text.Equals(""))pb_imagen.Visible = false;
            else
            {
                pb_imagen.Visible = true;
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
            }
            hayCambios = true;
        }

        private void btn_buscar_imagen_Click_1(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Setting the text fires tb_fondo_TextChanged_1, which refreshes the preview and
                // marks the change.
                tb_fondo.Text = openFileDialog1.FileName;
            }
        }

        public override Nivel getNivel()
        {
            return nivel;
        }

        //Doble click sobre el ListView permite editar la categoria
        private void lv_categorias_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Follows the same flow as btn_editar_categoria_Click: look up by the recorded name,
            // edit in the dialog, check uniqueness, then rebuild both lists.
            frm_nuevo_clasificador frm = new frm_nuevo_clasificador();
            ItemCategoria itAntiguo = nivel.buscarItemCategoria(nombre_cat_seleccionada);
            if (itAntiguo != null)
            {
                frm.setItem(itAntiguo);
                String nombreAntiguo = nombre_cat_seleccionada;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ItemCategoria ic = frm.getItem();
                        if (nombreAntiguo.Equals(ic.Nombre) || nivel.buscarItemCategoria(ic.Nombre) == null)
                        {
                            nivel.editarCategoria(ic, itAntiguo);
                            lv_categorias.Items.Clear();
                            foreach (ItemCategoria i in nivel.ItemsCategorias)
                            {
                                ListViewItem lvi = new ListViewItem(i.Nombre);
                                lv_categorias.Items.Add(lvi);
                            }

                            lv_items.Items.Clear();
                            foreach (ItemClasificacion i in nivel.Items)
                            {
                                ListViewItem lvi = new ListViewItem(i.Nombre);
                                lvi.SubItems.Add(i.Categoria.Nombre);
                                lv_items.Items.Add(lvi);
                            }
                            hayCambios = true;
                        }
                        else MessageBox.Show("El nombre de la categoria ya existe", "Nombre Categoria ya existe", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        //Doble click sobre el ListView permite editar el item.
        private void lv_items_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Follows the same flow as btn_editar_item_Click, including writing Nombre last after
            // the lookups by the old name.
            frm_nuevo_item_clas frm = new frm_nuevo_item_clas(nivel);
            ItemClasificacion icAntiguo = nivel.buscarItem(nombre_item_seleccionado);
            if (icAntiguo != null)
            {
                frm.setItem(icAntiguo);
                String nombreAntiguo = nombre_item_seleccionado;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ItemClasificacion ic = frm.getItem();
                    if (nombreAntiguo.Equals(ic.Nombre) || nivel.buscarItem(ic.Nombre) == null)
                    {
                        nivel.buscarItem(nombre_item_seleccionado).Imagen = ic.Imagen;
                        nivel.buscarItem(nombre_item_seleccionado).Texto = ic.Texto;
                        nivel.buscarItem(nombre_item_seleccionado).Categoria = ic.Categoria;
                        nivel.buscarItem(nombre_item_seleccionado).Nombre = ic.Nombre;
                        lv_items.Items.Clear();
                        foreach (ItemClasificacion i in nivel.Items)
                        {
                            ListViewItem lvi = new ListViewItem(i.Nombre);
                            lvi.SubItems.Add(i.Categoria.Nombre);
                            lv_items.Items.Add(lvi);
                        }
                        hayCambios = true;
                    }
                    else MessageBox.Show("El nombre de item ya existe", "Nombre Item ya existe", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Only letters, digits, control keys such as Backspace and separators such as space are
        /// accepted; for "Nivel-2" the hyphen is dropped and "Nivel2" is typed.
        /// </summary>
        private void tb_nombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLetter(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsSeparator(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsNumber(e.KeyChar))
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
