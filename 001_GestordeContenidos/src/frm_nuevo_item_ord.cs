namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Dialog for an ordering item: a name, a text and an image, as in a single choice. The
    /// caller gives it its position.
    /// </summary>
    public class frm_nuevo_item_ord : frm_nueva_eleccion_unica
    {
        public frm_nuevo_item_ord()
        {
            this.Text = "Nuevo Item";
        }

        public new ItemOrdenacion getItem()
        {
            ItemEleccion item = base.getItem();
            return item == null ? null : new ItemOrdenacion(item.Nombre, item.Texto, item.Imagen);
        }

        public void setItem(ItemOrdenacion item)
        {
            base.setItem(new ItemEleccion(item.Nombre, item.Texto, item.Imagen));
        }
    }
}
