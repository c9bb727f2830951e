/*
 * Draws a block of text over a solid background rectangle, and can wrap it to a width and hide it
 * after a delay. The constructors measure the text to size the background. Those given
 * maxima_longitud rewrap the text into lines no wider than that through calcularRectangulo, which
 * setTexto reruns. When a timer is given, Update must be called each frame so the box deactivates
 * once the time passes; after that, Draw paints nothing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Juego_AutGame
{
    public class CajaTexto
    {
        private SpriteFont spriteFont;
        public string texto;
        public Vector2 posicion;
        private Rectangle rectangulo;
        private Texture2D textureCaja;
        private SpriteBatch spriteBatch;

        private Color color_fondo;
        public Color Color_fondo
        {
            set { color_fondo = value; }
        }
        private Color color_fuente;
        public Color Color_fuente
        {
            set { color_fuente = value; }
        }

        private int maxima_longitud = 0;
        private int lineas = 1;

        /// <summary>
        /// -1 means no countdown; any other value is the remaining lifetime in milliseconds,
        /// counted against buffer_tiempo.
        /// </summary>
        private int timer = -1;
        private double buffer_tiempo=0;
        /// <summary>
        /// Draw paints only while this is true; Update clears it when the timer expires.
        /// </summary>
        public bool estaActivo = true;

        /// <summary>
        /// Crea una caja de texto en la posicion dada
        /// </summary>
        public CajaTexto(SpriteFont spriteFont, string texto, Vector2 posicion)
        {
            this.spriteFont = spriteFont;
            this.texto = texto;
            this.posicion = posicion;
            rectangulo = new Rectangle((int)posicion.X, (int)posicion.Y, (int)spriteFont.MeasureString(texto).X, (int)spriteFont.MeasureString(texto).Y);
            // A one-pixel texture is stretched over rectangulo and tinted with color_fondo to form
            // the background.
            textureCaja = Principal.getInstance().Content.Load<Texture2D>("singlePixel");
            spriteBatch = Principal.getInstance().spriteBatch;
            color_fuente = Color.Black;
            color_fondo = Color.White;
        }
        /// <summary>
        /// Crea una caja de texto en la posicion dada
        /// </summary>
        public CajaTexto(SpriteFont spriteFont, string texto, Vector2 posicion, int maxima_longitud)
        {
            this.spriteFont = spriteFont;
            this.texto = texto;
            this.posicion = posicion;
            rectangulo = new Rectangle((int)posicion.X, (int)posicion.Y, (int)spriteFont.MeasureString(texto).X, (int)spriteFont.MeasureString(texto).Y);
            textureCaja = Principal.getInstance().Content.Load<Texture2D>("singlePixel");
            spriteBatch = Principal.getInstance().spriteBatch;
            this.maxima_longitud = maxima_longitud;
            color_fuente = Color.Black;
            color_fondo = Color.White;
            calcularRectangulo();
        }
        /// <summary>
        /// Crea una caja de texto en la posicion dada
        /// </summary>
        public CajaTexto(SpriteFont spriteFont, string texto, Vector2 posicion, int maxima_longitud, int timer_milisegundos)
        {
            this.spriteFont = spriteFont;
            this.texto = texto;
            this.posicion = posicion;
            rectangulo = new Rectangle((int)posicion.X, (int)posicion.Y, (int)spriteFont.MeasureString(texto).X, (int)spriteFont.MeasureString(texto).Y);
            textureCaja = Principal.getInstance().Content.Load<Texture2D>("singlePixel");
            spriteBatch = Principal.getInstance().spriteBatch;
            this.maxima_longitud = maxima_longitud;
            color_fuente = Color.Black;
            color_fondo = Color.White;
            calcularRectangulo();
            timer = timer_milisegundos;
        }

        public void Update(GameTime gametime)
        {
            if (timer != -1)
            {
                buffer_tiempo += gametime.ElapsedGameTime.Milliseconds;
                // Once the sum passes the limit, timer goes back to -1 and the countdown stops for
                // good. With timer 3000 and 16 ms frames, the box deactivates on the 188th frame
                // (3008 ms).
                if (buffer_tiempo > timer) { estaActivo = false; timer = -1; }
            }
        }
        /// <summary>
        /// Stops the countdown without touching estaActivo, so a box that is still showing stays
        /// visible.
        /// </summary>
        public void setTimerOff()
        {
            timer = -1;
        }

        /// <summary>
        /// Greedy word wrap: each word is measured joined to the current line, and it starts a new
        /// line after a newline when that width would exceed maxima_longitud. The final Trim drops
        /// the separator placed before the first word. The background keeps the fixed width
        /// maxima_longitud and takes the height of the wrapped text, which grows with each added
        /// line.
        /// </summary>
        private void calcularRectangulo()
        {
            string[] palabras = texto.Split(' ');
            string buffer = "";
            string buffer_linea_actual = "";
            lineas = 1;
            foreach (string palabra in palabras)
            {
                if (spriteFont.MeasureString(buffer_linea_actual + palabra).X > maxima_longitud)
                {
                    buffer += "\n" + palabra;
                    buffer_linea_actual = palabra;
                    lineas++;
                }
                else
                {
                    buffer += " " + palabra;
                    buffer_linea_actual += " " + palabra;
                }
            }
            texto = buffer.Trim();
            rectangulo = new Rectangle((int)posicion.X, (int)posicion.Y, maxima_longitud, (int)spriteFont.MeasureString(texto).Y);
        }
        public void Draw(GameTime gameTime)
        {
            if (estaActivo)
            {
                spriteBatch.Begin();
                // The background is drawn first so the text drawn next appears on top of it.
                spriteBatch.Draw(textureCaja, rectangulo, color_fondo);
                spriteBatch.DrawString(spriteFont, texto, posicion, color_fuente);
                spriteBatch.End();
            }
        }

        public void setTexto(string texto)
        {
            this.texto = texto;
            calcularRectangulo();
        }
        /// <summary>
        /// Rebuilds the background from the measured size of the current text, so its width becomes
        /// that of the widest line rather than maxima_longitud.
        /// </summary>
        public void setPosicion(Vector2 posicionNueva)
        {
            posicion = posicionNueva;
            rectangulo = new Rectangle((int)posicion.X, (int)posicion.Y, (int)spriteFont.MeasureString(texto).X, (int)spriteFont.MeasureString(texto).Y);
        }


    }
}
