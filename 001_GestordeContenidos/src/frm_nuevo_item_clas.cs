/*
 * Builds a classification item by adding a category drop-down to the single-choice dialog. Both
 * level kinds hand their category list to one private constructor that fills the drop-down.
 * getItem returns null when the base dialog does; otherwise it copies the name, text and image
 * into a new ItemClasificacion and attaches the chosen category.
 */
using System.Collections.Generic;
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
            cb_categoria = new ComboBox();
            cb_categoria.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_categoria.Items.AddRange(categorias.ToArray());
            // With an empty list nothing is selected, so getItem then gives the item a null
            // category.
            if (categorias.Count > 0) cb_categoria.SelectedIndex = 0;
            anyadirFila("Categoría:", cb_categoria);
        }

        public new ItemClasificacion getItem()
        {
            ItemEleccion item = base.getItem();
            if (item == null) return null;
            ItemClasificacion clasificacion = new ItemClasificacion(item.Nombre, item.Texto, item.Imagen);
            // The cast holds because the drop-down is filled only with ItemCategoria objects.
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
