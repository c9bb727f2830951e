/*
 * Base for timed sprites: it holds a position, a texture and the rectangle the texture is drawn
 * into, and checkTime raises Dissapear once the object has lived more than 7000 ms of game time.
 * Subclasses may override Draw, checkTime and Update, and Update does nothing here. The
 * constructor sets only the position, so texture and rectangle must be assigned before Draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Juego_AutGame
{
    public class BodyObject
    {
        protected Vector2 position;
        protected Texture2D texture;
        protected Rectangle rectangle;
        protected Boolean dissapear;

        /// <summary>
        /// Milliseconds of game time added up by checkTime; nothing in this class resets it.
        /// </summary>
        protected double time_counter_created = 0;

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }
        public Texture2D Texture
        {
            get { return texture; }
            set { texture = value; }
        }

        public Rectangle Rectangle
        {
            get { return rectangle; }
            set { rectangle = value; }
        }

        public Boolean Dissapear
        {
            get { return dissapear; }
            set { dissapear = value; }
        }

        public BodyObject(float x, float y)
        {

            position.X = x;
            position.Y = y;
            dissapear = false;
        }

        public virtual void Draw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // Each call opens and closes its own batch, so it must not run inside another
            // Begin/End pair on the same SpriteBatch.
            spriteBatch.Begin();
            spriteBatch.Draw(texture, rectangle, Color.White);
            spriteBatch.End();
        }

        public virtual void checkTime(GameTime gameTime) { 
             time_counter_created += gameTime.ElapsedGameTime.TotalMilliseconds;

             // Example: at 60 frames per second each frame adds about 16.7 ms, so the flag is set
             // after roughly 420 frames.
             if (time_counter_created > 7000)
             {
                 dissapear = true;
             }
        }

        public virtual void Update(GameTime gameTime) { }


    }
}
