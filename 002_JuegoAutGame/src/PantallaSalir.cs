/*
 * Closes the game: loading this screen calls Exit on the game instance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Juego_AutGame
{
    public class PantallaSalir : Pantalla
    {

        public PantallaSalir()
        {
        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public override void LoadContent()
        {
            Principal.getInstance().Exit();
            base.LoadContent();
        }


        /// <summary>
        /// Update and Draw are left empty, so nothing runs or appears after Exit.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
        }

        public override void Draw(GameTime gameTime)
        {
        }
    }
}
