/*
 * Builds or edits one classification minigame level, held in the field nivel, with its name,
 * description, background, categories and items. Categories and items are created or changed in
 * modal forms, checked against nivel for duplicate names, and then both list views are rebuilt
 * from nivel rather than patched row by row. The selection handlers store the selected row's name,
 * which the edit and delete handlers later use to look the object up in nivel. Calling setNivel
 * switches the screen into edit mode. Saving copies the text boxes and the background choice into
 * nivel, checks that the level is complete, and writes it through EscritorXML, either as a new
 * level or under the name it had before editing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Gestor_de_Contenidos
{
    public partial class uc_nuevo_mc : uc_base
    {
        /// <summary>
        /// The level being built. The constructor creates an empty one, and setNivel replaces it
        /// with an existing level, so every handler reads and writes whichever object is current.
        /// </summary>
        private NivelMJClasificacion nivel;
        /// <summary>
        /// Name of the item row selected last. It is not cleared when the selection goes away, but
        /// the edit and delete item buttons are disabled then.
        /// </summary>
        private string nombre_item_seleccionado;
        /// <summary>
        /// Name of the category row selected last, kept under the same rule as the item name above.
        /// </summary>
        private string nombre_cat_seleccionada;
        /// <summary>
        /// The level's name as it was when setNivel loaded it. editarNivel passes it to
        /// EscritorXML.editar, so the stored level can still be found after the user renames it.
        /// </summary>
        private string nombre_antiguo_nivel;
        /// <summary>
        /// Set to true only by setNivel. btn_guardar_Click uses it to choose between saving a new
        /// level and overwriting an edited one.
        /// </summary>
        private bool esEdicion;

        public uc_nuevo_mc()
        {
            InitializeComponent();
            nivel = new NivelMJClasificacion();
            esEdicion = false;
            // White is the default background colour, so saving in colour mode without opening the
            // picker stores Color.White.ToArgb(), which is -1 (0xFFFFFFFF).
            pb_color.BackColor = Color.White;
        }

        private void btn_nueva_categoria_Click(object sender, EventArgs e)
        {
            // The limit of 5 categories is checked before the form opens, so the user is never
            // asked to fill in a sixth one.
            if (nivel.ItemsCategorias.Count < 5)
            {
                frm_nuevo_clasificador frm_clasificador = new frm_nuevo_clasificador();
                if (frm_clasificador.ShowDialog() == DialogResult.OK)
                {
                    ItemCategoria item = frm_clasificador.getItem();
                    // A false result from anyadirItemCategoria is reported to the user as a
                    // duplicate name, and the list is left unchanged.
                    if (nivel.anyadirItemCategoria(item))
                    {
                        ListViewItem lv_item = new ListViewItem(item.Nombre);
                        lv_categorias.Items.Add(lv_item);
                        // Adding an item needs at least one category, so the first category added
                        // enables the new item button.
                        btn_nuevo_item.Enabled = true;
                    }
                    else
                        MessageBox.Show("El nombre de la categoria introducida ya existe", "Categoria Duplicada", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show("Solo puede haber un máximo de 5 categorias. Elimine alguna para añadir otra.", "Máximo Permitido", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btn_nuevo_item_Click(object sender, EventArgs e)
        {
            // The form receives the current level, and the item it returns is only added if
            // anyadirItem accepts its name.
            frm_nuevo_item_clas frm_clasificador = new frm_nuevo_item_clas(nivel);
            if (frm_clasificador.ShowDialog() == DialogResult.OK)
            {
                ItemClasificacion item = frm_clasificador.getItem();
                if (nivel.anyadirItem(item))
                {
                    ListViewItem lv_item = new ListViewItem(item.Nombre);
                    lv_item.SubItems.Add(item.Categoria.ToString());
                    lv_items.Items.Add(lv_item);
                }
                else
                {
                    MessageBox.Show("El nombre del item introducido ya existe", "Item Duplicado", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void btn_eliminar_item_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("¿Está seguro que desea eliminar el item", "Eliminar Item", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                // The item is found by the name stored when its row was selected. If nothing
                // matches, the confirmed delete does nothing.
                ItemClasificacion item = nivel.buscarItem(nombre_item_seleccionado);
                if (item != null)
                {
                    nivel.borrarItem(item);
                    // The item list is rebuilt from nivel.Items after the delete, so the rows
                    // always match the model in its own order.
                    lv_items.Items.Clear();
                    ListViewItem lv_item;
                    foreach (ItemClasificacion i in nivel.Items)
                    {
                        lv_item = new ListViewItem(i.Nombre);
                        lv_item.SubItems.Add(i.Categoria.ToString());
                        lv_items.Items.Add(lv_item);
                    }
                }
            }
        }

        private void btn_eliminar_categoria_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("¿Está seguro que desea eliminar el clasificador? Si lo hace, los items asociados cambiarán de categoria.", "Eliminar Categoria", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                ItemCategoria item = nivel.buscarItemCategoria(nombre_cat_seleccionada);
                if (item != null)
                {
                    // A false result is shown to the user as the category being the last one and
                    // still used by an item. In that case both lists stay as they were.
                    if (nivel.borrarItemCategoria(item))
                    {
                        // Both lists are rebuilt, because removing a category can change the
                        // categories of its items, as the confirmation message warns.
                        lv_items.Items.Clear();
                        ListViewItem lv_item;
                        foreach (ItemClasificacion i in nivel.Items)
                        {
                            lv_item = new ListViewItem(i.Nombre);
                            lv_item.SubItems.Add(i.Categoria.ToString());
                            lv_items.Items.Add(lv_item);
                        }

                        lv_categorias.Items.Clear();
                        foreach (ItemCategoria i in nivel.ItemsCategorias)
                        {
                            lv_item = new ListViewItem(i.Nombre);
                            lv_categorias.Items.Add(lv_item);
                        }
                        // With no categories left, no new item could be assigned one, so the new
                        // item button is disabled again.
                        if (nivel.ItemsCategorias.Count == 0)
                            btn_nuevo_item.Enabled = false;
                    }
                    else
                        MessageBox.Show("No se ha podido eliminar la Categoria. Es la última y está asociada a algún item", "No se puede eliminar Categoria", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            // Returns to the game screen without writing anything, so any changes made to nivel
            // are discarded.
            frm_principal.getInstance().cambiarPantalla(new uc_nuevo_juego());
        }

        private void btn_guardar_Click(object sender, EventArgs e)
        {
            if (!esEdicion)
                guardarNuevoNivel();
            else
                editarNivel();
        }

        private void lv_items_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_items.SelectedItems.Count > 0)
            {
                // The lists are single-select, so the first selected row is the only one.
                ListViewItem lv_item = lv_items.SelectedItems[0];
                nombre_item_seleccionado = lv_item.Text;
                btn_eliminar_item.Enabled = true;
                btn_editar_item.Enabled = true;
            }
            else
            {
                btn_eliminar_item.Enabled = false;
                btn_editar_item.Enabled = false;
            }
        }

        private void lv_categorias_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_categorias.SelectedItems.Count > 0)
            {
                ListViewItem lv_item = lv_categorias.SelectedItems[0];
                nombre_cat_seleccionada = lv_item.Text;
                btn_eliminar_categoria.Enabled = true;
                btn_editar_categoria.Enabled = true;
            }
            else
            {
                btn_eliminar_categoria.Enabled = false;
                btn_editar_categoria.Enabled = false;
            }
        }

        private void btn_editar_item_Click(object sender, EventArgs e)
        {
            frm_nuevo_item_clas frm_clasificador = new frm_nuevo_item_clas(nivel);
            // The form is pre-filled with the stored item. The edit only continues if the selected
            // name still matches an item in nivel.
            ItemClasificacion item = nivel.buscarItem(nombre_item_seleccionado);
            if (item != null)
            {
                frm_clasificador.setItem(item);
                String antiguo_nombre = nombre_item_seleccionado;
                if (frm_clasificador.ShowDialog() == DialogResult.OK)
                {
                    ItemClasificacion item_editar = frm_clasificador.getItem();

                    // The new name is accepted if it is unchanged or not used by any other item.
                    // Renaming "A" to "B" when "B" already exists is refused.
                    if (antiguo_nombre.Equals(item_editar.Nombre) || nivel.buscarItem(item_editar.Nombre) == null)
                    {
                        // Each of these lines looks the item up again by its old name, so Nombre
                        // has to be assigned last. If it were set earlier, the following lookups
                        // would miss the item.
                        nivel.buscarItem(nombre_item_seleccionado).Imagen = item_editar.Imagen;
                        nivel.buscarItem(nombre_item_seleccionado).Texto = item_editar.Texto;
                        nivel.buscarItem(nombre_item_seleccionado).Categoria = item_editar.Categoria;
                        nivel.buscarItem(nombre_item_seleccionado).Nombre = item_editar.Nombre;
                        lv_items.Items.Clear();
                        ListViewItem lv_item;
                        foreach (ItemClasificacion i in nivel.Items)
                        {
                            lv_item = new ListViewItem(i.Nombre);
                            lv_item.SubItems.Add(i.Categoria.Nombre);
                            lv_items.Items.Add(lv_item);
                        }
                    }
                    else
                        MessageBox.Show("El nombre de item ya existe", "Nombre Item ya existe", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void btn_editar_categoria_Click(object sender, EventArgs e)
        {
            frm_nuevo_clasificador frm_clas = new frm_nuevo_clasificador();
            ItemCategoria cat_editar = nivel.buscarItemCategoria(nombre_cat_seleccionada);
            if (cat_editar != null)
            {
                frm_clas.setItem(cat_editar);
                String antiguo_nombre = nombre_cat_seleccionada;
                if (frm_clas.ShowDialog() == DialogResult.OK)
                {
                    ItemCategoria item_editar = frm_clas.getItem();

                    // Same duplicate rule as for items: the category keeps its name or takes one
                    // that no other category uses.
                    if (antiguo_nombre.Equals(item_editar.Nombre) || nivel.buscarItemCategoria(item_editar.Nombre) == null)
                    {
                        // editarCategoria receives the edited copy and the stored category. The
                        // item list is rebuilt too, because its second column shows category
                        // names.
                        nivel.editarCategoria(item_editar, cat_editar);
                        lv_categorias.Items.Clear();
                        ListViewItem lv_item;
                        foreach (ItemCategoria i in nivel.ItemsCategorias)
                        {
                            lv_item = new ListViewItem(i.Nombre);
                            lv_categorias.Items.Add(lv_item);
                        }
                        lv_items.Items.Clear();
                        foreach (ItemClasificacion i in nivel.Items)
                        {
                            lv_item = new ListViewItem(i.Nombre);
                            lv_item.SubItems.Add(i.Categoria.Nombre);
                            lv_items.Items.Add(lv_item);
                        }
                    }
                    else
                        MessageBox.Show("El nombre de item ya existe", "Nombre Item ya existe", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void guardarNuevoNivel()
        {
            nivel.Nombre = tb_nombre.Text;
            nivel.Texto = tb_texto.Text;
            // The background is either a colour or an image, never both. Colour mode empties Fondo
            // and stores the ARGB value, so red is stored as -65536 (0xFFFF0000). Image mode
            // stores the path and sets ColorFondo to 0.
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
            // Nothing is written until estaImplementado accepts the level. The user stays on this
            // screen to fill in what is missing.
            if (!nivel.estaImplementado())
            {
                MessageBox.Show("Faltan datos por introducir", "Nivel Incompleto");
            }
            else
            {
                EscritorXML escrib = new EscritorXML(nivel);
                escrib.escribir();
                // After a new level is written, the screen changes to the main screen. editarNivel
                // returns to the game screen instead.
                frm_principal.getInstance().cambiarPantalla(new uc_pantalla_principal());
            }
        }

        private void editarNivel()
        {
            nivel.Nombre = tb_nombre.Text;
            nivel.Texto = tb_texto.Text;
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
            {
                MessageBox.Show("Faltan datos por introducir", "Nivel Incompleto");
            }
            else
            {
                EscritorXML escrib = new EscritorXML(nivel);
                // editar can fail, and the message names two causes: the new name already exists,
                // or the previous level is in use. On failure the screen stays open so the user
                // can change the name and try again.
                if (escrib.editar(nombre_antiguo_nivel))
                    frm_principal.getInstance().cambiarPantalla(new uc_nuevo_juego());
                else
                    MessageBox.Show("Ya existe un nivel con ese nombre o el nivel anterior está en uso", "Nivel no guardado", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads an existing level for editing. It fills the text boxes, the background controls
        /// and both lists from nmjc, and from then on saving overwrites the level under its old
        /// name.
        /// </summary>
        public void setNivel(NivelMJClasificacion nmjc)
        {
            nivel = nmjc;
            nombre_antiguo_nivel = nivel.Nombre;
            tb_nombre.Text = nivel.Nombre;
            tb_texto.Text = nivel.Texto;


            if (nivel.tieneImagenFondo())
            {
                // Setting the path fires tb_fondo_TextChanged, which also shows the preview.
                tb_fondo.Text = nivel.Fondo;
                pb_imagen.Visible = true;
                pb_color.Visible = false;
                // Shrinks the preview to the picture box size; a path that does not exist or is not
                // an image leaves the preview empty.
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
                rb_fondo.Checked = true;
                rb_color.Checked = false;
                btn_buscar_imagen.Enabled = true;

            }
            else
            {
                pb_color.Visible = true;
                // ColorFondo holds the value written by Color.ToArgb, so FromArgb brings back the
                // same colour, alpha included.
                pb_color.BackColor = Color.FromArgb(nivel.ColorFondo);
                // Unchecking rb_fondo fires rb_fondo_CheckedChanged, which hides the image preview
                // and enables the colour button.
                rb_fondo.Checked = false;
                rb_color.Checked = true;
                btn_selecciona_color.Enabled = true;
            }

            esEdicion = true;

            lv_items.Items.Clear();
            ListViewItem lv_item;
            foreach (ItemClasificacion i in nivel.Items)
            {
                lv_item = new ListViewItem(i.Nombre);
                lv_item.SubItems.Add(i.Categoria.Nombre);
                lv_items.Items.Add(lv_item);
            }

            lv_categorias.Items.Clear();
            foreach (ItemCategoria i in nivel.ItemsCategorias)
            {
                lv_item = new ListViewItem(i.Nombre);
                lv_categorias.Items.Add(lv_item);
            }
        }

        /// <summary>
        /// The picked colour is kept only as the preview box's BackColor. The save methods read it
        /// from there.
        /// </summary>
        private void btn_selecciona_color_Click_1(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pb_color.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// Only rb_fondo has this handler. Both radio buttons sit in the same group box, so
        /// checking either one changes rb_fondo and this handler updates both modes.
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
        /// tb_fondo is disabled, so this dialog is the only way to set the path. Writing to it
        /// fires tb_fondo_TextChanged, which refreshes the preview.
        /// </summary>
        private void btn_buscar_imagen_Click_1(object sender, EventArgs e)
        {

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tb_fondo.Text = openFileDialog1.FileName;
            }
        }

        private void tb_fondo_TextChanged(object sender, EventArgs e)
        {
            // An empty path only hides the preview, so no image is loaded from an empty string.
            if (tb_fondo.Text.Equals(""))
                pb_imagen.Visible = false;
            else
            {
                // Each new path reloads the preview through EscritorXML.cargarMiniatura.
                pb_imagen.Visible = true;
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
            }
        }

        private void uc_nuevo_mc_Load(object sender, EventArgs e)
        {
            // Runs when the control loads and sets the background controls from the current nivel.
            // A new level with no image background opens in colour mode.
            if (nivel.tieneImagenFondo())
            {

                rb_fondo.Checked = true;
                btn_buscar_imagen.Enabled = true;
                pb_imagen.Visible = true;
                rb_color.Checked = false;
                btn_selecciona_color.Enabled = false;
                pb_color.Visible = false;
            }
            else
            {
                rb_color.Checked = true;
                btn_selecciona_color.Enabled = true;
                pb_color.Visible = true;
                rb_fondo.Checked = false;
                btn_buscar_imagen.Enabled = false;
                pb_imagen.Visible = false;
            }
            // The new item button is enabled only when the level already has categories, for
            // example ones loaded by setNivel.
            if (nivel != null && nivel.ItemsCategorias.Count > 0)
                btn_nuevo_item.Enabled = true;
            else
                btn_nuevo_item.Enabled = false;
        }

        private void tb_nombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The name box accepts only letters, control keys such as backspace, separators such
            // as space, and digits. Any other key is dropped by setting Handled, so typing
            // "Nivel-2" leaves "Nivel2".
            if (Char.IsLetter(e.KeyChar))
            {
                e.Handled = false; //letras
            }
            else if(Char.IsControl(e.KeyChar))
            {
                e.Handled = false;//Backspace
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
