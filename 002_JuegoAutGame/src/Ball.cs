using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Juego_AutGame
{
    /**
     * Clase que define las bolas ques se dan con la mano virtual del brazo en los niveles
     * Vision Artificial de SinWhaite Demo
     **/
    class Ball:BodyObject
    {
        public Ball(float x, float y) : base(x, y)
        {
            texture = Principal.getInstance().Content.Load<Texture2D>("circleSprite");
            // Same square size as the balloon, one ninth of the screen width.
            rectangle = new Rectangle((int)x, (int)y, Principal.ANCHO_PANTALLA / 9, Principal.ANCHO_PANTALLA / 9);
        }
    }
}
