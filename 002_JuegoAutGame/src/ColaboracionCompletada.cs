/*
 * Shows the closing screen of a collaboration activity: a congratulation line, the finished
 * picture and an avatar over a cornflower-blue background. Update sums elapsed game time and sets
 * estaFinalizada after more than six seconds. Draw renders the same layout every frame regardless
 * of that flag.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Juego_AutGame
{
    public class ColaboracionCompletada
    {
        private String enhorabuena;
        private Texture2D imagenFinal;
        private Texture2D fondo;
        private SpriteFont spriteFont;
        private Rectangle rectangulo_avatar;
        private Texture2D textura_avatar;
        private Rectangle rectangulo_imagen;
        private double tiempo_transicion = 0;
        public bool estaFinalizada = false;

        public ColaboracionCompletada(Texture2D imagen_final)
        {
            this.imagenFinal = imagen_final;
            enhorabuena = "Enhorabuena! Mira lo que hemos logrado juntos!";
            spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");
            fondo = Principal.getInstance().Content.Load<Texture2D>("singlePixel");
            textura_avatar = Principal.getInstance().Content.Load<Texture2D>("avatar");
            // Avatar X is ANCHO_PANTALLA - ANCHO_PANTALLA/3, two thirds across, and its height
            // ALTO_PANTALLA/5*4 is four fifths. On a 1200x900 screen this gives X 800, width 240
            // and height 720, starting 45 pixels plus the text height from the top.
            rectangulo_avatar = new Rectangle(Principal.ANCHO_PANTALLA-1 * Principal.ANCHO_PANTALLA / 3, Principal.ALTO_PANTALLA / 20 + (int)spriteFont.MeasureString(enhorabuena).Y, Principal.ANCHO_PANTALLA / 5, Principal.ALTO_PANTALLA / 5*4);
            // The picture is a square whose side is a third of the screen width, placed below the
            // congratulation text.
            rectangulo_imagen = new Rectangle(Principal.ANCHO_PANTALLA / 10 , Principal.ALTO_PANTALLA / 10 + (int)spriteFont.MeasureString(enhorabuena).Y, Principal.ANCHO_PANTALLA / 3, Principal.ANCHO_PANTALLA / 3);

        }

        public void Update(GameTime gameTime) {
            tiempo_transicion += gameTime.ElapsedGameTime.Milliseconds;
            if (tiempo_transicion > 6000) estaFinalizada = true;
        }

        public void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = Principal.getInstance().spriteBatch;
            spriteBatch.Begin();
            spriteBatch.Draw(fondo, new Rectangle(0,0,Principal.ANCHO_PANTALLA,Principal.ALTO_PANTALLA), Color.CornflowerBlue);
            spriteBatch.DrawString(spriteFont, enhorabuena, new Vector2(Principal.ANCHO_PANTALLA / 20, Principal.ALTO_PANTALLA / 20), Color.White);
            spriteBatch.Draw(imagenFinal, rectangulo_imagen, Color.White);
            Principal.getInstance().spriteBatch.Draw(textura_avatar, rectangulo_avatar, Color.White);
            spriteBatch.End();
        }
    }
}
