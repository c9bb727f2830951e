/*
 * Base screen for the minigames. It creates a log file for the level in LoadContent and keeps the
 * elapsed play time in tiempo for the log rows. On Escape it stops the Kinect, returns to the main
 * menu and deletes that file. Subclasses must set nivel_padre before LoadContent and call
 * base.Update each frame, and can use gestionarFondo to apply the level's background through
 * Principal.kinect.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Kinect;
using System.IO;

namespace Juego_AutGame
{
    public class PantallaPadreMinijuegos : Pantalla
    {
        private InputSystem input;
        protected Nivel nivel_padre;
        protected String path_registro_fichero = "";
        /// <summary>
        /// Milliseconds of play since the screen was created, advanced in Update.
        /// </summary>
        protected double tiempo=0;

        public PantallaPadreMinijuegos()
        {
            tiempo = 0;
            input = new InputSystem();
        }

        //Comprueba si se ha presionado la combinacion de escape
        public override void Update(GameTime gameTime)
        {
            
            input.Update();
            if (input.MenuCancel)
            {
                Principal.kinect.pararKinect();
                Principal.getInstance().cambiarPantalla(new PantallaMenuPrincipal());
                
                // Si se sale del nivel, se elimina el registro
                try { File.Delete(path_registro_fichero); }
                catch (Exception) { }
            }
            // Whole milliseconds of the frame, seconds included; the logs write this as an integer.
            tiempo += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
        }

        //Genera el fichero de registro cuando la pantalla empieza
        public override void LoadContent()
        {
            // The returned path is kept so that log rows and the Escape handler use the same file.
            path_registro_fichero = Principal.getInstance().crearFicheroRegistro(nivel_padre);
            base.LoadContent();
        }

        //Gestiona los fondos
        protected void gestionarFondo(Nivel nivel)
        {
            // Image backgrounds are read at a requested 640 by 480; if loading fails, the Kinect
            // background is left as it was.
            if (nivel.TipoFondo.Equals("imagen"))
            {
                try
                {
                    Texture2D tex;
                    string path = nivel.Fondo.Replace("\\\\", "\\");
                    using (var titleStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        tex = Texture2D.FromStream(Principal.getInstance().GraphicsDevice, titleStream, 640, 480, true);
                    }
                    Principal.kinect.setFondo(tex);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                Principal.kinect.setFondo(null);
                // ColorFondo is read as an ARGB integer and its alpha is dropped: 0xFF336699 gives
                // R 0x33, G 0x66, B 0x99.
                System.Drawing.Color c = System.Drawing.Color.FromArgb(nivel.ColorFondo);
                Color col = new Color(c.R, c.G, c.B);
                Principal.kinect.ColorFondo = col;
                Principal.kinect.estaColorFondoActivado = true;
            }
        }
    }
}
