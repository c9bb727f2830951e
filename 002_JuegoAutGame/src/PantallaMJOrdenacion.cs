/*
 * Ordering minigame: the level's steps appear as boxes across the top, each with a target slot in
 * a right-hand column. Update asks every box to check the selection against orden_actual, the step
 * now expected. A correct pick advances it, adds a star and rewrites the question, while a wrong
 * pick plays the failure sound; both are logged with the hand used. Touching a box shows its text
 * at the bottom. When all steps are done a Finalizacion replaces the game, while the base class
 * keeps handling Escape and the timer.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Kinect;
using System.IO;
using Microsoft.Xna.Framework.Input;

namespace Juego_AutGame
{
    public class PantallaMJOrdenacion : PantallaPadreMinijuegos
    {
        private NivelMJOrdenacion nivel;
        private List<CajaOrdenacion> ordenaciones;
        private Vector2 posicion_texto_ordenacion;
        private CajaTexto caja_texto_ordenacion;
        private SpriteFont spriteFont;
        private ScoreBar puntuacion;
        private CajaTexto caja_frase_pregunta;


        private int res = 0;

        private Finalizacion final = null;
        private bool finalizado = false;
        private bool seEstaTocando = false;
        private string texto_ordenacion = "";
        /// <summary>
        /// Hand of the latest selection, kept when getManoUsada reports neither 1 nor 2; the log
        /// rows read it.
        /// </summary>
        private bool mano_derecha = true;
        /// <summary>
        /// Number of the step expected next, starting at 1 and passed to each box's
        /// comprobarSeleccion.
        /// </summary>
        private int orden_actual = 1;
        private string frase_pregunta = "¿Que hacemos en primer lugar?";

        public PantallaMJOrdenacion(NivelMJOrdenacion nivel)
        {
            this.nivel = nivel;
            ordenaciones = new List<CajaOrdenacion>();
            posicion_texto_ordenacion = new Vector2();
            spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");

            // The question is centered horizontally and sits two line heights plus an eightieth of
            // the screen above the bottom.
            caja_frase_pregunta = new CajaTexto(spriteFont, frase_pregunta, new Vector2((int)(Principal.ANCHO_PANTALLA / 2 - spriteFont.MeasureString(frase_pregunta).X / 2), (int)(Principal.ALTO_PANTALLA - (2 * spriteFont.MeasureString(frase_pregunta).Y)) - Principal.ALTO_PANTALLA / 80));

            // Must be set here, before LoadContent, because the base LoadContent uses it to create
            // the log file.
            nivel_padre = nivel;
        }

        public override void LoadContent()
        {
            // Boxes are built first because the score bar needs their count, one star per step.
            cargarItemsCategoria();
            puntuacion = new ScoreBar(new Vector2(0, Principal.ALTO_PANTALLA), ordenaciones.Count, Principal.ALTO_PANTALLA / 17);
            // A failed Kinect start switches to the main menu with a message, and loading
            // continues.
            if (!Principal.kinect.arrancarKinect()) Principal.getInstance().cambiarPantalla(new PantallaMenuPrincipal("Fallo con la Kinect. Revísala, por favor."));
            gestionarFondo(nivel);
            // Called last, so the log file is created after the level's content is set up.
            base.LoadContent();
        }

        public void cargarItemsCategoria()
        {
            // One box per ordering item, using the same one-to-five centering rule as the
            // classification screen; with more than five, boxes start at x = 0.
            int numCategorias = nivel.Items.Count;
            int altoCategoria = Principal.ALTO_PANTALLA / 50;
            int tamañoCaja = Principal.ALTO_PANTALLA / 5;
            int holgura = Principal.ALTO_PANTALLA / 40;
            int limiteIzdo = 0;
            //Se calcula en que punto de la X empiezan a pintarse las cajas
            if (numCategorias == 1)
                limiteIzdo = Principal.ANCHO_PANTALLA / 2 - tamañoCaja / 2;

            if (numCategorias == 2)
                limiteIzdo = Principal.ANCHO_PANTALLA / 2 - tamañoCaja - holgura / 2;

            if (numCategorias == 3)
                limiteIzdo = Principal.ANCHO_PANTALLA / 2 - holgura - tamañoCaja / 2 - tamañoCaja;

            if (numCategorias == 4)
                limiteIzdo = Principal.ANCHO_PANTALLA / 2 - 2 * tamañoCaja - 3 * holgura / 2;

            if (numCategorias == 5)
                limiteIzdo = Principal.ANCHO_PANTALLA / 2 - 2 * holgura - tamañoCaja / 2 - 2 * tamañoCaja;

            List<ItemOrdenacion> itemOrdenaciones = nivel.Items;
            itemOrdenaciones = Principal.getInstance().AleatorizarLista<ItemOrdenacion>(itemOrdenaciones);
            Texture2D tex;
            CajaOrdenacion naux;

            foreach (ItemOrdenacion item in itemOrdenaciones)
            {
                tex = cargarTextura(item.Imagen);
                // The second rectangle is the step's slot in the right column, stacked upward by
                // Posicion. With a height of 480 (boxes 96, gaps 12), Posicion 1 gives y = 480 -
                // 96 - 12 = 372, and Posicion 2 gives 276.
                naux = new CajaOrdenacion(new Rectangle(limiteIzdo, altoCategoria, tamañoCaja, tamañoCaja), tex, item, new Rectangle(Principal.ANCHO_PANTALLA - tamañoCaja, Principal.ALTO_PANTALLA - item.Posicion*tamañoCaja - holgura, tamañoCaja, tamañoCaja));
                ordenaciones.Add(naux);
                limiteIzdo += tamañoCaja + holgura;
            }
        }
        private Texture2D cargarTextura(String p)
        {
            Texture2D tex = null;
            try
            {
                // Doubled backslashes in the stored path are collapsed to single ones before the
                // file is opened.
                string path = p.Replace("\\\\", "\\");
                using (var titleStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // Read straight from disk at a requested 320 by 240 with the zoom flag set.
                    // Any failure leaves tex null, and that null is what the box receives.
                    tex = Texture2D.FromStream(Principal.getInstance().GraphicsDevice, titleStream, 320, 240, true);
                }
            }
            catch (Exception)
            {
            }
            return tex;
        }

        public override void Update(GameTime gameTime)
        {
            // Once the finish screen exists it gets every update and the boxes are no longer
            // checked; base.Update below still runs.
            if (final != null)
                final.Update(gameTime);
            else
            {
                seEstaTocando = false;
                foreach (CajaOrdenacion ca in ordenaciones)
                {
                    if (!finalizado)
                    {
                        // Going by the branches below, 1 is the right step, -1 a wrong one and 2 a
                        // box being touched.
                        res = ca.comprobarSeleccion(gameTime, orden_actual);
                        if (res != 0)
                        {
                            try
                            {
                                if (res == 1)
                                {
                                    // Advanced first so that cambiarFrase asks about the following
                                    // step.
                                    orden_actual++;
                                    puntuacion.addStar();
                                    Principal.getInstance().sonidoAciertoPlay();
                                    // 1 means right hand and 2 left; any other value keeps the
                                    // previous hand.
                                    if (ca.getManoUsada() == 1)
                                        mano_derecha = true;
                                    else if (ca.getManoUsada() == 2)
                                        mano_derecha = false;
                                    crearRegistroAcierto(ca.ItemOrdenacion.Nombre);
                                    // Runs before the end check, so after the last step the
                                    // question may name a step past the end. By then the
                                    // Finalizacion is drawn instead.
                                    cambiarFrase();
                                    // With four steps, the fourth correct pick makes orden_actual
                                    // 5, which exceeds the count and ends the game.
                                    if (orden_actual > ordenaciones.Count)
                                    {
                                        if (!finalizado)
                                        {
                                            final = new Finalizacion(nivel.Nombre, new PantallaMenuMinijuegos(), "el minijuego de ordenacion");
                                            finalizado = true;
                                        }
                                    }
                                }
                                else if (res == -1)
                                {
                                    Principal.getInstance().sonidoFalloPlay();
                                    if (ca.getManoUsada() == 1)
                                        mano_derecha = true;
                                    else if (ca.getManoUsada() == 2)
                                        mano_derecha = false;
                                    crearRegistroFallo(ca.ItemOrdenacion.Nombre);
                                }
                                else if (res == 2)
                                {
                                    //get text from ordenacion
                                    seEstaTocando = true;
                                    texto_ordenacion = ca.ItemOrdenacion.Texto;
                                    // Centered horizontally on the bottom line of the screen.
                                    posicion_texto_ordenacion = new Vector2(Principal.ANCHO_PANTALLA / 2 - spriteFont.MeasureString(texto_ordenacion).X / 2, Principal.ALTO_PANTALLA - spriteFont.MeasureString("jJf").Y);
                                    caja_texto_ordenacion = new CajaTexto(spriteFont, texto_ordenacion, posicion_texto_ordenacion);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                if (!seEstaTocando)
                {
                    //clear text if no item is being touched
                    caja_texto_ordenacion = null;
                }
            }
            base.Update(gameTime);
        }
        private void cambiarFrase()
        {
            String nuevo_texto = "";
            // Only steps 1 to 5 have a question; any other value leaves the text empty.
            switch (orden_actual)
            {
                case 1:
                    nuevo_texto = "¿Que hacemos en primer lugar?";
                    break;
                case 2:
                    nuevo_texto = "¿Que hacemos en segundo lugar?";
                    break;
                case 3:
                    nuevo_texto = "¿Que hacemos en tercer lugar?";
                    break;
                case 4:
                    nuevo_texto = "¿Que hacemos en cuarto lugar?";
                    break;
                case 5:
                    nuevo_texto = "¿Que hacemos en quinto lugar?";
                    break;
            }
            // Centred using the width of the new question.
            caja_frase_pregunta = new CajaTexto(spriteFont, nuevo_texto, new Vector2((int)(Principal.ANCHO_PANTALLA / 2 - spriteFont.MeasureString(nuevo_texto).X / 2), (int)(Principal.ALTO_PANTALLA - (2 * spriteFont.MeasureString(frase_pregunta).Y)) - Principal.ALTO_PANTALLA / 80));
        }

        public override void Draw(GameTime gameTime)
        {
            // While the finish screen is up, it is drawn instead of the boxes and texts.
            if (final != null)
                final.Draw(gameTime);
            else
            {
                puntuacion.Draw(Principal.getInstance().spriteBatch, gameTime);
                foreach (CajaOrdenacion co in ordenaciones)
                    co.Draw(gameTime);

                if (caja_texto_ordenacion != null)
                {
                    caja_texto_ordenacion.Draw(gameTime);
                }

                caja_frase_pregunta.Draw(gameTime);
            }
            base.Draw(gameTime);
        }

        private void crearRegistroAcierto(string item)
        {
            // Four columns: elapsed time, result, a hand label taken from mano_derecha, and the
            // item name.
            string[] cab = new string[4];
            string[] reg = new string[4];

            cab[0] = "tiempo";
            cab[1] = "tipo";
            cab[2] = "mano";
            cab[3] = "itemJuego";

            reg[0] = tiempo.ToString();
            reg[1] = "acierto";
            if (mano_derecha)
                reg[2] = "Mano Derecha";
            else
                reg[2] = "Mano Izquierda";
            reg[3] = item;

            // Rows go to the file the base class created in LoadContent.
            nivel.RegistrarMJ(cab, reg, path_registro_fichero);
        }

        private void crearRegistroFallo(string item)
        {
            // Same row as crearRegistroAcierto, with the result fallo.
            string[] cab = new string[4];
            string[] reg = new string[4];

            cab[0] = "tiempo";
            cab[1] = "tipo";
            cab[2] = "mano";
            cab[3] = "itemJuego";

            reg[0] = tiempo.ToString();
            reg[1] = "fallo";
            if (mano_derecha)
                reg[2] = "Mano Derecha";
            else
                reg[2] = "Mano Izquierda";
            reg[3] = item;

            nivel.RegistrarMJ(cab, reg, path_registro_fichero);
        }

    }
}
