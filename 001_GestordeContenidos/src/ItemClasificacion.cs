/*
 * An Item that also holds an ItemCategoria through Categoria; the constructor hands its three
 * strings to Item.
 */
namespace Gestor_de_Contenidos
{
    public class ItemClasificacion : Item
    {
        private ItemCategoria categoria;

        public ItemCategoria Categoria
        {
            get { return categoria; }
            set { categoria = value; }
        }

        public ItemClasificacion(string nombre, string texto, string imagen) : base(nombre, imagen, texto) { }
    }
}
