/*
 * A clickable image button that reads the mouse state shared through Principal's static fields.
 * Update swaps the drawn rectangle for a copy grown by one pixel on every side while the pointer
 * is inside it. esClickado turns a held left button into at most one click per 200 ms of
 * accumulated time, and Draw paints through the game's shared SpriteBatch.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;



namespace Juego_AutGame{
    public class Boton{

        private string titulo;
        private Rectangle rectangulo;
        private Texture2D texture;
        private Rectangle rectangulo_no_seleccionado;
        private Rectangle rectangulo_seleccionado;

        public string Titulo
        {
            set { titulo = value; }
            get { return titulo; }
        }

        public Rectangle Rectangulo
        {
            set { rectangulo = value; }
            get { return rectangulo; }
        }

        public Texture2D Texture
        {
            set { texture = value; }
            get { return texture; }
        }

        /// <summary>
        /// Milliseconds since the last reported click; it grows only while esClickado is called.
        /// </summary>
        double bufferClick = 0;

        public Boton(string titulo,Rectangle rectangulo, Texture2D texture) { 
            this.titulo = titulo;
            this.texture = texture;
            this.rectangulo = rectangulo;
            this.rectangulo_no_seleccionado = rectangulo;
            // Example: a rectangle at (10, 20) sized 30x30 becomes (9, 19) sized 32x32, a
            // one-pixel border all round.
            this.rectangulo_seleccionado = new Rectangle(rectangulo.X-1, rectangulo.Y-1, rectangulo.Width + 2, rectangulo.Height + 2);
        }

        public void Initialize() { }
        
        public void LoadContent() { }

        public void Update(GameTime gametime) {
            if (estaSeleccionado())
            {
                rectangulo = rectangulo_seleccionado;
            }
            else
                rectangulo = rectangulo_no_seleccionado;
        }

        public bool estaSeleccionado() {
            // Tests the one-pixel mouse rectangle against the current rectangle, which may be the
            // enlarged one, so this is a point-in-rectangle check.
            return rectangulo.Contains(Principal.rectangleMouse);
        }

        public bool esClickado(GameTime gameTime)
        {
            // Uses the Milliseconds component rather than TotalMilliseconds, so each frame adds
            // whole milliseconds only.
            bufferClick += (double)gameTime.ElapsedGameTime.Milliseconds;
            // Holding the button down gives a click each time more than 200 ms have built up, so a
            // held press repeats instead of firing every frame; resetting to zero starts the next
            // wait.
            if (bufferClick > 200 && estaSeleccionado() && Principal.mouseState.LeftButton == ButtonState.Pressed)
            {
                bufferClick = 0;
                return true;
            }
            else return false;
        }

        public void Draw(GameTime gametime) {
            SpriteBatch spriteBatch = Principal.getInstance().spriteBatch;

            spriteBatch.Begin();            
            spriteBatch.Draw(texture, rectangulo, Color.White);
            spriteBatch.End();
        
        }

    }
}
