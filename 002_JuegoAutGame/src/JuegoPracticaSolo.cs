/*
 * Provides a free-movement practice screen. LoadContent starts the Kinect, switching to the main
 * menu with an error message if it cannot, and sets a plain white background. Update stops the
 * Kinect and returns to the menu on cancel. Draw shows a single instruction line.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Juego_AutGame
{
    public class JuegoPracticaSolo: Pantalla
    {
        InputSystem input;
        SpriteBatch spriteBatch;
        SpriteFont spriteFont;
        double tiempo = 0;


        public JuegoPracticaSolo()
        {
            spriteBatch = Principal.getInstance().spriteBatch;
            spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");
        }

        public override void Initialize()
        {
            input = new InputSystem();
            base.Initialize();
        }

        public override void LoadContent()
        {

            //Comprobar que la kinect se arranca
            if (!Principal.kinect.arrancarKinect())
                Principal.getInstance().cambiarPantalla(new PantallaMenuPrincipal("Fallo con la Kinect. Revísala, por favor."));

            // Keeps the screen running if setting the white background throws.
            try
            {
                Principal.kinect.setFondo(null);
                Principal.kinect.ColorFondo = Color.White;
                Principal.kinect.estaColorFondoActivado = true;
            }
            catch(Exception e)
            {
                //No ha podido cargar el fondo

            }
            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            tiempo += gameTime.ElapsedGameTime.Milliseconds;
            input.Update();
            if (input.MenuCancel)
            {
                // Cancel stops the sensor before the screen is replaced.
                Principal.kinect.pararKinect();
                Principal.getInstance().cambiarPantalla(new PantallaMenuPrincipal());
            }

            base.Update(gameTime);
        }



        public override void Draw(GameTime gameTime)
        {
            spriteBatch.Begin();
            // Placed one twentieth of the screen in from the left and top; on a 1280×720 screen
            // that is (64, 36).
            spriteBatch.DrawString(spriteFont, "Muévete libremente por la pantalla", new Vector2(Principal.ANCHO_PANTALLA / 20, Principal.ALTO_PANTALLA / 20), Color.Black);
            spriteBatch.End();
            base.Draw(gameTime);

        }

    }
}
