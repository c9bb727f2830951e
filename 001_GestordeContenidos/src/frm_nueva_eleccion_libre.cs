/*
 * Collects a free-choice item (name, text, image path) and the level that follows it, which is
 * built in the form_nuevo_nivel_hs dialog. On save it checks the fields, adds a yellow tree node
 * for the next level under treeNode, and records that node in frm_principal's Dic_historia map of
 * nodes to levels. Calling setItem after construction switches the form to editing. In that mode a
 * changed next level replaces the old child node, whose first child is moved onto the new node.
 * After an OK result the caller reads the built item with getItem.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gestor_de_Contenidos.Properties;

namespace Gestor_de_Contenidos
{
    public partial class frm_nueva_eleccion_libre : Form
    {
        /// <summary>
        /// Next level chosen for this item. It stays null until the sub-dialog returns OK or
        /// setItem supplies one, and saving is refused while it is null.
        /// </summary>
        private Nivel nivel_nuevo;
        /// <summary>
        /// Level that owns this item. It is set as NivelAnterior of every next level chosen here.
        /// </summary>
        private Nivel nivel_el;
        private Nivel nivel_antes_editar; // siguiente nivel del item antes de editar
        /// <summary>
        /// Children are added under this node on save, and in edit mode the old next-level node is
        /// searched among its children.
        /// </summary>
        private TreeNode treeNode; // nodo del treeview correspondiente a la eleccion libre.
        /// <summary>
        /// Holds the item being edited after setItem. A successful save overwrites it with a newly
        /// built item.
        /// </summary>
        private ItemEleccionLibre item;
        /// <summary>
        /// False from the constructor. Only setItem sets it to true, which changes how the next
        /// level and the tree are handled.
        /// </summary>
        bool esEdicion;

        /// <summary>
        /// Starts in create mode. Call setItem before showing the form to edit an existing item
        /// instead.
        /// </summary>
        public frm_nueva_eleccion_libre(Nivel nivel_el, TreeNode treeNode)
        {
            InitializeComponent();
            this.nivel_el = nivel_el;
            this.treeNode = treeNode;
            esEdicion = false;
        }

        /// <summary>
        /// The item name is required first because it is passed to the sub-dialog through
        /// setNombreNivel.
        /// </summary>
        private void btn_siguiente_nivel_Click(object sender, EventArgs e)
        {
            if (!tb_nombre.Text.Equals(""))
            {
                form_nuevo_nivel_hs frm_nuevo_nivel = new form_nuevo_nivel_hs();
                frm_nuevo_nivel.setNombreNivel(tb_nombre.Text);
                if (!esEdicion)
                {
                    // If the sub-dialog is cancelled, any level chosen earlier and the read-only
                    // summary boxes stay as they were.
                    if (frm_nuevo_nivel.ShowDialog() == DialogResult.OK)
                    {
                        nivel_nuevo = frm_nuevo_nivel.getNivel();
                        // Links the new level back to the level that owns this item, so the chain
                        // of levels can be walked upward.
                        nivel_nuevo.NivelAnterior = nivel_el;
                        tb_desc_sn.Text = nivel_nuevo.Texto;
                        // Shows the fully qualified runtime type name of the level, not a short
                        // label.
                        tb_tipo_sn.Text = nivel_nuevo.GetType().ToString();
                        tb_titulo_sn.Text = nivel_nuevo.Nombre;
                    }
                }
                else
                {
                    // In edit mode a new next level may only be chosen while the current one has
                    // no SiguienteNivel of its own. Otherwise the message below is shown and
                    // nothing changes.
                    if (item.SiguienteNivel.SiguienteNivel == null)
                    {
                        if (frm_nuevo_nivel.ShowDialog() == DialogResult.OK)
                        {
                            nivel_nuevo = frm_nuevo_nivel.getNivel();
                            nivel_nuevo.NivelAnterior = nivel_el;
                            tb_desc_sn.Text = nivel_nuevo.Texto;
                            tb_tipo_sn.Text = nivel_nuevo.GetType().ToString();
                            tb_titulo_sn.Text = nivel_nuevo.Nombre;
                        }
                    }
                    else
                        MessageBox.Show("El item ya tiene niveles siguientes. No se puede cambiar el siguiente nivel.",
                            "Siguientes niveles existentes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("Rellene antes el nombre de la elección.", 
                    "Rellene nombre", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Sets Cancel so a caller using ShowDialog sees the cancellation. In edit mode the item
        /// passed to setItem is left unchanged.
        /// </summary>
        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btn_guardar_Click(object sender, EventArgs e)
        {
            // All three text boxes must be non-empty and a next level must be chosen. If not, only
            // the warning label is shown and the form stays open.
            if (tb_imagen.Text.Equals("") || tb_text.Text.Equals("")
                || tb_nombre.Text.Equals("") || nivel_nuevo == null)
                lbl_rellena.Visible = true;
            else
            {
                // Si soy una edición
                // Para encontrar el nodo a borrar luego, hay que iterar por cada hijo y en el diccionario mirar cual coincide con el nivel anterior que tenía.
                TreeNode nod;
                TreeNode node_mover_hijos, node;

                Nivel nivel;

                if (esEdicion)
                {
                    // If no new level was accepted while editing, nivel_nuevo is still the object
                    // stored by setItem. In that case the tree is left as it is and only the item
                    // is rebuilt.
                    if (!nivel_antes_editar.Equals(nivel_nuevo))
                    {
                        // Placeholder used when no child maps to the old next level. Its FirstNode
                        // is then null, so nothing is carried over.
                        node = new TreeNode();
                        foreach (TreeNode node_iter in treeNode.Nodes)
                        {
                            // Finds the child node whose mapped level is the item's previous next
                            // level and drops its entry from the map before the node is removed.
                            frm_principal.getInstance().Dic_historia.TryGetValue(node_iter, out nivel);
                            if (nivel.Equals(item.SiguienteNivel))
                            {
                                node = node_iter;
                                frm_principal.getInstance().Dic_historia.Remove(node_iter);
                            }

                        }

                        // Only the first child of the old node is kept, so it can be moved onto
                        // the replacement node below.
                        nod = node.FirstNode;

                        if (nod != null)
                        {
                            nod.ExpandAll();
                            nod.Expand();
                        }

                        // The old node is taken out of the tree before its replacement is added,
                        // so the parent never shows both.
                        treeNode.Nodes.Remove(node);

                        // Compares exact runtime types, so a subclass of a listed level type
                        // matches no branch and adds no node. The branches differ only in the
                        // label suffix and the cast. For example, a NivelOrdenacion named "Paso"
                        // gets the label "Paso (Ord)".
                        if (nivel_nuevo.GetType().Equals(new NivelExplicacion().GetType()))
                        {
                            node_mover_hijos = new TreeNode(nivel_nuevo.Nombre + " (Exp)");
                            node_mover_hijos.BackColor = Color.Yellow;
                            if (nod != null)
                            {
                                // Hangs the carried-over child under the new node and expands it,
                                // so the moved subtree stays visible.
                                node_mover_hijos.Nodes.Add(nod);
                                node_mover_hijos.Expand();
                                node_mover_hijos.ExpandAll();
                            }
                            // The map entry is added before the node joins the tree. Adding the
                            // same node twice would make the Dictionary throw.
                            frm_principal.getInstance().Dic_historia.Add(node_mover_hijos, (NivelExplicacion)nivel_nuevo);
                            treeNode.Nodes.Add(node_mover_hijos);
                            treeNode.Expand();
                        }
                        else if (nivel_nuevo.GetType().Equals(new NivelEleccionUnica().GetType()))
                        {
                            node_mover_hijos = new TreeNode(nivel_nuevo.Nombre + " (E.U.)");
                            node_mover_hijos.BackColor = Color.Yellow;
                            if (nod != null)
                            {
                                node_mover_hijos.Nodes.Add(nod);
                                node_mover_hijos.Expand();
                                node_mover_hijos.ExpandAll();
                            }
                            frm_principal.getInstance().Dic_historia.Add(node_mover_hijos, (NivelEleccionUnica)nivel_nuevo);
                            treeNode.Nodes.Add(node_mover_hijos);
                            treeNode.Expand();
                        }
                        else if (nivel_nuevo.GetType().Equals(new NivelOrdenacion().GetType()))
                        {
                            node_mover_hijos = new TreeNode(nivel_nuevo.Nombre + " (Ord)");
                            node_mover_hijos.BackColor = Color.Yellow;
                            if (nod != null)
                            {
                                node_mover_hijos.Nodes.Add(nod);
                                node_mover_hijos.Expand();
                                node_mover_hijos.ExpandAll();
                            }
                            frm_principal.getInstance().Dic_historia.Add(node_mover_hijos, (NivelOrdenacion)nivel_nuevo);
                            treeNode.Nodes.Add(node_mover_hijos);
                            treeNode.Expand();
                        }
                        else if (nivel_nuevo.GetType().Equals(new NivelClasificacion().GetType()))
                        {
                            node_mover_hijos = new TreeNode(nivel_nuevo.Nombre + " (Clas)");
                            node_mover_hijos.BackColor = Color.Yellow;
                            if (nod != null)
                            {
                                node_mover_hijos.Nodes.Add(nod);
                                node_mover_hijos.Expand();
                                node_mover_hijos.ExpandAll();
                            }
                            frm_principal.getInstance().Dic_historia.Add(node_mover_hijos, (NivelClasificacion)nivel_nuevo);
                            treeNode.Nodes.Add(node_mover_hijos);
                            treeNode.Expand();
                        }
                        else if (nivel_nuevo.GetType().Equals(new NivelColaboracion().GetType()))
                        {
                            node_mover_hijos = new TreeNode(nivel_nuevo.Nombre + " (Col)");
                            node_mover_hijos.BackColor = Color.Yellow;
                            if (nod != null)
                            {
                                node_mover_hijos.Nodes.Add(nod);
                                node_mover_hijos.Expand();
                                node_mover_hijos.ExpandAll();
                            }
                            frm_principal.getInstance().Dic_historia.Add(node_mover_hijos, (NivelColaboracion)nivel_nuevo);
                            treeNode.Nodes.Add(node_mover_hijos);
                            treeNode.Expand();
                        }
                        else if (nivel_nuevo.GetType().Equals(new NivelEleccionLibre().GetType()))
                        {
                            node_mover_hijos = new TreeNode(nivel_nuevo.Nombre + " (E.L.)");
                            node_mover_hijos.BackColor = Color.Yellow;
                            if (nod != null)
                            {
                                node_mover_hijos.Nodes.Add(nod);
                                node_mover_hijos.Expand();
                                node_mover_hijos.ExpandAll();
                            }
                            frm_principal.getInstance().Dic_historia.Add(node_mover_hijos, (NivelEleccionLibre)nivel_nuevo);
                            treeNode.Nodes.Add(node_mover_hijos);
                            treeNode.Expand();
                        }
                    }
                }
                else // si NO soy una edición
                {
                    // 2 Añadir nodo al arbol
                    if (nivel_nuevo.GetType().Equals(new NivelExplicacion().GetType()))
                    {
                        node_mover_hijos = new TreeNode(nivel_nuevo.Nombre + " (Exp)");
                        node_mover_hijos.BackColor = Color.Yellow;
                        frm_principal.getInstance().Dic_historia.Add(node_mover_hijos, (NivelExplicacion)nivel_nuevo);
                        treeNode.Nodes.Add(node_mover_hijos);
                        treeNode.Expand();
                    }
                    else if (nivel_nuevo.GetType().Equals(new NivelEleccionUnica().GetType()))
                    {
                        node_mover_hijos = new TreeNode(nivel_nuevo.Nombre + " (E.U.)");
                        node_mover_hijos.BackColor = Color.Yellow;
                        frm_principal.getInstance().Dic_historia.Add(node_mover_hijos, (NivelEleccionUnica)nivel_nuevo);
                        treeNode.Nodes.Add(node_mover_hijos);
                        treeNode.Expand();
                    }
                    else if (nivel_nuevo.GetType().Equals(new NivelOrdenacion().GetType()))
                    {
                        node_mover_hijos = new TreeNode(nivel_nuevo.Nombre + " (Ord)");
                        node_mover_hijos.BackColor = Color.Yellow;
                        frm_principal.getInstance().Dic_historia.Add(node_mover_hijos, (NivelOrdenacion)nivel_nuevo);
                        treeNode.Nodes.Add(node_mover_hijos);
                        treeNode.Expand();
                    }
                    else if (nivel_nuevo.GetType().Equals(new NivelClasificacion().GetType()))
                    {
                        node_mover_hijos = new TreeNode(nivel_nuevo.Nombre + " (Clas)");
                        node_mover_hijos.BackColor = Color.Yellow;
                        frm_principal.getInstance().Dic_historia.Add(node_mover_hijos, (NivelClasificacion)nivel_nuevo);
                        treeNode.Nodes.Add(node_mover_hijos);
                        treeNode.Expand();
                    }

                    else if (nivel_nuevo.GetType().Equals(new NivelColaboracion().GetType()))
                    {
                        node_mover_hijos = new TreeNode(nivel_nuevo.Nombre + " (Col)");
                        node_mover_hijos.BackColor = Color.Yellow;
                        frm_principal.getInstance().Dic_historia.Add(node_mover_hijos, (NivelColaboracion)nivel_nuevo);
                        treeNode.Nodes.Add(node_mover_hijos);
                        treeNode.Expand();
                    }
                    else if (nivel_nuevo.GetType().Equals(new NivelEleccionLibre().GetType()))
                    {
                        node_mover_hijos = new TreeNode(nivel_nuevo.Nombre + " (E.L.)");
                        node_mover_hijos.BackColor = Color.Yellow;
                        frm_principal.getInstance().Dic_historia.Add(node_mover_hijos, (NivelEleccionLibre)nivel_nuevo);
                        treeNode.Nodes.Add(node_mover_hijos);
                        treeNode.Expand();
                    }
                }

                // A new item is built in both modes from the current fields, so an edit hands back
                // a new object rather than changing the one passed to setItem.
                item = new ItemEleccionLibre(tb_nombre.Text, tb_text.Text, tb_imagen.Text, nivel_nuevo);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// The dialog filter allows only .jpg and .png files. Setting the path triggers
        /// tb_imagen_TextChanged, which refreshes the preview.
        /// </summary>
        private void btn_buscar_imagen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tb_imagen.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Returns null after a cancelled create. After a cancelled edit it returns the item passed
        /// to setItem.
        /// </summary>
        public ItemEleccionLibre getItem()
        {
            return item;
        }

        /// <summary>
        /// Must be called before the form is shown, and it.SiguienteNivel must not be null because
        /// its fields are read at once. Setting tb_imagen.Text here also loads the preview through
        /// the TextChanged handler.
        /// </summary>
        public void setItem(ItemEleccionLibre it)
        {
            item = it;

            tb_text.Text = item.Texto;
            tb_nombre.Text = item.Nombre;
            tb_imagen.Text = item.Imagen;

            nivel_nuevo = it.SiguienteNivel;
            tb_desc_sn.Text = nivel_nuevo.Texto;
            tb_tipo_sn.Text = nivel_nuevo.GetType().ToString();
            tb_titulo_sn.Text = nivel_nuevo.Nombre;
            esEdicion = true;
            // Remembers the current next level so btn_guardar_Click can tell whether the user
            // chose a different one.
            nivel_antes_editar = nivel_nuevo;
        }

        private void tb_imagen_TextChanged(object sender, EventArgs e)
        {
            // Clearing the path hides the preview. Any other value shows the preview and tries to
            // load it.
            if (tb_imagen.Text.Equals(""))
                pb_imagen.Visible = false;
            else
            {
                pb_imagen.Visible = true;
                // Scales the preview to the picture box, which is 100 by 79 pixels. A path that does
                // not exist or is not a readable image leaves the preview as it was.
                EscritorXML.cargarMiniatura(pb_imagen, tb_imagen.Text);
            }
        }

        /// <summary>
        /// Typed keys in the name are allowed only if they are letters, digits (Char.IsNumber),
        /// separators such as space, or control keys such as Backspace. Other keys, for example
        /// '-', '.' or '_', are swallowed by setting Handled. Text pasted into the box does not
        /// raise KeyPress and is not filtered.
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
