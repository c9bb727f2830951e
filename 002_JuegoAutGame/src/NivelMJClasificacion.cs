using System;
using System.Collections.Generic;

namespace Juego_AutGame
{
    /// <summary>
    /// Minijuego de tipo Clasificacion definiendo los Items y las Categorias
    /// </summary>
    public class NivelMJClasificacion : Nivel
    {
        private List<ItemClasificacion> items;
        public List<ItemClasificacion> Items
        {
            get { return items; }
            set { items = value; }
        }
        private List<ItemCategoria> itemsCategorias;
        public List<ItemCategoria> ItemsCategorias
        {
            get { return itemsCategorias; }
            set { itemsCategorias = value; }
        }

        public NivelMJClasificacion()
            : base()
        {
            items = new List<ItemClasificacion>();
            itemsCategorias = new List<ItemCategoria>();
        }

        public bool anyadirItem(ItemClasificacion item)
        {
            foreach (ItemClasificacion i in items)
            {
                //Comprobar que no haya otro item con el mismo nombre para la clasificacion
                if (i.Nombre.Equals(item.Nombre))
                    return false;
            }
            items.Add(item);
            return true;
        }
        public bool anyadirItemCategoria(ItemCategoria item)
        {
            foreach (ItemCategoria i in itemsCategorias)
            {
                //Comprobar que no haya otro item con el mismo nombre para la clasificacion
                if (i.Nombre.Equals(item.Nombre))
                    return false;
            }
            itemsCategorias.Add(item);
            return true;
        }
        public ItemClasificacion buscarItem(String nombre)
        {
            foreach (ItemClasificacion i in items)
            {
                if (i.Nombre.Equals(nombre))
                    return i;
            }
            return null;
        }
        public ItemCategoria buscarItemCategoria(String nombre)
        {
            foreach (ItemCategoria i in itemsCategorias)
            {
                if (i.Nombre.Equals(nombre))
                    return i;
            }
            return null;
        }
        public bool borrarItem(ItemClasificacion item)
        {
            return items.Remove(item);
        }
        public bool borrarItemCategoria(ItemCategoria item)
        {
            // The last category cannot be removed while items still depend on it.
            if (itemsCategorias.Count <= 1 && items.Count != 0) //Si solo queda una categoria y hay items, no se puede borrar
                return false;

            itemsCategorias.Remove(item);
            foreach (ItemClasificacion i in Items)
            {
                if (i.Categoria.Nombre.Equals(item.Nombre))
                {
                    // Items in the removed category are moved to the first remaining category. If
                    // the list becomes empty, indexing it throws.
                    if (itemsCategorias[0] != null)
                        i.Categoria = itemsCategorias[0];
                    else if (itemsCategorias[0] != null)
                        i.Categoria = itemsCategorias[1];
                    else
                        return false;
                }
            }
            return true;

        }

        /// <summary>
        /// A level counts as complete only when it has items, categories, a name, a description,
        /// and either a background image path or a non-zero colour.
        /// </summary>
        public override bool estaImplementado()
        {
            if (this.items.Count == 0 || this.itemsCategorias.Count == 0 || this.nombre == null || this.nombre.Equals("") || this.texto == null || this.texto.Equals("") || (this.tieneImagenFondo() && (this.fondo == null || this.fondo.Equals(""))) || (!this.tieneImagenFondo() && this.colorFondo == 0))
                return false;
            return true;
        }

        /// <summary>
        /// Items are repointed to the edited category, and the old category is then taken out of
        /// the list directly, since borrarItemCategoria would move them on to the first category.
        /// </summary>
        internal void editarCategoria(ItemCategoria itemEditado, ItemCategoria item_no_editado)
        {
            foreach (ItemClasificacion i in items)
            {
                if (i.Categoria.Nombre == item_no_editado.Nombre)
                    i.Categoria = itemEditado;
            }
            itemsCategorias.Remove(item_no_editado);
            anyadirItemCategoria(itemEditado);
        }
    }
}
