/*
 * Base class for the HS level screens. The constructor builds a description box from the level
 * text, placed at the bottom left. LoadContent registers the level in the session log file. Update
 * adds up the elapsed milliseconds that subclasses write into their records, handles a cancel
 * input and updates the description box. Subclasses call gestionarFondo in their own LoadContent
 * before base.LoadContent, and they load item images with cargarTextura.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml;
using System.IO;

namespace Juego_AutGame
{
    /**
     * Clase de la que heredaran todas las vistas de tipo HS del juego
     **/
    public class PantallaHSPadre : Pantalla
    {
        protected PantallaHS pantallaPrincipalHS;

        protected Vector2 poscion_desc_nivel;
        protected CajaTexto caja_descripcion_nivel;
        protected SpriteFont spriteFont;
        InputSystem input;

        /// <summary>
        /// Milliseconds since the screen was created; subclasses read it when building log records.
        /// </summary>
        protected double tiempo = 0;
        /// <summary>
        /// Assumes the right hand until a subclass detects which hand touched something.
        /// </summary>
        protected Boolean mano_derecha = true;

        /// <summary>
        /// Holds the node returned when the level is registered in LoadContent.
        /// </summary>
        protected XmlNode xml_nodo;

        private Nivel nivel_padre; 

        public PantallaHSPadre(PantallaHS pantallaPrincipalHS, Nivel nivel)
        {
            this.pantallaPrincipalHS = pantallaPrincipalHS;
            this.input = new InputSystem();
            spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");
            // The box starts at one eighth of the width and is three eighths of the width wide;
            // for example, on an 800 px screen it starts at x = 100 and is 300 wide.
            caja_descripcion_nivel = new CajaTexto(spriteFont, nivel.Texto, new Vector2(Principal.ANCHO_PANTALLA/8,0), Principal.ANCHO_PANTALLA / 2 - Principal.ANCHO_PANTALLA / 8, 6000);
            // It is then moved down so that its measured text height ends at the bottom edge of
            // the screen.
            poscion_desc_nivel = new Vector2(Principal.ANCHO_PANTALLA / 8, Principal.ALTO_PANTALLA -
                spriteFont.MeasureString(caja_descripcion_nivel.texto).Y);
            
            caja_descripcion_nivel.setPosicion(poscion_desc_nivel);
            this.tiempo = 0;
            nivel_padre = nivel;
        }

        public override void LoadContent()
        {
            // Registration happens at load time, not when the screen is constructed.
            xml_nodo = nivel_padre.registrarNivelHS(nivel_padre,pantallaPrincipalHS.path_registro_fichero);
            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            // The int cast drops the fractional part of each frame, for example 16.67 ms adds 16.
            tiempo += (int)gameTime.ElapsedGameTime.TotalMilliseconds;    // actualizamos el tiempo que lleva transcurrido en la pantalla
            
            input.Update();
            if (input.MenuCancel) // si queremos cancelar la pantalla volvemos al menu principal
            {
                // On cancel, the Kinect is stopped, the menu is shown, and then the session log
                // file is deleted; any failure to delete is ignored.
                Principal.kinect.pararKinect();
                Principal.getInstance().cambiarPantalla(new PantallaMenuHS());
                try { File.Delete(pantallaPrincipalHS.path_registro_fichero); } catch (Exception e) { }
            }

            caja_descripcion_nivel.Update(gameTime);
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            if (caja_descripcion_nivel != null)
            {
                caja_descripcion_nivel.Draw(gameTime);
            }
            base.Draw(gameTime);
        }

        /**
         * Metodo que prepara el fondo de la pantalla segun el tipo de fondo definido del nivel
         **/
        protected void gestionarFondo(Nivel nivel)
        {
            // Only the type "imagen" loads a file; any other type is treated as a colour
            // background.
            if (nivel.TipoFondo.Equals("imagen"))                                       // si es una imagen
            {
                try
                {
                    Texture2D fondo = null;
                    // Each pair of backslash characters in the stored path becomes a single one,
                    // so C:\\img.png turns into C:\img.png.
                    String path = nivel.Fondo.Replace("\\\\", "\\");
                        using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                            fondo = Texture2D.FromStream(Principal.getInstance().GraphicsDevice, stream, 640, 480, true);
                            // Inside the try, so if the file cannot be opened or decoded, setFondo
                            // is not called and the exception is dropped.
                            Principal.kinect.setFondo(fondo);                           // asignamos la textura de fondo del kinect
                }
                catch (Exception e)
                { }
            }
            else                                                                        // si es un color
            {
                // The camera background image is cleared before the colour is set.
                Principal.kinect.setFondo(null);                                        // ponemos el fondo de la camara a null
                // ColorFondo is read as an ARGB integer and only R, G and B are copied, so alpha
                // is dropped; for example, 0xFF336699 gives (0x33, 0x66, 0x99).
                System.Drawing.Color k = System.Drawing.Color.FromArgb(nivel.ColorFondo);
                Microsoft.Xna.Framework.Color mycl = new Microsoft.Xna.Framework.Color(k.R, k.G, k.B);
                Principal.kinect.ColorFondo = mycl;                                     // asignamos el color de fondo del kinect
                Principal.kinect.estaColorFondoActivado = true;
            }
        }

        /**
         * Metodo que convierte un string en una textura2d
         **/
        protected Texture2D cargarTextura(String p)
        {
            // Returns null when the path cannot be read or decoded; images are loaded at 320×240.
            Texture2D textura = null;
            try
            {
                String path = p.Replace("\\\\", "\\");
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    textura = Texture2D.FromStream(Principal.getInstance().GraphicsDevice, stream, 320, 240, true);
            }
            catch (Exception e)
            { }
            return textura;
        }
    }
}
