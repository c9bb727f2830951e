namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Dialog for a category of a classification: a name, a text and an image.
    /// </summary>
    public class frm_nuevo_clasificador : frm_nueva_eleccion_unica
    {
        public frm_nuevo_clasificador()
        {
            this.Text = "Nueva Categoría";
        }

        public new ItemCategoria getItem()
        {
            ItemEleccion item = base.getItem();
            return item == null ? null : new ItemCategoria(item.Nombre, item.Texto, item.Imagen);
        }

        public void setItem(ItemCategoria item)
        {
            base.setItem(new ItemEleccion(item.Nombre, item.Texto, item.Imagen));
        }
    }
}
