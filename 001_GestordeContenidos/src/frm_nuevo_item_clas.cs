using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Dialog for an item of a classification: a name, a text and an image, and its category,
    /// chosen among the level's own categories.
    /// </summary>
    public class frm_nuevo_item_clas : frm_nueva_eleccion_unica
    {
        private ComboBox cb_categoria;

        public frm_nuevo_item_clas(NivelClasificacion nivel) : this(nivel.ItemsCategorias) { }

        public frm_nuevo_item_clas(NivelMJClasificacion nivel) : this(nivel.ItemsCategorias) { }

        private frm_nuevo_item_clas(List<ItemCategoria> categorias)
        {
            this.Text = "Nuevo Item";
            // A row under the image's, laid out like it.
            int fila = tb_imagen.Top + (tb_imagen.Top - tb_text.Top);
            Label lbl_categoria = new Label();
            lbl_categoria.AutoSize = true;
            lbl_categoria.Location = new Point(label3.Left, fila);
            lbl_categoria.Text = "Categoría:";
            cb_categoria = new ComboBox();
            cb_categoria.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_categoria.Location = new Point(tb_imagen.Left, fila);
            cb_categoria.Width = tb_imagen.Width;
            cb_categoria.Items.AddRange(categorias.ToArray());
            if (categorias.Count > 0) cb_categoria.SelectedIndex = 0;
            this.Controls.Add(lbl_categoria);
            this.Controls.Add(cb_categoria);
        }

        public new ItemClasificacion getItem()
        {
            ItemEleccion item = base.getItem();
            if (item == null) return null;
            ItemClasificacion clasificacion = new ItemClasificacion(item.Nombre, item.Texto, item.Imagen);
            clasificacion.Categoria = (ItemCategoria)cb_categoria.SelectedItem;
            return clasificacion;
        }

        public void setItem(ItemClasificacion item)
        {
            base.setItem(new ItemEleccion(item.Nombre, item.Texto, item.Imagen));
            cb_categoria.SelectedItem = item.Categoria;
        }
    }
}
