using System;
using System.Collections.Generic;
namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Sorting mini-game level: items to sort and the categories they are sorted into, both kept
    /// unique by name.
    /// </summary>
    public class NivelMJClasificacion : Nivel
    {
        private List<ItemClasificacion> items;
        private List<ItemCategoria> itemsCategorias;
        
        // 
        //   Getters y setters
        // 
        public List<ItemClasificacion> Items
        {
            get { return items; }
            set { items = value; }
        }
        public List<ItemCategoria> ItemsCategorias
        {
            get { return itemsCategorias; }
            set { itemsCategorias = value; }
        }

        public NivelMJClasificacion()
        {
            items = new List<ItemClasificacion>();
            itemsCategorias = new List<ItemCategoria>();
        }

        /// <summary>
        /// Inserta un nuevo item a la lista. Solo lo insetará si no existe ya un item con el mismo
        /// nombre en la lista
        /// </summary>
        /// <param name="item">El item más recientemente creado</param>
        /// <returns>
        /// true -> Si el item no se encontraba ya en la lista y fue añadido
        /// false -> Si el item ya se encontraba en la lista y no fue añadido.
        /// Una causa de fallo de inserción en tanto ItemClasificacion como en ItemCategoria
        /// puede ser porque ya existe en la lista un item con el mismo nombre</returns>
        public Boolean anyadirItem(ItemClasificacion item)
        {
            // Names are compared case-sensitively; a null name in the list throws.
            foreach (ItemClasificacion iter in items)
            {
                if (iter.Nombre.Equals(item.Nombre))
                    return false;
            }
            items.Add(item);
            return true;
        }
        public Boolean anyadirItemCategoria(ItemCategoria item)
        {
            foreach (ItemCategoria iter in itemsCategorias)
            {
                if (iter.Nombre.Equals(item.Nombre))
                    return false;
            }
            itemsCategorias.Add(item);
            return true;
        }

        /// <summary>
        /// Busca un item en la lista a través de su nombre
        /// Objetivo: Debido a que el nombre es lo único que identifica a cada item es útil poder
        /// buscarlo a través del nombre
        /// </summary>
        /// <param name="nombre">Nombre del item a buscar</param>
        /// <returns>El item en caso de existir, null en caso de que no exista</returns>
        public ItemClasificacion buscarItem(String nombre)
        {
            foreach (ItemClasificacion item in items)
            {
                if (item.Nombre.Equals(nombre))
                    return item;
            }
            return null;
        }
        public ItemCategoria buscarItemCategoria(String nombre)
        {
            foreach (ItemCategoria item in itemsCategorias)
            {
                if (item.Nombre.Equals(nombre))
                    return item;
            }
            return null;
        }
        
        /// <summary>
        /// Borrar un item de la lista del nivel
        /// </summary>
        /// <param name="item">Item a borrar de la lista</param>
        /// <returns>
        /// true -> Si el item se encuentra en la lista y fue eliminado 
        /// false -> Si no se encuentra en lista y no se puede realizar el borrado</returns>
        public Boolean borrarItem(ItemClasificacion item)
        {
            // Removal is by reference, so a different object with the same name is not removed.
            return items.Remove(item);
        }

        /// <summary>
        /// Borrar una categoria de la lista de items
        /// </summary>
        /// <param name="item">Categoria a borrar</param>
        /// <returns>true -> Si se borró la categoria. 
        /// false -> Si no se puede borrar la categoria
        /// No se permite borrar la última categoria existente si quedan items por
        /// clasificar.
        /// </returns>
        public Boolean borrarItemCategoria(ItemCategoria item)
        {
            // Refuses to drop the last category while items remain, so every item keeps a category
            // to be moved to.
            if (this.itemsCategorias.Count <= 1 && this.items.Count != 0)
                return false;
            // Items of the deleted category are moved to the first remaining category.
            this.itemsCategorias.Remove(item);
            foreach (ItemClasificacion iter in this.Items)
            {
                if (iter.Categoria.Nombre.Equals(item.Nombre))
                {
                    // If no categories remain, indexing [0] throws; this is reached only when the
                    // list has no items.
                    if (this.itemsCategorias[0] != null)
                        iter.Categoria = this.itemsCategorias[0];
                    else if (this.itemsCategorias[0] != null)
                        iter.Categoria = this.itemsCategorias[1];
                    else
                        return false;
                }
            }
            return true;
        }
        public override Boolean estaImplementado()
        {
            // A level is complete when it has items, categories, name and text, plus a background
            // image if it uses one or else a nonzero colour.
            if (items.Count != 0 && itemsCategorias.Count != 0 && nombre!=null 
                && !nombre.Equals("") && texto!=null && !texto.Equals("") 
                && (!tieneImagenFondo() || (fondo!=null && !fondo.Equals("")))
                && (tieneImagenFondo() || colorFondo != 0))
                return true;
            else
            return false;
        }

        /// <summary>
        /// Editar una categoria de items
        /// </summary>
        /// <param name="itemEditado">Nuevo estado la de categoria a editar</param>
        /// <param name="item_no_editado">Categoria antes de la edición</param>
        internal void editarCategoria(ItemCategoria itemEditado, ItemCategoria item_no_editado)
        {
            foreach (ItemClasificacion iter in this.items)
            {
                // Items are matched by the old category's name and pointed at the new object.
                if (iter.Categoria.Nombre == item_no_editado.Nombre)
                    iter.Categoria = itemEditado;
            }
            this.ItemsCategorias.Remove(item_no_editado);
            // If the new name clashes with another category, the add is refused and the edited
            // category is left out of the list.
            anyadirItemCategoria(itemEditado);
        }
    }
}
