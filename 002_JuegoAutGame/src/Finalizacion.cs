/*
 * Shows a congratulations screen after a group of HS levels is completed, then moves on to a given
 * screen by itself. The constructor builds the message, centres it and plays the level-passed
 * sound. Update adds frame time and, once more than six seconds have passed, stops the Kinect and
 * switches to the stored next screen. Draw fills the screen with cornflower blue and writes the
 * message on top.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Juego_AutGame
{
    /**
     * Clase que define la vista de cuando se completa un grupo de niveles de tipo HS
     **/
    public class Finalizacion
    {
        private string nivel;
        private Vector2 posicion_nombre_nivel;
        private Texture2D fondo;
        private SpriteFont spriteFont;
        private Pantalla pantalla_siguiente;
        private double tiempo_transicion = 0;

        public Finalizacion(String nivel, Pantalla pantalla_siguiente, String tipo_nivel_finalizado)
        {
            this.nivel = "Enhorabuena, has completado " + tipo_nivel_finalizado + " " + nivel;
            spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");
            // Horizontally centred at one third of the screen height: x is half the screen width
            // minus half the measured text width. For example, an 800 px wide screen and 300 px of
            // text give x = 250.
            posicion_nombre_nivel = new Vector2((Principal.ANCHO_PANTALLA / 2) - (spriteFont.MeasureString(this.nivel).X / 2), (Principal.ALTO_PANTALLA / 3));
            fondo = Principal.getInstance().Content.Load<Texture2D>("singlePixel");
            this.pantalla_siguiente = pantalla_siguiente;
            // Because the sound is started in the constructor, creating the object is enough to
            // play it.
            Principal.getInstance().sonidoNivelSuperadoPlay();
        }

        /**
         * Metodo que gestiona cuando transcurren los segundos pasados al siguiente nivel si no se toca a nada
         **/
        public void Update(GameTime gameTime)
        {
            // Milliseconds is only the millisecond part of the frame time, which is the whole
            // delta for frames shorter than one second.
            tiempo_transicion += gameTime.ElapsedGameTime.Milliseconds;
            if (tiempo_transicion > 6000)
            {
                Principal.kinect.pararKinect();
                Principal.getInstance().cambiarPantalla(pantalla_siguiente); 
            }
        }

        public void Draw(GameTime gameTime)
        {
            SpriteBatch g= Principal.getInstance().spriteBatch;
            g.Begin();
            // The single-pixel texture is stretched over the whole screen and tinted to give a
            // solid background.
            g.Draw(fondo, new Rectangle(0, 0, Principal.ANCHO_PANTALLA, Principal.ALTO_PANTALLA), Color.CornflowerBlue);
            g.DrawString(spriteFont, nivel, posicion_nombre_nivel, Color.White);
            g.End();
        }
    }
}
