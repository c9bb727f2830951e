/*
 * Scoring for the balloon screen: every visible object touched by a hand rectangle is hidden and
 * plays the success sound. Each second hit adds a star, so the base screen's five-star bar fills
 * after ten hits.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Juego_AutGame
{
    public class PantallaGyB : PantallaGlobos
    {     
        public PantallaGyB(): base()
        {
        }

        protected override void comprobarColisiones()
        {
            foreach (BodyObject bo in objetos)
            {
                if (!bo.Dissapear && (Principal.kinect.rectangulo_mano_derecha.Intersects(bo.Rectangle) || Principal.kinect.rectangulo_mano_izq.Intersects(bo.Rectangle)))
                {
                    bo.Dissapear = true;
                    Principal.getInstance().sonidoAciertoPlay();
                    cuentaParcial++;
                    if (cuentaParcial == 2)
                    {
                        cuentaParcial = 0;
                        scoreBar.addStar();
                    }
                }
            }
        }
    }
}
