/*
 * Classification level: holds categories and items to sort into them, each item linked to one
 * category, and keeps names unique within each list. The add methods reject duplicate names,
 * lookups return the first exact name match or null, and removing a category moves its items to
 * the first category left. escribirXML writes the categories and then the items under this level's
 * folder, naming each item's category, and terminarXML then writes the level that follows.
 */
using System;
using System.Collections.Generic;
using System.Linq;



namespace Gestor_de_Contenidos
{
    public class NivelClasificacion : Nivel
    {

        /// <summary>
        /// Items to classify; each one's Categoria is written to the XML by name only, so it has to
        /// match a category in itemsCategorias.
        /// </summary>
        List<ItemClasificacion> items;
        List<ItemCategoria> itemsCategorias;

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



        public NivelClasificacion(){
            items = new List<ItemClasificacion>();
            itemsCategorias = new List<ItemCategoria>();
        }

        /// <summary>
        /// Writes the categories, then each item with the name of its category.
        /// </summary>
        public override void escribirXML(bool esEdicion)
        {
            System.Xml.XmlTextWriter escritor = empezarXML("clasificacion", esEdicion);
            escritor.WriteStartElement("clasificadores");
            foreach (ItemCategoria c in itemsCategorias)
            {
                escritor.WriteStartElement("clasificador");
                escritor.WriteAttributeString("nombre", c.Nombre);
                // copiarImagen copies the file into this level's folder and returns the path to
                // record, which points at the final story folder when editing.
                escritor.WriteAttributeString("imagen", copiarImagen(c.Imagen, esEdicion));
                escritor.WriteAttributeString("texto", c.Texto);
                escritor.WriteEndElement();
            }
            escritor.WriteEndElement();
            escritor.WriteStartElement("items");
            foreach (ItemClasificacion i in items)
            {
                escritor.WriteStartElement("item");
                escritor.WriteAttributeString("nombre", i.Nombre);
                escritor.WriteAttributeString("imagen", copiarImagen(i.Imagen, esEdicion));
                escritor.WriteAttributeString("texto", i.Texto);
                // The category is recorded by name, which is why category names are kept unique.
                escritor.WriteAttributeString("categoria", i.Categoria.Nombre);
                escritor.WriteEndElement();
            }
            escritor.WriteEndElement();
            terminarXML(escritor, esEdicion);
        }

        /// <summary>
        /// Names are compared with case-sensitive ordinal Equals; on a duplicate it returns false
        /// and leaves the list unchanged.
        /// </summary>
        public bool anyadirItem(ItemClasificacion item) {

            foreach (ItemClasificacion i in items)
            {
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
                if (i.Nombre.Equals(item.Nombre))
                    return false;
            }            
            itemsCategorias.Add(item);            
            return true;
        }

        public ItemClasificacion buscarItem(string nombre) {
            foreach (ItemClasificacion i in items)
            {
                if (i.Nombre.Equals(nombre))
                    return i;
            }
            return null;
        }

        public ItemCategoria buscarItemCategoria(string nombre)
        {
            foreach (ItemCategoria i in itemsCategorias)
            {
                if (i.Nombre.Equals(nombre))
                    return i;
            }
            return null;
        }

        /// <summary>
        /// Returns false when the item is not found in the list.
        /// </summary>
        public bool borrarItem(ItemClasificacion item) {
            return items.Remove(item);                              
        }

        /// <summary>
        /// Items still naming the removed category are reassigned to the first category left; for
        /// example, removing B from A, B, C moves B's items to A.
        /// </summary>
        public bool borrarItemCategoria(ItemCategoria item)
        {            
            // Refuses while items exist and at most one category remains, so that the items are
            // not left without a category.
            if (itemsCategorias.Count<=1 && items.Count!=0) return false;            
            itemsCategorias.Remove(item);            

            foreach (ItemClasificacion i in Items)
            {
                if (i.Categoria.Nombre.Equals(item.Nombre))
                {
                    if (itemsCategorias[0] != null) i.Categoria = itemsCategorias[0];
                    else if (itemsCategorias[0] != null) i.Categoria = itemsCategorias[1];
                    else return false;
                    
                }
            }
            return true;            
        }

        public override bool estaImplementado() {
            
            // Complete only with at least one item and one category, a non-empty name and text,
            // and, in image mode (colour 0), a non-empty background path.
            if(items.Count==0 || itemsCategorias.Count==0 || nombre==null || nombre.Equals("") || texto==null || texto.Equals("") 
                || (this.tieneImagenFondo() && (fondo==null || fondo.Equals(""))) || (!this.tieneImagenFondo() && colorFondo==0)) return false;
            return true;
        }

        /// <summary>
        /// When the edited name differs, items are repointed before the old category is removed, so
        /// they keep the edited category instead of being moved to the first remaining one.
        /// </summary>
        internal void editarCategoria(ItemCategoria itemEditado, ItemCategoria item_no_editado)
        {
            foreach (ItemClasificacion i in items)
            {
                if (i.Categoria.Nombre == item_no_editado.Nombre)
                    i.Categoria = itemEditado;
            }
            borrarItemCategoria(item_no_editado);
            anyadirItemCategoria(itemEditado);
        }
    }
}
