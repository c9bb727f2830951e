/*
 * Shows one answer box of a single-choice activity and turns hand tracking into a selection. Each
 * frame the owner calls comprobarSeleccion with the correct item. The box tests both tracked hand
 * rectangles against itself, grows while touched, and after more than two seconds of summed
 * contact reports whether its own item was the right one. Draw paints the texture in whichever
 * rectangle the last check left active.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Juego_AutGame
{
    public class CajaEleccionUnica
    {
        private Rectangle rectangulo;
        private Texture2D texture;
        /// <summary>
        /// One pixel larger on every side than the resting rectangle, so (100,50,80,80) becomes
        /// (99,49,82,82); swapping between the two gives hover feedback.
        /// </summary>
        private Rectangle rectangulo_seleccionada;
        private Rectangle rectangulo_no_seleccionada;
        private ItemEleccion item;

        public ItemEleccion Item
        {
            get { return item; }
        }
        /// <summary>
        /// Milliseconds of contact summed across frames. Only a completed selection resets it, so
        /// the total carries over when the hand leaves and returns.
        /// </summary>
        private double tiempo_seleccion = 0;

        public CajaEleccionUnica(Rectangle rectangulo, Texture2D texture, ItemEleccion item)
        {
            this.rectangulo = rectangulo;
            this.texture = texture;
            this.item = item;

            rectangulo_no_seleccionada = rectangulo;
            rectangulo_seleccionada = new Rectangle(rectangulo.X - 1, rectangulo.Y - 1, rectangulo.Width + 2, rectangulo.Height + 2);
        }


        /// <summary>
        /// Función que comprueba si el item está seleccionado, actualiza sus rectángulos y devuelve un entero. Si finalmente el que se ha
        /// seleccionado es el correcto, devuelve un 1, si no, devuelve un -1.
        /// </summary>
        public int comprobarSeleccion(GameTime gameTime, ItemEleccion itemCorrecto)
        {
            // Returns 0 while no hand touches the box and 2 while contact has lasted 2000 ms or
            // less. Once the enlarged rectangle is active, the next frame's test runs against it.
            if (Principal.kinect.rectangulo_mano_derecha.Intersects(rectangulo) || rectangulo.Contains(Principal.kinect.rectangulo_mano_derecha) ||
                Principal.kinect.rectangulo_mano_izq.Intersects(rectangulo) || rectangulo.Contains(Principal.kinect.rectangulo_mano_izq))
            {
                rectangulo = rectangulo_seleccionada;
                tiempo_seleccion += gameTime.ElapsedGameTime.Milliseconds;
                if (tiempo_seleccion > 2000)
                {
                    tiempo_seleccion = 0;
                    if (item.Equals(itemCorrecto)) return 1; else return -1;
                }
                else return 2;
            }
            else
            {
                rectangulo = rectangulo_no_seleccionada;

                return 0;
            }
        }

        public int getManoUsada()
        {
            // The right hand is checked first, so 1 wins when both hands touch; 2 means only the
            // left hand, and 0 means neither.
            if (Principal.kinect.rectangulo_mano_derecha.Intersects(rectangulo) || rectangulo.Contains(Principal.kinect.rectangulo_mano_derecha)) return 1;
            else if (Principal.kinect.rectangulo_mano_izq.Intersects(rectangulo) || rectangulo.Contains(Principal.kinect.rectangulo_mano_izq)) return 2;
            return 0;
        }

        public void Draw(GameTime gameTime)
        {
            Principal.getInstance().spriteBatch.Begin();
            Principal.getInstance().spriteBatch.Draw(texture, rectangulo, Color.White);
            Principal.getInstance().spriteBatch.End();
        }







    }
}
