/*
 * A classification level holding a list of items and a list of categories, each kept unique by
 * Nombre, where every item points to a category. Adding rejects duplicate names, lookups go by
 * name, and deleting a category moves its items to the first remaining one. estaImplementado
 * requires both lists to be filled, plus a name, a text and a background.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;


namespace Juego_AutGame
{
    public class NivelClasificacion : Nivel
    {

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
        /// Names are compared exactly and case-sensitively; on a clash the list is left unchanged
        /// and false is returned.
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
        /// Removes by reference and leaves categories alone; false means the item was not in the
        /// list.
        /// </summary>
        public bool borrarItem(ItemClasificacion item) {
            return items.Remove(item);                              
        }

        public bool borrarItemCategoria(ItemCategoria item)
        {            
            // The last category cannot be removed while items exist, because they would be left
            // without one: with one category and three items this returns false. With no items,
            // even the last category may go.
            if (itemsCategorias.Count<=1 && items.Count!=0) return false;            
            itemsCategorias.Remove(item);            

            // Items that pointed at the removed category, matched by name, are moved to whichever
            // category is now first.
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
            
            // Example: a level with items, categories, name and text set, ColorFondo 0 and an
            // empty Fondo fails, because a zero colour means an image background is required; with
            // a non-zero colour the empty Fondo is accepted.
            if(items.Count==0 || itemsCategorias.Count==0 || nombre==null || nombre.Equals("") || texto==null || texto.Equals("") 
                || (this.tieneImagenFondo() && (fondo==null || fondo.Equals(""))) || (!this.tieneImagenFondo() && colorFondo==0)) return false;
            return true;
        }

        /// <summary>
        /// Items are moved to the edited category, and the old category is then taken out of the
        /// list directly, since borrarItemCategoria would move them on to the first category.
        /// </summary>
        internal void editarCategoria(ItemCategoria itemEditado, ItemCategoria item_no_editado)
        {
            foreach (ItemClasificacion i in items)
            {
                // == on strings compares values, so items are matched by category name and not by
                // object identity.
                if (i.Categoria.Nombre == item_no_editado.Nombre)
                    i.Categoria = itemEditado;
            }
            itemsCategorias.Remove(item_no_editado);
            anyadirItemCategoria(itemEditado);
        }
    }
}
