/*
 * Category item whose constructor reorders its arguments into the base nombre, imagen, texto
 * order.
 */
using System;
using Microsoft.Xna.Framework.Graphics;

namespace Juego_AutGame
{
    public class ItemCategoria:Item
    {
        public ItemCategoria(String nombre, String texto, String imagen)
            : base(nombre, imagen, texto) { }
    }
}
