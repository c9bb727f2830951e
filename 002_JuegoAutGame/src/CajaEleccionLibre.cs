/*
 * Shows a textured choice box and turns Kinect hand hovering into a timed selection of the
 * ItemEleccionLibre it carries. Each frame the caller runs comprobarSeleccion, which tests both
 * hand rectangles against the box, enlarges the box while it is hovered and reports 0, 2 or 1.
 * getManoUsada tells which hand is on it, and Draw paints the box at its current size.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Juego_AutGame
{
    public class CajaEleccionLibre
    {
        private Rectangle rectangulo;
        private Texture2D texture;
        private Rectangle rectangulo_seleccionada;
        private Rectangle rectangulo_no_seleccionada;
        private ItemEleccionLibre item;
        private double tiempo_seleccion = 0;

        public ItemEleccionLibre Item
        {
            get { return item; }
        }

        public CajaEleccionLibre(Rectangle rectangulo, Texture2D texture, ItemEleccionLibre item)
        {
            this.rectangulo = rectangulo;
            this.texture = texture;
            this.item = item;

            this.rectangulo_no_seleccionada = rectangulo;
            // One pixel larger on each side. Because rectangulo is swapped to it, it is both the
            // hovered look and the hit area while a hand stays.
            this.rectangulo_seleccionada = new Rectangle(rectangulo.X-1, rectangulo.Y-1, rectangulo.Width + 2, rectangulo.Height+2);
        }


        /// <summary>
        /// Returns 0 with no hand on the box, 2 while a hand stays under 2000 ms and 1 once that is
        /// passed, then clears the timer. At 60 fps each frame adds 16 ms, so the 126th hovered
        /// frame reaches 2016 and returns 1. The timer is not cleared when the hand leaves, so
        /// separate visits add up.
        /// </summary>
        public int comprobarSeleccion(GameTime gameTime)
        {

            if (Principal.kinect.rectangulo_mano_derecha.Intersects(rectangulo) ||
                    rectangulo.Contains(Principal.kinect.rectangulo_mano_derecha)  ||
                    Principal.kinect.rectangulo_mano_izq.Intersects(rectangulo) ||
                    rectangulo.Contains(Principal.kinect.rectangulo_mano_izq))
            {
                rectangulo = rectangulo_seleccionada;
                tiempo_seleccion += gameTime.ElapsedGameTime.Milliseconds;
               
                if (tiempo_seleccion > 2000)
                {
                    tiempo_seleccion = 0;
                    return 1;
                }
                else return 2;
            
            }
            else
            {
                rectangulo = rectangulo_no_seleccionada;
                return 0;
            }
            
        }

        //si es 0, no se usa ninguna mano
        //si es 1 se usa la derecha
        //si es 2 se usa la izquierda
        public int getManoUsada()
        {
            // The right hand is checked first, so it wins when both hands are on the box.
            if (Principal.kinect.rectangulo_mano_derecha.Intersects(rectangulo) ||
                    rectangulo.Contains(Principal.kinect.rectangulo_mano_derecha))
                return 1;
            else if (Principal.kinect.rectangulo_mano_izq.Intersects(rectangulo) ||
                    rectangulo.Contains(Principal.kinect.rectangulo_mano_izq))
                return 2;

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
