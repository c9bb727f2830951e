/*
 * Base screen with empty lifecycle hooks; Principal drives the current screen through Initialize,
 * LoadContent, Update, Draw and UnloadContent, and subclasses override what they need.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace Juego_AutGame
{
    public class Pantalla
    {

        public Pantalla() { }

        public virtual void Initialize() { }

        public virtual void LoadContent() { }

        public virtual void Update(GameTime gameTime) { }

        public virtual void Draw(GameTime gameTime) { }

        public virtual void UnloadContent() { }
    }
}
