using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Juego_AutGame
{
    /**
     * Clase que define los globos que cuelgan del brazo virtual
     **/
    class Balloon : BodyObject
    {
        public Balloon(float x, float y)
            : base(x, y)
        {
            texture = Principal.getInstance().Content.Load<Texture2D>("globo");
            // The sprite is square, one ninth of the screen width on each side, with its top-left
            // corner at the given point.
            rectangle = new Rectangle((int)x, (int)y, Principal.ANCHO_PANTALLA / 9, Principal.ANCHO_PANTALLA / 9);
        }
    }
}
