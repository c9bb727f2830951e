/*
 * Builds a text menu entry in the "fuente" font that is placed on screen, hit-tested against the
 * mouse and drawn, and that switches the game to its next screen when clicked. Its hit rectangle
 * is sized from the measured title and kept in step by the Titulo and Posicion setters. An entry
 * can be stacked by passing the entry above it, which moves the new one down by one line height
 * plus a gap. Owners call Update each frame, which sets the hover flag and checks the click, and
 * then call Draw, which colours the title by that flag.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;





namespace Juego_AutGame
{
    public class EntradaMenu
    {
        private string titulo;
        private Vector2 posicion;
        private Pantalla pantallaSiguiente;
        private bool estaSeleccionado;
        private SpriteFont spriteFont;
        private Rectangle rectanguloEntrada;

        /// <summary>
        /// Static, so one click delay is shared by every entry. It grows only while some entry is
        /// hovered and is reset after each accepted click.
        /// </summary>
        private static double bufferClick = 0.0;


        public string Titulo
        {
            get { return titulo; }
            set { titulo = value;
            // The rectangle is rebuilt from the current position and the new title's measured
            // size, so a longer title also widens the hit area.
            rectanguloEntrada = new Rectangle((int)posicion.X, (int)posicion.Y, (int)spriteFont.MeasureString(titulo).X, (int)spriteFont.MeasureString(titulo).Y) ;
            }
        }
        public Vector2 Posicion
        {
            get { return posicion; }
            // Only the corner moves. Width and height stay those of the current title.
            set { posicion = value; rectanguloEntrada.X = (int)value.X; rectanguloEntrada.Y = (int)value.Y; }
        }
        public Pantalla PantallaSiguiente
        {
            get { return pantallaSiguiente; }
            set { pantallaSiguiente = value; }
        }
        public bool EstaSeleccionado
        {
            get
            {
                return estaSeleccionado;
            }
            set { estaSeleccionado = value; }
        }

        //Constructor Con Parámetros
        public EntradaMenu(string titulo, Vector2 posicion, Pantalla pantallaSiguiente)
        {
            this.spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");
            this.pantallaSiguiente = pantallaSiguiente;
            this.posicion = posicion;
            this.titulo = titulo;
            this.estaSeleccionado = false;
            this.rectanguloEntrada = new Rectangle((int)posicion.X, (int)posicion.Y, (int)spriteFont.MeasureString(titulo).X, (int)spriteFont.MeasureString(titulo).Y);
        }

        /// <summary>
        /// Leaves pantallaSiguiente null, to be set later through PantallaSiguiente, as
        /// PantallaMenuHS does for its volver entry.
        /// </summary>
        public EntradaMenu(string titulo, Vector2 posicion)
        {
            this.spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");
            this.posicion = posicion;
            this.titulo = titulo;
            this.estaSeleccionado = false;
            this.rectanguloEntrada = new Rectangle((int)posicion.X, (int)posicion.Y, (int)spriteFont.MeasureString(titulo).X, (int)spriteFont.MeasureString(titulo).Y);
        }

        public EntradaMenu(string titulo, EntradaMenu entradaArriba)
        {
            this.spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");
            this.titulo = titulo;
            this.posicion = calcularPosicionRelativa(entradaArriba);
            this.estaSeleccionado = false;
            this.rectanguloEntrada = new Rectangle((int)posicion.X, (int)posicion.Y, (int)spriteFont.MeasureString(titulo).X, (int)spriteFont.MeasureString(titulo).Y);
        }

        public EntradaMenu(string titulo, EntradaMenu entradaArriba, Pantalla pantallaSiguiente)
        {
            this.spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");
            this.pantallaSiguiente = pantallaSiguiente;
            this.titulo = titulo;
            this.posicion = calcularPosicionRelativa(entradaArriba);
            this.estaSeleccionado = false;
            this.rectanguloEntrada = new Rectangle((int)posicion.X, (int)posicion.Y, (int)spriteFont.MeasureString(titulo).X, (int)spriteFont.MeasureString(titulo).Y);
        }

        private Vector2 calcularPosicionRelativa(EntradaMenu entradaArriba)
        {
            int alt = (int)entradaArriba.Posicion.Y;
            alt += (int)spriteFont.MeasureString("Entraj").Y + Principal.ALTO_PANTALLA/35;//algo más de espaciado para que no quede pegado
            return new Vector2(entradaArriba.Posicion.X, alt);
        }
        

        public void LoadContent()
        {
        }

        public void UnloadContent()
        {
        }

        public void Update(GameTime gameTime)
        {
            if (estaMouseSobre(gameTime))
            {
                estaSeleccionado = true;
                if (estaClickado(gameTime))
                {
                    Principal.getInstance().cambiarPantalla(pantallaSiguiente);
                }
            }
            else estaSeleccionado = false;
        }

        private bool estaClickado(GameTime gameTime)
        {
            bufferClick += gameTime.ElapsedGameTime.Milliseconds;

            // Needs more than 200 ms of accumulated hover time with the left button down. Because
            // of this, a press held across a screen change does not at once trigger an entry at
            // the same place on the next screen.
            if (bufferClick > 200 && Principal.mouseState.LeftButton == ButtonState.Pressed)
            {
                bufferClick = 0;
                return true;
            }


            return false;
        }

        private bool estaMouseSobre(GameTime gameTime)
        {
            
            if (rectanguloEntrada.Contains(Principal.rectangleMouse))
                return true;
            else return false;
               
        }

        public void Draw(GameTime gameTime)
        {


            SpriteBatch spriteBatch = Principal.getInstance().spriteBatch;
            spriteBatch.Begin();

            // A hovered entry is drawn in yellow, others in white.
            if (this.estaSeleccionado)
                spriteBatch.DrawString(this.spriteFont, this.titulo, this.posicion, Color.Yellow);
            else spriteBatch.DrawString(this.spriteFont, this.titulo, this.posicion, Color.White);

            spriteBatch.End();
        }
    }
}
