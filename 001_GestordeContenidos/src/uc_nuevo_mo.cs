/*
 * Lets the user build or edit an ordering minigame level: its name, descriptive text, a background
 * image or color, and up to five items placed in order by position. The list view mirrors
 * nivel.Items, with one row per item showing its name and position. After every change
 * ordenarItems re-sorts the rows by position, so that a row's index equals its position minus one.
 * Calling setNivel loads an existing level and makes Guardar call editarNivel; otherwise Guardar
 * calls guardarNuevoNivel. Both copy the form into nivel, require estaImplementado, write through
 * EscritorXML and return to the uc_nuevo_juego screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    public partial class uc_nuevo_mo : uc_base
    {
        /// <summary>
        /// Starts as an empty level; setNivel replaces it with the level being edited.
        /// </summary>
        private NivelMJOrdenacion nivel;
        private frm_nuevo_item_ord frm_nuevo_item;
        /// <summary>
        /// Text of the last selected row, which is the item name; item lookups for move, delete and
        /// edit use it.
        /// </summary>
        private string nombre_item_seleccionado;
        /// <summary>
        /// Installed as the list view's sorter; ordenarItems sets it to sort ascending on the
        /// position column.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;
        /// <summary>
        /// Set only by setNivel; it decides whether Guardar writes a new level or edits the one
        /// loaded.
        /// </summary>
        private bool esEdicion;
        /// <summary>
        /// Level name at the moment setNivel ran, passed to EscritorXML.editar so it can find the
        /// previous entry even if the name field has changed.
        /// </summary>
        private String nombre_antigo_nivel;

        public uc_nuevo_mo()
        {
            InitializeComponent();
            nivel = new NivelMJOrdenacion();
            esEdicion = false;
            lvwColumnSorter = new ListViewColumnSorter();
            lv_items.ListViewItemSorter = lvwColumnSorter;
            // Starts white, so a level saved with the color option before any color is picked
            // stores white.
            pb_color.BackColor = Color.White;
        }

        /// <summary>
        /// Matches the radio buttons, buttons and previews to the level's background type when the
        /// control loads.
        /// </summary>
        private void uc_nuevo_mo_Load(object sender, EventArgs e)
        {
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
        }

        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            frm_principal.getInstance().cambiarPantalla(new uc_nuevo_juego());
        }

        private void btn_guardar_Click(object sender, EventArgs e)
        {
            if (!esEdicion)
                guardarNuevoNivel();
            else
                editarNivel();
        }

        private void btn_nuevo_item_Click(object sender, EventArgs e)
        {
            // Caps the level at five items; with three items a new one gets position 4, which
            // places it last.
            if (nivel.Items.Count < 5)
            {
                frm_nuevo_item = new frm_nuevo_item_ord();
                if (frm_nuevo_item.ShowDialog() == DialogResult.OK)
                {
                    ItemOrdenacion item = frm_nuevo_item.getItem();
                    item.Posicion = nivel.Items.Count + 1;
                    // On false nothing is added to the list, and the user is told the name already
                    // exists.
                    if (nivel.anyadirItem(item))
                    {
                        ListViewItem lvi = new ListViewItem(item.Nombre);
                        lvi.SubItems.Add(item.Posicion.ToString());
                        lv_items.Items.Add(lvi);

                        ordenarItems();
                    }
                    else
                    {
                        MessageBox.Show("El nombre del item introducido ya existe", "Item Duplicado",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                MessageBox.Show("Solo puede haber un máximo de 5 items. Elimine alguno para añadir otro.", "Máximo Permitido",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void lv_items_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Move, delete and edit act on nombre_item_seleccionado, so their buttons are enabled
            // only while a row is selected.
            if (lv_items.SelectedItems.Count > 0)
            {
                ListViewItem selected_item = lv_items.SelectedItems[0];
                nombre_item_seleccionado = selected_item.Text;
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

        private void btn_arriba_Click(object sender, EventArgs e)
        {
            subirItem(nivel.buscarItem(nombre_item_seleccionado));
            ordenarItems();
        }

        private void btn_abajo_Click(object sender, EventArgs e)
        {
            bajarItem(nivel.buscarItem(nombre_item_seleccionado));
            ordenarItems();
        }

        /// <summary>
        /// Sorts on column 1, the position, and keeps row index equal to position minus one, which
        /// subirItem and bajarItem rely on.
        /// </summary>
        private void ordenarItems()
        {
            lvwColumnSorter.Order = SortOrder.Ascending;
            lvwColumnSorter.SortColumn = 1;
            // Perform the sort with these new sort options.
            this.lv_items.Sort();
        }

        /// <summary>
        /// Swaps the item with the one above it in both the list rows and the model. The top item,
        /// at position 1, is left as it is. For an item at position 3, rows 2 and 1 are relabelled
        /// "2" and "3", the item at position 2 moves to 3, and this item moves to 2.
        /// </summary>
        private void subirItem(ItemOrdenacion item)
        {
            if (item.Posicion > 1)
            {
                ListViewItem listview_item_bajo = lv_items.Items[item.Posicion - 1];
                ListViewItem listview_item_arriba = lv_items.Items[item.Posicion - 2];

                listview_item_bajo.SubItems[1].Text = (item.Posicion - 1).ToString();
                listview_item_arriba.SubItems[1].Text = item.Posicion.ToString();

                // The neighbour must be found before item.Posicion changes; afterwards a lookup of
                // Posicion - 1 could return this same item.
                nivel.buscarItem(item.Posicion - 1).Posicion = item.Posicion;

                item.Posicion = item.Posicion - 1;

            }
        }

        /// <summary>
        /// The mirror of subirItem; the last item, whose position equals the count, is left as it
        /// is. For position 2 of 4, rows 1 and 2 are relabelled "3" and "2", the item at 3 moves to
        /// 2, and this one moves to 3.
        /// </summary>
        private void bajarItem(ItemOrdenacion item)
        {
            if (item.Posicion < nivel.Items.Count)
            {
                ListViewItem listview_item_bajo = lv_items.Items[item.Posicion - 1];
                ListViewItem listview_item_arriba = lv_items.Items[item.Posicion];

                listview_item_bajo.SubItems[1].Text = (item.Posicion + 1).ToString();
                listview_item_arriba.SubItems[1].Text = item.Posicion.ToString();

                nivel.buscarItem(item.Posicion + 1).Posicion = item.Posicion;

                item.Posicion = item.Posicion + 1;
            }
        }

        private void btn_eliminar_item_Click(object sender, EventArgs e)
        {
            // Nothing is removed unless the user answers Yes.
            DialogResult resultado = MessageBox.Show("¿Está seguro que desea eliminar el item", "Eliminar Item",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (resultado == DialogResult.Yes)
            {
                ItemOrdenacion item = nivel.buscarItem(nombre_item_seleccionado);
                if (item != null)
                {
                    nivel.borrarItem(item);
                    // The rows are rebuilt from nivel.Items after deletion, so the list shows the
                    // positions the model holds.
                    lv_items.Items.Clear();

                    ListViewItem lvi;
                    foreach (ItemOrdenacion item_aux in nivel.Items)
                    {
                        lvi = new ListViewItem(item_aux.Nombre);
                        lvi.SubItems.Add(item_aux.Posicion.ToString());
                        lv_items.Items.Add(lvi);
                    }
                }

                ordenarItems();
            }
        }

        private void btn_editar_item_Click(object sender, EventArgs e)
        {
            frm_nuevo_item_ord frm = new frm_nuevo_item_ord();
            ItemOrdenacion item = nivel.buscarItem(nombre_item_seleccionado);
            if (item != null)
            {
                frm.setItem(item);
                String nombre_antigo = nombre_item_seleccionado;
                if(frm.ShowDialog() == DialogResult.OK)
                {
                    ItemOrdenacion item_editado = frm.getItem();
                    // The duplicate check runs only when the name changed; otherwise the lookup
                    // would find the item itself and refuse an edit that keeps its name.
                    if (!nombre_antigo.Equals(item_editado.Nombre) && nivel.buscarItem(item_editado.Nombre) != null)
                    {
                        MessageBox.Show("El nombre de item ya existe", "Nombre Item ya existe", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    // Each of these lines looks the item up by its old name, so Nombre has to be
                    // assigned last; renaming first would make the next lookups fail. Position is
                    // left untouched.
                    nivel.buscarItem(nombre_item_seleccionado).Imagen = item_editado.Imagen;
                    nivel.buscarItem(nombre_item_seleccionado).Texto = item_editado.Texto;
                    nivel.buscarItem(nombre_item_seleccionado).Nombre = item_editado.Nombre;
                    // The rows are rebuilt because a renamed item's row text is out of date.
                    lv_items.Items.Clear();

                    ListViewItem lvi;
                    foreach (ItemOrdenacion item_aux in nivel.Items)
                    {
                        lvi = new ListViewItem(item_aux.Nombre);
                        lvi.SubItems.Add(item_aux.Posicion.ToString());
                        lv_items.Items.Add(lvi);
                    }
                    ordenarItems();
                }
            }
            
        }

        /// <summary>
        /// Loads an existing level into the form and puts the control into edit mode.
        /// </summary>
        public void setNivel(NivelMJOrdenacion nmjo)
        {
            this.nivel = nmjo;
            this.nombre_antigo_nivel = nivel.Nombre;
            tb_nombre.Text = nivel.Nombre;
            tb_texto.Text = nivel.Texto;
            if (nivel.tieneImagenFondo())
            {
                // Assigning the path also raises tb_fondo_TextChanged, which shows the preview.
                tb_fondo.Text = nivel.Fondo;
                pb_imagen.Visible = true;
                pb_color.Visible = false;
                // Scaled to the preview box size, e.g. 100 by 79 pixels; a missing file leaves the
                // preview empty.
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
                rb_fondo.Checked = true;
                rb_color.Checked = false;
                btn_buscar_imagen.Enabled = true;
            }
            else
            {
                pb_color.Visible = true;
                // ColorFondo holds the ARGB integer that ToArgb produced when the level was saved.
                pb_color.BackColor = Color.FromArgb(nivel.ColorFondo);
                // If rb_fondo was checked, unchecking it raises rb_fondo_CheckedChanged, which
                // hides the image preview and disables the image button.
                rb_fondo.Checked = false;
                rb_color.Checked = true;
                btn_selecciona_color.Enabled = true;
            }

            esEdicion = true;

            lv_items.Items.Clear();

            ListViewItem lvi;
            foreach (ItemOrdenacion item_aux in nivel.Items)
            {
                lvi = new ListViewItem(item_aux.Nombre);
                lvi.SubItems.Add(item_aux.Posicion.ToString());
                lv_items.Items.Add(lvi);
            }
            ordenarItems();
        }

        /// <summary>
        /// Copies the form into nivel before validating, so nivel holds the form values even when
        /// validation fails. The color option stores an empty Fondo plus the ARGB color. The image
        /// option stores the path and a color of 0.
        /// </summary>
        private void guardarNuevoNivel()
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
            // When data is missing the screen stays open so the user can complete it.
            if (!nivel.estaImplementado())
                MessageBox.Show("Faltan datos por introducir", "Nivel Incompleto");
            else
            {
                EscritorXML escritor = new EscritorXML(nivel);
                escritor.escribir();
                frm_principal.getInstance().cambiarPantalla(new uc_nuevo_juego());
            }
        }

        /// <summary>
        /// Same as guardarNuevoNivel, except that it writes through editar with the old name. A
        /// false result keeps the user on this screen.
        /// </summary>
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
                MessageBox.Show("Faltan datos por introducir", "Nivel Incompleto");
            else
            {
                EscritorXML escritor = new EscritorXML(nivel);
                if (escritor.editar(nombre_antigo_nivel))
                    frm_principal.getInstance().cambiarPantalla(new uc_nuevo_juego());
                else
                    MessageBox.Show("Ya existe un nivel con ese nombre o el nivel anterior está en uso", "Nivel no guardado", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_selecciona_color_Click_1(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // The preview box's back color is where the chosen color is kept; both save paths
                // read it from there.
                pb_color.BackColor = colorDialog1.Color;
            }
        }
        
        private void btn_buscar_imagen_Click_1(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The path goes into tb_fondo, whose TextChanged handler refreshes the preview;
                // the save methods read the path from the same field.
                tb_fondo.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Fires on every change of the path, including one set from code; a path that is not a
        /// readable image leaves the preview as it was.
        /// </summary>
        private void tb_fondo_TextChanged(object sender, EventArgs e)
        {
            // An empty path hides the preview instead of trying to load an image.
            if (tb_fondo.Text.Equals(""))
                pb_imagen.Visible = false;
            else
            {
                pb_imagen.Visible = true;
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
            }
        }

        /// <summary>
        /// Both radio buttons are in groupBox1, so checking one unchecks the other. This one
        /// handler therefore covers both choices, enabling only the controls for the checked one.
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
        /// Typed characters are accepted only if they are letters, digits, separators such as a
        /// space, or control keys such as backspace. Anything else, such as '-' or '.', is rejected
        /// by marking the key as handled.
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
                e.Handled = true;
        }
    }
}
