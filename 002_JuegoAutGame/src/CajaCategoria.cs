using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace Juego_AutGame
{
    /// <summary>
    /// Target box in the category game: it highlights under the hand and decides once the hand has
    /// rested on it long enough.
    /// </summary>
    public class CajaCategoria
    {

        // CARACTERISTICAS DE LA CAJA
        Rectangle rectangulo;
        Texture2D texture;

        // RECTANGULOS
        Rectangle rectangulo_seleccionada;
        Rectangle rectangulo_no_seleccionada;

        // ITEM CATEGORIA
        private ItemCategoria itemCategoria;
        public ItemCategoria ItemCategoria
        {
            get { return itemCategoria; }
        }

        // TIEMPO ACUMULADO PARA QUE SE DE LA SELECCIÓN
        private double tiempo_seleccion = 0;

        // CONSTRUCTOR
        public CajaCategoria(Rectangle rectangulo, Texture2D texture, ItemCategoria itemCategoria)
        {

            this.rectangulo = rectangulo;
            this.texture = texture;
            this.itemCategoria = itemCategoria;

            // asgnar los rectangulos
            rectangulo_no_seleccionada = rectangulo;
            // Highlighted rectangle is one pixel larger on each side, a 100x100 box becomes
            // 102x102 at (X-1, Y-1).
            rectangulo_seleccionada = new Rectangle(rectangulo.X - 1, rectangulo.Y - 1, rectangulo.Width + 2, rectangulo.Height + 2);

        }


        // GESTION -1 OBJETO MAL SELECCIONADO, 0 OBJETO ESPERA SELECCION, 1 OBJETO SELECCIONADO, 2 OBJETO RESALTADO
        public int comprobarSeleccion(GameTime gameTime, ItemClasificacion item)
        {
            // Hay colision con la mano
            if (Principal.getInstance().getRectanguloManoDefecto().Intersects(rectangulo) || rectangulo.Contains(Principal.getInstance().getRectanguloManoDefecto()))
            {
                // Swapping in the enlarged rectangle also enlarges the area tested for collision
                // on later frames.
                rectangulo = rectangulo_seleccionada;
                // Hover time only builds up while touching; it is not reset when the hand leaves,
                // so separate touches add up toward the limit.
                tiempo_seleccion += gameTime.ElapsedGameTime.Milliseconds;
                // Comprobar si el tiempo ha superado el tiempo limite de selección
                if (tiempo_seleccion > 2000)
                {
                    // Reset after a decision so the next choice needs a fresh 2000 ms.
                    tiempo_seleccion = 0;
                    // Es el elemento correcto
                    if (item.Categoria.Equals(itemCategoria))
                        return 1;
                    else
                        return -1;
                }
                else
                {
                    return 2;
                }
            }
            // No hay colision con la mano
            else
            {
                // Restores the normal size; the collected time is kept.
                rectangulo = rectangulo_no_seleccionada;
                return 0;
            }

        }

        // DIBUJAR LA CAJA
        public void Draw(GameTime gameTime)
        {
            Principal.getInstance().spriteBatch.Begin();
            Principal.getInstance().spriteBatch.Draw(texture, rectangulo, Color.White);
            Principal.getInstance().spriteBatch.End();
        }

    }
}
