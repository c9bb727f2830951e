/*
 * A vertical column of score stars: currentStars of them are drawn filled and the rest, up to
 * maxStars, are drawn empty, as squares of side widthBox stacked upward from startPos. addStar and
 * restStar keep currentStars between 0 and maxStars.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;



namespace Juego_AutGame
{
    public class ScoreBar
    {
        private Vector2 startPos;
        private int maxStars;
        private int currentStars;
        private float widthBox;
        private Texture2D emptyStar;
        private Texture2D star;

        public int MaxStars
        {
            set { maxStars = value; }
            get { return maxStars; }
        }
        public int CurrentStars
        {
            set { currentStars = value; }
            get { return currentStars; }
        }

        public ScoreBar(Vector2 startPos, int maxStars, float widthBox)
        {
            star = Principal.getInstance().Content.Load<Texture2D>("estrellaAmarilla");
            emptyStar = Principal.getInstance().Content.Load<Texture2D>("estrellaVacia");
            this.startPos = startPos;
            this.maxStars = maxStars;
            this.widthBox = widthBox;
            currentStars = 0;
        }

        public void addStar()
        {
            // Capped at maxStars; a value set through the CurrentStars property skips this check.
            if (currentStars < maxStars) currentStars++;
        }
        public void restStar()
        {
            if (currentStars > 0) currentStars--;
        }

        public void Draw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            Rectangle rectangle = new Rectangle((int)startPos.X, (int)startPos.Y, (int)widthBox, (int)widthBox);

            spriteBatch.Begin();

            for (int i = 0; i < maxStars; i++)
            {
                // Y moves up before the first draw, so the lowest star's top edge sits one box
                // above startPos.Y: with startPos.Y 500, widthBox 40 and 3 stars, they land at Y
                // 460, 420 and 380, and the lowest ones are filled first.
                rectangle.Y = rectangle.Y - (int)widthBox;
                if(i<currentStars) spriteBatch.Draw(star, rectangle, Color.White);
                else spriteBatch.Draw(emptyStar, rectangle, Color.White);
            }

            spriteBatch.End();

        }


    }
}
