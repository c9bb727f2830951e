/*
 * Item that can also hold the ItemCategoria it belongs to; the constructor passes imagen before
 * texto to the base.
 */
using System;

namespace Juego_AutGame
{
	public class ItemClasificacion : Item
    {
		private ItemCategoria categoria;

        public ItemCategoria Categoria
		{
			get { return categoria; }
			set { categoria = value; }
		}

        public ItemClasificacion(String nombre, String texto, String imagen): base(nombre, imagen, texto)
		{
		}
    }
}
