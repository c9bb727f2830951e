/*
 * Runs a balloons-or-balls round on top of PantallaGlobos. When built, it picks at random whether
 * balloons or balls are the target and prepares a caption box in the bottom-right corner. Each
 * check walks the base's objects, and any visible object touched by either Kinect hand disappears
 * and scores: a hit for the matching type, a miss otherwise. Scoring goes through the inherited
 * cuentaParcial counter and scoreBar, and Draw adds the caption over the base drawing.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Juego_AutGame
{
    public class PantallaGoB : PantallaGlobos
    {

        //balon o globo? 
        private int objeto_a_tocar;
        private SpriteFont spritefont;
        private Vector2 posicionDescripcion;
        private CajaTexto caja_descripcion;
        private string descripcion = "";

        public PantallaGoB()
        {
            spritefont = Principal.getInstance().Content.Load<SpriteFont>("fuente");

            // Next(0, 2) yields 0 or 1. 0 makes balloons the target and 1 makes balls the target.
            objeto_a_tocar = random.Next(0, 2);

            switch (objeto_a_tocar)
            {
                case 0:
                    descripcion = "Explota los globos!";
                    break;
                case 1:
                    descripcion = "Explote los balones!";
                    break;

            }

            // Places the text so that its bottom-right corner meets the bottom-right corner of the
            // screen.
            posicionDescripcion = new Vector2(Principal.ANCHO_PANTALLA - spritefont.MeasureString(descripcion).X, Principal.ALTO_PANTALLA - spritefont.MeasureString(descripcion).Y);
            caja_descripcion = new CajaTexto(spritefont, descripcion, posicionDescripcion);

        }




        protected override void comprobarColisiones()
        {
            foreach (BodyObject o in objetos)
            {

                //colision para un solo cuerpo
                if (!o.Dissapear && (Principal.kinect.rectangulo_mano_derecha.Intersects(o.Rectangle) ||
                    Principal.kinect.rectangulo_mano_izq.Intersects(o.Rectangle)))
                {
                    switch (objeto_a_tocar)
                    {
                        case 0:

                            // This is an exact type comparison, so only Balloon itself counts as a
                            // hit. Any other type, subclasses included, is a miss.
                            if (o.GetType() == typeof(Balloon))
                            {
                                o.Dissapear = true;

                                Principal.getInstance().sonidoAciertoPlay();

                                // Two hits earn one star. From 1, a hit makes 2, which adds a star
                                // and restarts the count at 0.
                                cuentaParcial++;

                                if (cuentaParcial == 2)
                                {

                                    cuentaParcial = 0;
                                    scoreBar.addStar();
                                }

                            }
                            else
                            {
                                o.Dissapear = true;

                                Principal.getInstance().sonidoFalloPlay();

                                // A miss first uses up partial progress. Only from 0 does it drop
                                // below zero, reset to 0 and remove a star, so from 1 a miss costs
                                // no star.
                                cuentaParcial--;

                                if (cuentaParcial < 0)
                                {
                                    cuentaParcial = 0;
                                    scoreBar.restStar();
                                }

                            }
                            break;
                        case 1:

                            // Same scoring as the balloon case, with Ball as the only matching
                            // type.
                            if (o.GetType() == typeof(Ball))
                            {
                                o.Dissapear = true;

                                Principal.getInstance().sonidoAciertoPlay();

                                cuentaParcial++;

                                if (cuentaParcial == 2)
                                {

                                    cuentaParcial = 0;
                                    scoreBar.addStar();
                                }

                            }
                            else
                            {
                                o.Dissapear = true;

                                Principal.getInstance().sonidoFalloPlay();

                                cuentaParcial--;

                                if (cuentaParcial < 0)
                                {
                                    cuentaParcial = 0;
                                    scoreBar.restStar();
                                }

                            }
                            break;
                    }
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // The caption is drawn only while the base's final field is null.
            if (final == null)
            {
                caja_descripcion.Draw(gameTime);
            }
        }
    }
}
