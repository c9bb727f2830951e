/*
 * Shows a timed transition screen with three stacked text boxes, for the next level's name, its
 * description and its type, over a cornflower-blue background. Update adds frame time and, after
 * more than six seconds, sets estaFinalizada. It never switches screens itself, so the owner has
 * to poll that flag.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Juego_AutGame
{
    /**
     * Clase que define una pantalla de transicion
     **/
    public class Transicion
    {
        private string siguiente_nivel;
        private string descripcion;
        private string tipo;

        CajaTexto caja_nombre;
        CajaTexto caja_descripcion;
        CajaTexto caja_tipo;
        Texture2D fondo;
        SpriteFont spriteFont;

        private double tiempo_transicion = 0;
        /// <summary>
        /// Only ever set to true here, never back to false.
        /// </summary>
        public Boolean estaFinalizada = false;

        public Transicion(string siguiente_nivel, string descripcion, String tipo)
        {
            this.descripcion = "Descripcion: " + descripcion;
            this.siguiente_nivel = "Nombre Siguiente Nivel: " + siguiente_nivel;
            this.tipo = "Tipo: " + tipo;

            spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");
            caja_nombre = new CajaTexto(spriteFont, this.siguiente_nivel, new Vector2(Principal.ANCHO_PANTALLA / 20, Principal.ALTO_PANTALLA / 10));
            caja_nombre.Color_fondo = Color.CornflowerBlue;
            caja_nombre.Color_fuente = Color.White;
            // Placed below the name box: the name's y, plus its text height, plus 1/50 of the
            // screen height, and it wraps at nine tenths of the width. For example, at 600 px high
            // with a 20 px line, the name sits at 60 and the description at 92.
            caja_descripcion = new CajaTexto(spriteFont, this.descripcion, new Vector2(Principal.ANCHO_PANTALLA / 20, caja_nombre.posicion.Y + spriteFont.MeasureString(caja_nombre.texto).Y + Principal.ALTO_PANTALLA / 50),Principal.ANCHO_PANTALLA-(Principal.ANCHO_PANTALLA/10));
            caja_descripcion.Color_fondo = Color.CornflowerBlue;
            caja_descripcion.Color_fuente = Color.White;
            // Uses the measured height of the description text, so a longer description pushes the
            // type box further down.
            caja_tipo = new CajaTexto(spriteFont, this.tipo, new Vector2(Principal.ANCHO_PANTALLA / 20, spriteFont.MeasureString(caja_descripcion.texto).Y+caja_descripcion.posicion.Y+ Principal.ALTO_PANTALLA / 50));
            caja_tipo.Color_fondo = Color.CornflowerBlue;
            caja_tipo.Color_fuente = Color.White;
            fondo = Principal.getInstance().Content.Load<Texture2D>("singlePixel");
        }

        public void Update(GameTime gameTime)
        {
            tiempo_transicion += gameTime.ElapsedGameTime.Milliseconds;
            // The threshold is six seconds of summed frame time.
            if (tiempo_transicion > 6000)
                estaFinalizada = true;
        }

        public void Draw(GameTime gameTime)
        {
            // The whole screen is cleared first; each text box then draws itself on top.
            Principal.getInstance().GraphicsDevice.Clear(Color.CornflowerBlue);
            SpriteBatch g = Principal.getInstance().spriteBatch;
            caja_nombre.Draw(gameTime);
            caja_descripcion.Draw(gameTime);
            caja_tipo.Draw(gameTime);
        }
    }
}
