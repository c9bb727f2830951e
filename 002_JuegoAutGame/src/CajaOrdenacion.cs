using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Juego_AutGame
{
    /**
     * Clase que define una caja con un item de un nivel de tipo Ordenacion
     **/
    public class CajaOrdenacion
    {
        private Rectangle rectangulo;
        private Texture2D texture;
        private Rectangle rectangulo_seleccionada;
        private Rectangle rectangulo_no_seleccionada;
        private Rectangle rectangulo_ordenado;
        
        private ItemOrdenacion itemOrdenacion;
        private SpriteFont spriteFont;

        public ItemOrdenacion ItemOrdenacion
        {
            get { return itemOrdenacion; }
        }
        private Boolean estaOrdenado = false;
        private double tiempo_seleccion = 0;

        public CajaOrdenacion(Rectangle rectangulo, Texture2D texture, ItemOrdenacion itemOrdenacion, Rectangle rectangulo_ordenado)
        {
            this.rectangulo = rectangulo;
            this.texture = texture;
            this.itemOrdenacion = itemOrdenacion;
            this.rectangulo_no_seleccionada = rectangulo;
            // The selected look is the box grown by one pixel on every side.
            this.rectangulo_seleccionada = new Rectangle(rectangulo.X - 1, rectangulo.Y - 1, rectangulo.Width + 2, rectangulo.Height + 2);
            this.rectangulo_ordenado = rectangulo_ordenado;
            spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");
        }

        /**
         * Metodo que comprueba si la caja esta seleccionada
         **/
        public int comprobarSeleccion(GameTime gameTime, int posicion)
        {
            if (!estaOrdenado && (Principal.kinect.rectangulo_mano_derecha.Intersects(rectangulo) || rectangulo.Contains(Principal.kinect.rectangulo_mano_derecha) ||
                Principal.kinect.rectangulo_mano_izq.Intersects(rectangulo) || rectangulo.Contains(Principal.kinect.rectangulo_mano_izq)))   // si hay colisión con una mano
            {
                rectangulo = rectangulo_seleccionada;                           // aplicamos efecto de que esta seleccionada
                tiempo_seleccion += gameTime.ElapsedGameTime.Milliseconds;      // y actualizamos el tiempo
                if (tiempo_seleccion > 2000)                                    // si ha alcanzado el tiempo de selección
                {
                    // The timer resets after each decision, so a hand that keeps holding on a
                    // wrong box gives -1 again every 2 seconds.
                    tiempo_seleccion = 0;
                    if (itemOrdenacion.Posicion == posicion)                    // y además es correcto
                    {
                        // Once the box is in order it ignores any further touches.
                        estaOrdenado = true;                                    // ponemos que esta ordenda la caja
                        return 1;                                               // devolvemos que es correcta
                    }
                    else
                        return -1;                                              // sino devolvemos que es incorrecta
                }
                else
                    return 2;                                                   // sino devolvemos que todavia no ha alcanzado el tiempo de selección
            }
            else
            {
                rectangulo = rectangulo_no_seleccionada;                        // si no se esta tocando quitamos el efecto de seleccion
                return 0;                                                       // devolvemos que no se ha seleccionado
            }
        }

        /**
         * Metodo que devueve la mano utilizada en la colisión
         **/
        public int getManoUsada()
        {
            // Returns 1 for the right hand, 2 for the left, or 0 for none. The right hand wins
            // when both touch.
            if (Principal.kinect.rectangulo_mano_derecha.Intersects(rectangulo) || rectangulo.Contains(Principal.kinect.rectangulo_mano_derecha))
                return 1;
            else if (Principal.kinect.rectangulo_mano_izq.Intersects(rectangulo) || rectangulo.Contains(Principal.kinect.rectangulo_mano_izq))
                return 2;
            return 0;
        }

        public void Draw(GameTime gameTime)
        {
            Principal.getInstance().spriteBatch.Begin();
            if (!estaOrdenado)
                Principal.getInstance().spriteBatch.Draw(texture, rectangulo, Color.White);
            else
            {
                // A box that is in order is drawn in its target rectangle, with its position
                // number in the middle.
                Principal.getInstance().spriteBatch.Draw(texture, rectangulo_ordenado, Color.White);
                Principal.getInstance().spriteBatch.DrawString(spriteFont, itemOrdenacion.Posicion.ToString(),
                    new Vector2(rectangulo_ordenado.X + rectangulo_ordenado.Width / 2, rectangulo_ordenado.Y + rectangulo_ordenado.Height / 2), Color.Black);
            }
            Principal.getInstance().spriteBatch.End();
        }
    }
}
