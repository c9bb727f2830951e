/*
 * Shows one item as a box that a Kinect hand selects by resting on it. Each frame,
 * comprobarSeleccion reads the hand rectangles from the shared Principal.kinect and enlarges the
 * box while a hand overlaps it. After more than 1500 ms of contact it marks the box selected and
 * records which hand did it. After that, UpdatePosicionSeleccionado can move the enlarged
 * rectangle onto that hand, and Draw paints the texture there. A box flagged haSidoOrdenado
 * neither reacts nor draws.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Juego_AutGame
{
    public class CajaColaboracion
    {
        Rectangle rectangulo;
        Texture2D texture;
        public Rectangle rectangulo_seleccionada;
        public Rectangle rectangulo_no_seleccionada;        
        private ItemColaboracion itemColaboracion;
        public ItemColaboracion ItemColaboracion
        {
            get { return itemColaboracion; }
        }
        public bool estaSeleccionado = false;
        public bool haSidoOrdenado = false;
        public bool haUsadoDerecha = true;
        double tiempo_seleccion = 0;
        SpriteFont spriteFont;

        public CajaColaboracion(Rectangle rectangulo, Texture2D texture, ItemColaboracion itemColaboracion, Rectangle rectangulo_ordenado)
        {
            this.rectangulo = rectangulo;
            this.texture = texture;
            this.itemColaboracion = itemColaboracion;
            rectangulo_no_seleccionada = rectangulo;
            // Grows the rest rectangle by one pixel on every side, so a box at (100, 50) sized
            // 80×80 becomes (99, 49) sized 82×82.
            rectangulo_seleccionada = new Rectangle(rectangulo.X - 1, rectangulo.Y - 1, rectangulo.Width + 2, rectangulo.Height + 2);
            spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");
            
        }

        /// <summary>
        /// Returns 0 when no hand touches the box, or when it is already selected or ordered.
        /// Returns 2 while a hand touches but the time is not yet reached. Returns 1 on the frame
        /// the summed time passes 1500 ms; at 16 ms per frame that is the 94th touching frame,
        /// since 94 × 16 = 1504.
        /// </summary>
        public int comprobarSeleccion(GameTime gameTime, int posicion)
        {
            if (!haSidoOrdenado)
            {
                if (!estaSeleccionado && (Principal.kinect.rectangulo_mano_derecha.Intersects(rectangulo) || rectangulo.Contains(Principal.kinect.rectangulo_mano_derecha)
                    || Principal.kinect.rectangulo_mano_izq.Intersects(rectangulo) || rectangulo.Contains(Principal.kinect.rectangulo_mano_izq)))
                {
                    rectangulo = rectangulo_seleccionada;
                    tiempo_seleccion += gameTime.ElapsedGameTime.Milliseconds;
                    if (tiempo_seleccion > 1500)
                    {
                        tiempo_seleccion = 0;
                        // Runs while rectangulo is still the enlarged rectangle, so it repeats the
                        // overlap test above. If both hands touch, the right hand is recorded.
                        comprobarManoDerechaOIzquierda();
                        estaSeleccionado = true;
                        return 1; //Boton seleccionado
                    }
                    else
                        return 2;//No_Boton seleccionado, tocando un boton
                }
                else
                {
                    rectangulo = rectangulo_no_seleccionada;
                    return 0; //No_Seleccion
                }
            }
            return 0;
        }

        private void comprobarManoDerechaOIzquierda()
        {
            if (Principal.kinect.rectangulo_mano_derecha.Intersects(rectangulo) || rectangulo.Contains(Principal.kinect.rectangulo_mano_derecha))
                haUsadoDerecha = true;
            else
                haUsadoDerecha = false;
        }

        public void UpdatePosicionSeleccionado()
        {
            // Puts the top-left corner on the hand that made the selection and keeps the current
            // box size.
            if (haUsadoDerecha)
                rectangulo_seleccionada = new Rectangle(Principal.kinect.rectangulo_mano_derecha.X, Principal.kinect.rectangulo_mano_derecha.Y, rectangulo.Width, rectangulo.Height);
            else
                rectangulo_seleccionada = new Rectangle(Principal.kinect.rectangulo_mano_izq.X, Principal.kinect.rectangulo_mano_izq.Y, rectangulo.Width, rectangulo.Height);

        }

        public void Draw(GameTime gameTime)
        {
            if (!haSidoOrdenado)
            {
                // Each box opens and closes its own sprite batch, so the caller must not have the
                // shared spriteBatch open when calling Draw.
                Principal.getInstance().spriteBatch.Begin();
                if (!estaSeleccionado)
                    Principal.getInstance().spriteBatch.Draw(texture, rectangulo, Color.White);
                else
                {
                    Principal.getInstance().spriteBatch.Draw(texture, rectangulo_seleccionada, Color.White);
                }
                    

                Principal.getInstance().spriteBatch.End();
            }

        }
    }
}
