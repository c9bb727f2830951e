/*
 * Edits one single-choice level of a social story: the constructor fills the controls from a
 * NivelEleccionUnica, and the handlers change the level's choices, which choice is correct and its
 * background straight in that object. Its node in the shared story tree is kept in step through
 * frm_principal's Dic_historia, which maps tree nodes to levels. Load subscribes to clicks on that
 * shared TreeView and Leave unsubscribes, then saves the fields back through guardarNivel unless a
 * deletion is running. The "Añadir Siguiente Nivel" button links a new level into the
 * NivelAnterior/SiguienteNivel chain, nests its node under the current one and opens the matching
 * editor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    public partial class uc_hs_eleccion_unica : uc_base
    {
        /// <summary>
        /// The level being edited; the handlers change it directly, and guardarNivel copies the
        /// text and background fields into it.
        /// </summary>
        NivelEleccionUnica nivel;
        /// <summary>
        /// Name of the last row selected in lv_elecciones. It is the key passed to
        /// nivel.buscarEleccion and is not cleared when the selection is lost.
        /// </summary>
        String nombre_item_seleccionado;
        /// <summary>
        /// This level's node in the story tree. The next level is nested below it as its first
        /// child node.
        /// </summary>
        TreeNode treeNode;

        /// <summary>
        /// nivel may be null, in which case the controls keep their designer defaults.
        /// </summary>
        public uc_hs_eleccion_unica(NivelEleccionUnica nivel, TreeNode treeNode)
        {
            InitializeComponent();
            this.treeNode = treeNode;
            this.nivel = nivel;
            // Filling the text boxes fires their TextChanged handlers, and those set hayCambios
            // and rename treeNode.
            if (nivel != null) cargarPantalla();
            // Reset after loading so that values set by cargarPantalla alone do not count as
            // unsaved user edits.
            hayCambios = false;
            // The story TreeView is one shared control. A WinForms control has only one parent, so
            // adding it here moves it off the previous screen and onto this one.
            this.Controls.Add(frm_principal.getInstance().Tv_histora);
        }

        /// <summary>
        /// Copies the level into the controls and rebuilds the choice list. tieneImagenFondo picks
        /// the background mode: an image path shown as a thumbnail, or a colour stored as an ARGB
        /// int.
        /// </summary>
        private void cargarPantalla()
        {
            tb_nombre.Text = nivel.Nombre;
            tb_texto.Text = nivel.Texto;
            if (nivel.tieneImagenFondo())
            {
                // Setting this text also fires tb_fondo_TextChanged_1, which loads the thumbnail
                // again.
                tb_fondo.Text = nivel.Fondo;
                pb_imagen.Visible = true;
                pb_color.Visible = false;
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);

                // Changing these radio buttons fires rb_fondo_CheckedChanged, which also switches
                // which picture box and which button are active.
                rb_fondo.Checked = true;
                rb_color.Checked = false;
                btn_buscar_imagen.Enabled = true;

            }
            else
            {
                pb_color.Visible = true;
                // ColorFondo holds the int from Color.ToArgb in guardarNivel, so FromArgb brings
                // back the same colour.
                pb_color.BackColor = Color.FromArgb(nivel.ColorFondo);
                rb_fondo.Checked = false;
                rb_color.Checked = true;
                btn_selecciona_color.Enabled = true;

            }
            // Cleared first so that loading again does not add duplicate rows.
            lv_elecciones.Items.Clear();

            foreach (ItemEleccion eleccion in nivel.Elecciones)
            {
                ListViewItem listViewItem = new ListViewItem(eleccion.Nombre);

                // The "Correcta" column shows "Si" only for the element that nivel.ItemCorrecto
                // equals and "No" for every other one.
                if (nivel.ItemCorrecto.Equals(eleccion))
                {
                    listViewItem.SubItems.Add("Si");
                }
                else
                {
                    listViewItem.SubItems.Add("No");
                }
                lv_elecciones.Items.Add(listViewItem);
            }
        }

        /// <summary>
        /// Adds a choice through the frm_nueva_eleccion_unica dialog. With 4 choices the dialog
        /// opens. With 5 the limit warning is shown and no dialog appears.
        /// </summary>
        private void btn_nueva_eleccion_Click(object sender, EventArgs e)
        {
            if (nivel.Elecciones.Count < 5)
            {
                frm_nueva_eleccion_unica form = new frm_nueva_eleccion_unica();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    ItemEleccion item_eleccion = form.getItem();
                    // anyadirEleccion returns false for a name already in use, and then the
                    // duplicate warning is shown with nothing added.
                    if (nivel.anyadirEleccion(item_eleccion))
                    {
                        // Only the new row is appended, because adding a choice leaves the
                        // existing rows unchanged.
                        ListViewItem listViewItem = new ListViewItem(item_eleccion.Nombre);
                        if (nivel.ItemCorrecto.Equals(item_eleccion))
                        {
                            listViewItem.SubItems.Add("Si");
                        }
                        else
                        {
                            listViewItem.SubItems.Add("No");
                        }
                        lv_elecciones.Items.Add(listViewItem);
                        hayCambios = true;
                    }
                    else MessageBox.Show("El nombre de la elección introducida ya existe", "Elección Duplicada", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Solo puede haber un máximo de 5 items. Elimine alguno para añadir otro.","Máximo Permitido",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Deletes the selected choice after a Yes/No confirmation. The row is found again by name
        /// through nombre_item_seleccionado.
        /// </summary>
        private void btn_eliminar_elección_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("¿Está seguro que desea eliminar la elección?", "Eliminar Elección", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                ItemEleccion item_elección = nivel.buscarEleccion(nombre_item_seleccionado);
                if (item_elección != null)
                {
                    nivel.eliminarEleccion(item_elección);

                    // The list is rebuilt from nivel.Elecciones instead of removing one row, so
                    // that it matches the model, including the "Correcta" column, after
                    // eliminarEleccion.
                    lv_elecciones.Items.Clear();
                    foreach (ItemEleccion eleccion in nivel.Elecciones)
                    {
                        ListViewItem listViewItem = new ListViewItem(eleccion.Nombre);

                        if (nivel.ItemCorrecto.Equals(eleccion))
                        {
                            listViewItem.SubItems.Add("Si");
                        }
                        else
                        {
                            listViewItem.SubItems.Add("No");
                        }
                        lv_elecciones.Items.Add(listViewItem);
                    }
                    hayCambios = true;
                }
            }

        }

        /// <summary>
        /// Edits the selected choice in place through the same dialog used for creation, prefilled
        /// with setItem.
        /// </summary>
        private void btn_editar_eleccion_Click(object sender, EventArgs e)
        {
            frm_nueva_eleccion_unica form = new frm_nueva_eleccion_unica();
            ItemEleccion eleccion = nivel.buscarEleccion(nombre_item_seleccionado);
            if (eleccion != null)
            {
                form.setItem(eleccion);
                // Keeps the current name, because the edited item may carry a different one.
                String item_old_name = nombre_item_seleccionado;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    ItemEleccion eleccion_nueva = form.getItem();
                    // Accepts the edit if the name is unchanged or the new name is not used by
                    // another choice. Renaming "A" to "B" while "B" exists is refused.
                    if (item_old_name.Equals(eleccion_nueva.Nombre) || nivel.buscarEleccion(eleccion_nueva.Nombre)==null)
                    {
                        // Texto and Imagen are copied before Nombre because each line looks the
                        // item up by its old name. After Nombre changes,
                        // buscarEleccion(item_old_name) would no longer find it.
                        nivel.buscarEleccion(item_old_name).Texto = eleccion_nueva.Texto;
                        nivel.buscarEleccion(item_old_name).Imagen = eleccion_nueva.Imagen;
                        nivel.buscarEleccion(item_old_name).Nombre = eleccion_nueva.Nombre;
                        lv_elecciones.Items.Clear();
                        foreach (ItemEleccion articulo in nivel.Elecciones)
                        {
                            ListViewItem listViewItem = new ListViewItem(articulo.Nombre);

                            if (nivel.ItemCorrecto.Equals(articulo))
                            {
                                listViewItem.SubItems.Add("Si");
                            }
                            else
                            {
                                listViewItem.SubItems.Add("No");
                            }
                            lv_elecciones.Items.Add(listViewItem);
                        }
                        hayCambios = true;
                    }
                    else MessageBox.Show("El nombre de item ya existe", "Nombre Item ya existe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Keeps nombre_item_seleccionado in step with the single selected row (MultiSelect is
        /// off). The edit, delete and mark-correct buttons are enabled only while a row is
        /// selected.
        /// </summary>
        private void lv_elecciones_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_elecciones.SelectedItems.Count > 0)
            {
                ListViewItem item = lv_elecciones.SelectedItems[0];
                nombre_item_seleccionado = item.Text;
                btn_eliminar_elección.Enabled = true;
                btn_editar_eleccion.Enabled = true;
                button1.Enabled = true;
            }
            else
            {
                btn_eliminar_elección.Enabled = false;
                btn_editar_eleccion.Enabled = false;
                button1.Enabled = false;
            }
        }

        /// <summary>
        /// Marks the selected choice as the correct one. ItemCorrecto is a single reference, so
        /// choosing one replaces the previous correct choice.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ItemEleccion eleccion = nivel.buscarEleccion(nombre_item_seleccionado);
            if (eleccion != null)
            {
                if (eleccion.Equals(nivel.ItemCorrecto))
                {
                    MessageBox.Show("Esta elección ya es la correcta", "Elección Correcta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    nivel.ItemCorrecto = eleccion;
                    // The list is rebuilt because two rows change at once: the old correct choice
                    // goes to "No" and the new one to "Si".
                    lv_elecciones.Items.Clear();
                    foreach (ItemEleccion articulo in nivel.Elecciones)
                    {
                        ListViewItem listViewItem = new ListViewItem(articulo.Nombre);

                        if (nivel.ItemCorrecto.Equals(articulo))
                        {
                            listViewItem.SubItems.Add("Si");
                        }
                        else
                        {
                            listViewItem.SubItems.Add("No");
                        }
                        lv_elecciones.Items.Add(listViewItem);
                    }
                    hayCambios = true;
                }
            }
        }

        /// <summary>
        /// Starts listening to the shared tree only while this screen is loaded, and highlights
        /// this level's node as the one being edited.
        /// </summary>
        private void uc_hs_eleccion_unica_Load(object sender, EventArgs e)
        {
            frm_principal.getInstance().Tv_histora.NodeMouseClick += new TreeNodeMouseClickEventHandler(Tv_histora_NodeMouseClick);
            treeNode.BackColor = Color.CornflowerBlue;
        }

        /// <summary>
        /// Passes the clicked node and the unsaved-changes flag to seleccionarNodoTreeView from
        /// uc_base.
        /// </summary>
        private void Tv_histora_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode newSelected = e.Node;
            seleccionarNodoTreeView(newSelected, hayCambios, ((TreeView)sender));
        }

        /// <summary>
        /// Writes the form fields into nivel. It returns false, without touching the tree, when
        /// estaImplementado reports the level is incomplete. On success it relabels the node and
        /// returns true.
        /// </summary>
        public override bool guardarNivel()
        {
            nivel.Nombre = tb_nombre.Text;
            nivel.Texto = tb_texto.Text;
            // Only one background is kept. Colour mode clears the image path, and image mode sets
            // ColorFondo to 0.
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
                String sufijo ="";
                // GetType().Equals compares exact runtime types, so subclasses do not match. Only
                // one test can match, so the suffix follows the concrete level type; here it is "
                // (E.U.)".
                if (nivel.GetType().Equals(new NivelExplicacion().GetType()))
                    sufijo = " (Exp)";
                if (nivel.GetType().Equals(new NivelClasificacion().GetType()))
                    sufijo = " (Clas)";
                if (nivel.GetType().Equals(new NivelOrdenacion().GetType()))
                    sufijo = " (Ord)";
                if (nivel.GetType().Equals(new NivelColaboracion().GetType()))
                    sufijo = " (Col)";
                if (nivel.GetType().Equals(new NivelEleccionLibre().GetType()))
                    sufijo = " (E.L.)";
                if (nivel.GetType().Equals(new NivelEleccionUnica().GetType()))
                    sufijo = " (E.U.)";
                // Links the previous level back to this object, so following the chain from that
                // level reaches the saved instance.
                nivel.NivelAnterior.SiguienteNivel = nivel;
                // The node's entry is removed and added again around the relabel, so the node
                // still maps to nivel after its Text changes.
                frm_principal.getInstance().Dic_historia.Remove(treeNode);
                treeNode.Text = tb_nombre.Text  +sufijo;
                frm_principal.getInstance().Dic_historia.Add(treeNode, nivel);
                hayCambios = false;
                return true;
            }
        }


        /// <summary>
        /// The handler is removed before saving so that a screen that is no longer shown stops
        /// reacting to tree clicks on the shared TreeView.
        /// </summary>
        private void uc_hs_eleccion_unica_Leave_1(object sender, EventArgs e)
        {
            frm_principal.getInstance().Tv_histora.NodeMouseClick -= Tv_histora_NodeMouseClick;
            // esEliminacion is true only while btn_eliminar_nivel_Click runs eliminarNivel, so a
            // level that is being deleted is not saved again.
            if (!esEliminacion)
                guardarNivel();
            
            // Yellow matches the "Nivel Incompleto" legend shown on this screen. Complete levels
            // go back to white.
            if (!nivel.estaImplementado()) treeNode.BackColor = Color.Yellow;
            else treeNode.BackColor = Color.White;
        }

        /// <summary>
        /// Adds the next level. If none exists, this level must save without errors first, then the
        /// new level becomes its child. If one exists, the new level is inserted between this level
        /// and the old next one.
        /// </summary>
        private void btn_siguiente_nivel_Click(object sender, EventArgs e)
        {

            form_nuevo_nivel_hs form;
            Nivel nuevo_nivel;
            TreeNode newTreeNode;

            if (nivel.SiguienteNivel == null)
            {
                if (guardarNivel())
                {
                    form = new form_nuevo_nivel_hs();
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        nuevo_nivel = form.getNivel();
                        // Both directions of the link are set, so the chain can be walked forwards
                        // and backwards.
                        nuevo_nivel.NivelAnterior = nivel;
                        nivel.SiguienteNivel = nuevo_nivel;
                        frm_principal.getInstance().Dic_historia.Remove(treeNode);
                        frm_principal.getInstance().Dic_historia.Add(treeNode, nivel);


                        // Each branch uses the suffix and editor screen for the exact type that
                        // form_nuevo_nivel_hs returned. cambiarPantalla then switches to the new
                        // level's editor.
                        if ((nuevo_nivel.GetType()).Equals(new NivelExplicacion().GetType()))
                        {
                            newTreeNode = new TreeNode(nuevo_nivel.Nombre + " (Exp)");
                            frm_principal.getInstance().Dic_historia.Add(newTreeNode, (NivelExplicacion)nuevo_nivel);
                            treeNode.Nodes.Add(newTreeNode);
                            treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_explicacion((NivelExplicacion)nuevo_nivel, newTreeNode));
                        }
                        else if ((nuevo_nivel.GetType()).Equals(new NivelEleccionUnica().GetType()))
                        {
                            newTreeNode = new TreeNode(nuevo_nivel.Nombre + " (E.U.)");
                            frm_principal.getInstance().Dic_historia.Add(newTreeNode, (NivelEleccionUnica)nuevo_nivel);
                            treeNode.Nodes.Add(newTreeNode);
                            treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_unica((NivelEleccionUnica)nuevo_nivel, newTreeNode));
                        }
                        else if ((nuevo_nivel.GetType()).Equals(new NivelOrdenacion().GetType()))
                        {
                            newTreeNode = new TreeNode(nuevo_nivel.Nombre + " (Ord)");
                            frm_principal.getInstance().Dic_historia.Add(newTreeNode, (NivelOrdenacion)nuevo_nivel);
                            treeNode.Nodes.Add(newTreeNode);
                            treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_ordenacion((NivelOrdenacion)nuevo_nivel, newTreeNode));
                        }
                        else if ((nuevo_nivel.GetType()).Equals(new NivelClasificacion().GetType()))
                        {
                            newTreeNode = new TreeNode(nuevo_nivel.Nombre + " (Clas)");
                            frm_principal.getInstance().Dic_historia.Add(newTreeNode, (NivelClasificacion)nuevo_nivel);
                            treeNode.Nodes.Add(newTreeNode);
                            treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_clasificacion((NivelClasificacion)nuevo_nivel, newTreeNode));
                        }
                        else if ((nuevo_nivel.GetType()).Equals(new NivelColaboracion().GetType()))
                        {
                            newTreeNode = new TreeNode(nuevo_nivel.Nombre + " (Col)");
                            frm_principal.getInstance().Dic_historia.Add(newTreeNode, (NivelColaboracion)nuevo_nivel);
                            treeNode.Nodes.Add(newTreeNode);
                            treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_colaboracion((NivelColaboracion)nuevo_nivel, newTreeNode));
                        }
                        else if ((nuevo_nivel.GetType()).Equals(new NivelEleccionLibre().GetType()))
                        {
                            newTreeNode = new TreeNode(nuevo_nivel.Nombre + " (E.L.)");
                            frm_principal.getInstance().Dic_historia.Add(newTreeNode, (NivelEleccionLibre)nuevo_nivel);
                            treeNode.Nodes.Add(newTreeNode);
                            treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_libre((NivelEleccionLibre)nuevo_nivel, newTreeNode));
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
                if (DialogResult.Yes == MessageBox.Show("Ya existe un siguiente nivel. ¿Desea añadir un nivel entre el actual y el siguiente?", "Siguiente nivel ya existente", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // The old next level is this node's first child. It is expanded before being
                    // moved so that the subtree shows open in its new place.
                    TreeNode nextNode = treeNode.FirstNode;
                    nextNode.Expand();
                    nextNode.ExpandAll();
                    form = new form_nuevo_nivel_hs();
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        nuevo_nivel = form.getNivel();
                        // An Elección Libre level cannot be inserted in the middle of the chain,
                        // so that type is refused here.
                        if (!nuevo_nivel.GetType().Equals(new NivelEleccionLibre().GetType()))
                        {

                            // The links are changed in this order because nivel.SiguienteNivel
                            // must be read before it is replaced. For A→C with B inserted,
                            // B.Siguiente=C and C.Anterior=B are set first, then A.Siguiente=B and
                            // B.Anterior=A.
                            nuevo_nivel.SiguienteNivel = nivel.SiguienteNivel;
                            nivel.SiguienteNivel.NivelAnterior = nuevo_nivel;

                            nivel.SiguienteNivel = nuevo_nivel;
                            nuevo_nivel.NivelAnterior = nivel;

                            frm_principal.getInstance().Dic_historia.Remove(treeNode);
                            frm_principal.getInstance().Dic_historia.Add(treeNode, nivel);

                            // The old next node is detached with its whole subtree so it can be
                            // reattached under the inserted node. The tree then shows A > B > C,
                            // matching the chain.
                            nextNode.Remove();

                            if ((nuevo_nivel.GetType()).Equals(new NivelExplicacion().GetType()))
                            {
                                newTreeNode = new TreeNode(nuevo_nivel.Nombre + " (Exp)");
                                newTreeNode.Nodes.Add(nextNode);
                                newTreeNode.Expand();
                                frm_principal.getInstance().Dic_historia.Add(newTreeNode, (NivelExplicacion)nuevo_nivel);
                                treeNode.Nodes.Add(newTreeNode);
                                treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_explicacion((NivelExplicacion)nuevo_nivel, newTreeNode));
                            }
                            else if ((nuevo_nivel.GetType()).Equals(new NivelEleccionUnica().GetType()))
                            {
                                newTreeNode = new TreeNode(nuevo_nivel.Nombre + " (E.U.)");
                                newTreeNode.Nodes.Add(nextNode);
                                newTreeNode.Expand();
                                frm_principal.getInstance().Dic_historia.Add(newTreeNode, (NivelEleccionUnica)nuevo_nivel);
                                treeNode.Nodes.Add(newTreeNode);
                                treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_unica((NivelEleccionUnica)nuevo_nivel, newTreeNode));
                            }
                            else if ((nuevo_nivel.GetType()).Equals(new NivelOrdenacion().GetType()))
                            {
                                newTreeNode = new TreeNode(nuevo_nivel.Nombre + " (Ord)");
                                newTreeNode.Nodes.Add(nextNode);
                                newTreeNode.Expand();
                                frm_principal.getInstance().Dic_historia.Add(newTreeNode, (NivelOrdenacion)nuevo_nivel);
                                treeNode.Nodes.Add(newTreeNode);
                                treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_ordenacion((NivelOrdenacion)nuevo_nivel, newTreeNode));
                            }
                            else if ((nuevo_nivel.GetType()).Equals(new NivelClasificacion().GetType()))
                            {
                                newTreeNode = new TreeNode(nuevo_nivel.Nombre + " (Clas)");
                                newTreeNode.Nodes.Add(nextNode);
                                newTreeNode.Expand();
                                frm_principal.getInstance().Dic_historia.Add(newTreeNode, (NivelClasificacion)nuevo_nivel);
                                treeNode.Nodes.Add(newTreeNode);
                                treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_clasificacion((NivelClasificacion)nuevo_nivel, newTreeNode));
                            }
                            else if ((nuevo_nivel.GetType()).Equals(new NivelColaboracion().GetType()))
                            {
                                newTreeNode = new TreeNode(nuevo_nivel.Nombre + " (Col)");
                                newTreeNode.Nodes.Add(nextNode);
                                newTreeNode.Expand();
                                frm_principal.getInstance().Dic_historia.Add(newTreeNode, (NivelColaboracion)nuevo_nivel);
                                treeNode.Nodes.Add(newTreeNode);
                                treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_colaboracion((NivelColaboracion)nuevo_nivel, newTreeNode));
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
        /// Delegates to finalizarHistoriaSocial from uc_base.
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
        /// Renames the tree node while the user types. An empty name leaves the last label in
        /// place.
        /// </summary>
        private void tb_nombre_TextChanged(object sender, EventArgs e)
        {
            hayCambios = true;
            if (!tb_nombre.Text.Equals(""))
            {
                String sufijo = " (E.U.)";
                frm_principal.getInstance().Dic_historia.Remove(treeNode);
                treeNode.Text = tb_nombre.Text +sufijo;
                frm_principal.getInstance().Dic_historia.Add(treeNode, nivel);
            }
        }

        /// <summary>
        /// The flag frames the call so that the Leave handler, which may fire while the screen is
        /// being removed, skips guardarNivel.
        /// </summary>
        private void btn_eliminar_nivel_Click(object sender, EventArgs e)
        {
            esEliminacion = true ;
            eliminarNivel();
            esEliminacion = false;

        }

        /// <summary>
        /// Only rb_fondo is wired to this handler. The two radio buttons share groupBox1 and are
        /// mutually exclusive, so one handler covers switching in both directions.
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
        /// tb_fondo is disabled in the designer, so its text changes only through code, such as
        /// btn_buscar_imagen_Click_1 or cargarPantalla. An empty path hides the thumbnail.
        /// </summary>
        private void tb_fondo_TextChanged_1(object sender, EventArgs e)
        {
            if (tb_fondo.Text.Equals(""))
                pb_imagen.Visible = false;
            else
            {
                pb_imagen.Visible = true;
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
            }
            hayCambios = true;
        }

        /// <summary>
        /// The chosen colour is held only in pb_color.BackColor, and guardarNivel reads it from
        /// there when colour mode is selected.
        /// </summary>
        private void btn_selecciona_color_Click_1(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pb_color.BackColor = colorDialog1.Color;

            }
        }

        private void btn_buscar_imagen_Click_1(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tb_fondo.Text = openFileDialog1.FileName;

            }
        }

        /// <summary>
        /// Overrides used through uc_base to reach this screen's level and tree node.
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
        /// Double-clicking a row runs the same edit flow as btn_editar_eleccion_Click, with the
        /// same rename rule and the same order of copying fields.
        /// </summary>
        private void lv_elecciones_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            frm_nueva_eleccion_unica form = new frm_nueva_eleccion_unica();
            ItemEleccion eleccion = nivel.buscarEleccion(nombre_item_seleccionado);
            if (eleccion != null)
            {
                form.setItem(eleccion);
                String item_old_name = nombre_item_seleccionado;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    ItemEleccion eleccion_nueva = form.getItem();
                    if (item_old_name.Equals(eleccion_nueva.Nombre) || nivel.buscarEleccion(eleccion_nueva.Nombre) == null)
                    {
                        nivel.buscarEleccion(item_old_name).Texto = eleccion_nueva.Texto;
                        nivel.buscarEleccion(item_old_name).Imagen = eleccion_nueva.Imagen;
                        nivel.buscarEleccion(item_old_name).Nombre = eleccion_nueva.Nombre;
                        lv_elecciones.Items.Clear();
                        foreach (ItemEleccion articulo in nivel.Elecciones)
                        {
                            ListViewItem listViewItem = new ListViewItem(articulo.Nombre);

                            if (nivel.ItemCorrecto.Equals(articulo))
                            {
                                listViewItem.SubItems.Add("Si");
                            }
                            else
                            {
                                listViewItem.SubItems.Add("No");
                            }
                            lv_elecciones.Items.Add(listViewItem);
                        }
                        hayCambios = true;
                    }
                    else MessageBox.Show("El nombre de item ya existe", "Nombre Item ya existe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Restricts typed characters in the level name to letters, digits, separators such as
        /// space, and control keys such as Backspace. 'ñ' passes as a letter, while '-' or '.' is
        /// rejected by setting Handled.
        /// </summary>
        private void tb_nombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsLetter(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsSeparator(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsNumber(e.KeyChar))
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
