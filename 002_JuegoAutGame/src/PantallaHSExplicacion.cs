/*
 * Shows an explanation level: the level text in a wrapped box at the top left and a "continue"
 * button on the right. Each Update checks both hands against the button. A hand kept on it for
 * more than one second, without a break, logs which hand touched it and advances the level. While
 * a hand is on the button, it is tinted green.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Juego_AutGame
{
    /**
     * Clase que define la vista de un nivel de tipo Explicacion
     **/
    public class PantallaHSExplicacion : PantallaHSPadre
    {
        private NivelExplicacion nivel;
        private string explicacion;
        private Vector2 posicionExplicacion;
        private CajaTexto caja_texto_explicacion;

        private SpriteBatch spriteBatch;
        private Rectangle rectangulo_continuar;
        private Texture2D textura_continuar;
        private Boolean estaSeleccionada = false;
        private double tiempo_seleccion;

        public PantallaHSExplicacion(PantallaHS pantallaPrincipalHS, NivelExplicacion nivel)
            : base(pantallaPrincipalHS, nivel)
        {
            this.nivel = nivel;
            this.explicacion = nivel.Texto;
            spriteBatch = Principal.getInstance().spriteBatch;

            posicionExplicacion = new Vector2(Principal.ANCHO_PANTALLA / 20, Principal.ALTO_PANTALLA / 20);

            // The button is placed at three quarters of the width, just above mid-height, and is
            // one eighth of the width by one eighth of the height. For example, on 800×600 it is
            // 100×75 at (600, 280).
            rectangulo_continuar = new Rectangle(Principal.ANCHO_PANTALLA-(2*(Principal.ANCHO_PANTALLA / 8))
                , (Principal.ALTO_PANTALLA/2)-Principal.ALTO_PANTALLA/30, Principal.ANCHO_PANTALLA / 8, Principal.ALTO_PANTALLA / 8);
            textura_continuar = Principal.getInstance().Content.Load<Texture2D>("continuar");
            // The explanation wraps at half the screen width.
            caja_texto_explicacion = new CajaTexto(spriteFont, explicacion, posicionExplicacion, Principal.ANCHO_PANTALLA/2);

            // The inherited description box is built from the same nivel.Texto, so it is marked
            // inactive here.
            caja_descripcion_nivel.estaActivo = false;
        }

        public override void LoadContent()
        {
            gestionarFondo((NivelExplicacion)nivel); 
            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            continuarSeleccionado(gameTime);
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            // The base is drawn first, then the explanation, then the button in its own Begin/End
            // pair.
            base.Draw(gameTime);
            caja_texto_explicacion.Draw(gameTime);
            spriteBatch.Begin();
            if (!estaSeleccionada)
                spriteBatch.Draw(textura_continuar,rectangulo_continuar,Color.White); 
            else
                spriteBatch.Draw(textura_continuar, rectangulo_continuar, Color.Green);
            spriteBatch.End();
        }

        /**
         * Metodo que gestiona cuando el nivel esta finalizadao
         **/
        private void continuarSeleccionado(GameTime gametime)
        {
            // A hand counts when its rectangle overlaps the button or lies fully inside it, for
            // either hand.
            if (Principal.kinect.rectangulo_mano_derecha.Intersects(rectangulo_continuar) || Principal.kinect.rectangulo_mano_izq.Intersects(rectangulo_continuar)
                || rectangulo_continuar.Contains(Principal.kinect.rectangulo_mano_izq) || rectangulo_continuar.Contains(Principal.kinect.rectangulo_mano_derecha))
            {
                // The right hand is tested first, so when both hands are on the button the right
                // hand is recorded.
                if (Principal.kinect.rectangulo_mano_derecha.Intersects(rectangulo_continuar) || rectangulo_continuar.Contains(Principal.kinect.rectangulo_mano_derecha))
                {
                    mano_derecha = true;
                }
                else
                {
                    mano_derecha = false;
                }
                estaSeleccionada = true;
                tiempo_seleccion += gametime.ElapsedGameTime.Milliseconds;
                // The counter goes back to zero after firing, so a hand left in place fires again
                // only after another full second.
                if (tiempo_seleccion > 1000)
                {
                    tiempo_seleccion = 0;
                    registrarCambioPantalla();
                    pantallaPrincipalHS.avanzarNivel();
                }
            }
            else
            {
                // Moving off the button resets the counter, so the second must be continuous.
                estaSeleccionada = false;
                tiempo_seleccion = 0;
            }
        }

        /**
         * Metodo que genera los datos a registrar en el fichero
         **/
        public void registrarCambioPantalla()
        {
            // Same format as the choice records, but with three fields and no chosen item.
            String[] parametros = new String[3];
            String[] valores = new String[3];

            parametros[0] = "tiempo";
            parametros[1] = "tipo";
            parametros[2] = "mano";

            valores[0] = tiempo.ToString();
            valores[1] = "tocar flecha";
            if (mano_derecha)
                valores[2] = "Mano Derecha";
            else
                valores[2] = "Mano Izquierda";

            nivel.RegistrarHS(parametros, valores,pantallaPrincipalHS.path_registro_fichero,nivel.Nombre,nivel.getTipo());
        }
    }
}
