/*
 * Runs a free-choice level: each option is shown as a box in a centred, shuffled row, and the
 * option the player completes decides which level comes next. While a box reports it is being
 * touched, its text is shown at the bottom right, and the text is cleared on any frame where no
 * box reports a touch. When a box completes its selection the screen plays the success sound, logs
 * the choice with the hand used, asks pantallaPrincipalHS to move to that item's SiguienteNivel
 * and sets finalizado so no later choice is taken.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Juego_AutGame
{
    public class PantallaHSEleccionLibre : PantallaHSPadre
    {

        NivelEleccionLibre nivel;
        List<CajaEleccionLibre> listaItems;
        CajaTexto caja_texto_item;
        Vector2 posicion_texto_item;

        int res = 0;
        /// <summary>
        /// Set after the first completed choice; from then on no box is polled.
        /// </summary>
        bool finalizado = false;
        /// <summary>
        /// True only in a frame where some box returned 2; reset at the start of each Update.
        /// </summary>
        bool seEstaTocando = false;

        // TEXTO ITEM
        string texto_item = "";

        public PantallaHSEleccionLibre(PantallaHS pantallaPrincipalHS, NivelEleccionLibre nivel)
            : base(pantallaPrincipalHS, nivel)
        {
            this.nivel = nivel;
            listaItems = new List<CajaEleccionLibre>();
            posicion_texto_item = new Vector2();

            caja_descripcion_nivel.setTimerOff();
        }

        

        public override void LoadContent()
        {
            cargarItemsCategoria();

            // Inicializar la posicion del texto + inicializar la caja_texto
            texto_item = "";
            // texto_item is empty here, so the x uses its measured width; the y leaves two lines
            // of "jJf" plus ALTO_PANTALLA / 60 above the bottom.
            posicion_texto_item = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_item).X, Principal.ALTO_PANTALLA - 2 * spriteFont.MeasureString("jJf").Y - (Principal.ALTO_PANTALLA / 60));
            caja_texto_item = new CajaTexto(spriteFont, texto_item, posicion_texto_item);

            gestionarFondo(nivel);

            base.LoadContent();

        }

        // CARGAR NUEVOS ELEMENTOS (Y ALEATORIZARLOS)
        public void cargarItemsCategoria()
        {
            // Same centred row as the collaboration screen: squares of side ALTO/5 and gaps of
            // ALTO/40, with the start x set for 1 to 5 options and left at 0 for more.
            int cantidadConstructores = nivel.Elecciones.Count;
            int eje_Y = 0 + Principal.ALTO_PANTALLA / 50;
            int altura_caja = Principal.ALTO_PANTALLA / 5;
            int margen = Principal.ALTO_PANTALLA / 40;

            int eje_X = 0;
            if (cantidadConstructores == 1)
                eje_X = (Principal.ANCHO_PANTALLA / 2) - ((altura_caja) / 2);
            if (cantidadConstructores == 2)
                eje_X = (Principal.ANCHO_PANTALLA / 2) - (altura_caja) - (margen / 2);
            if (cantidadConstructores == 3)
                eje_X = (Principal.ANCHO_PANTALLA / 2) - (margen) - ((altura_caja) / 2) - altura_caja;
            if (cantidadConstructores == 4)
                eje_X = (Principal.ANCHO_PANTALLA / 2) - (2 * altura_caja) - (3 * margen / 2);
            if (cantidadConstructores == 5)
                eje_X = (Principal.ANCHO_PANTALLA / 2) - (2 * margen) - ((altura_caja) / 2) - (2 * altura_caja);

            List<ItemEleccionLibre> copiaListaConstructores = nivel.Elecciones;
            // Options appear left to right in the order returned by AleatorizarLista.
            copiaListaConstructores = Principal.getInstance().AleatorizarLista<ItemEleccionLibre>(copiaListaConstructores);

            foreach (ItemEleccionLibre itemEleccionLibre in copiaListaConstructores)
            {
                Texture2D texture = cargarTextura(itemEleccionLibre.Imagen);

                CajaEleccionLibre cajaEleccionLibre = new CajaEleccionLibre(new Rectangle(eje_X, eje_Y, altura_caja, altura_caja), texture, itemEleccionLibre);
                listaItems.Add(cajaEleccionLibre);
                eje_X += altura_caja + margen;
            }

        }

        // UPDATE
        public override void Update(GameTime gameTime)
        {
            seEstaTocando = false;

            foreach (CajaEleccionLibre caja in listaItems)
            {
                if (!finalizado)
                {
                    // A result of 1 is handled as a completed choice and 2 as a touch; any other
                    // non-zero value is ignored here.
                    res = caja.comprobarSeleccion(gameTime);
                    if (res != 0)
                    {
                        try
                        {
                            // Correcto
                            if (res == 1)
                            {
                                if (!finalizado)
                                {
                                    Principal.getInstance().sonidoAciertoPlay();

                                    // gestionar mano usada
                                    if (caja.getManoUsada() == 1)
                                        mano_derecha = true;
                                    else if (caja.getManoUsada() == 2)
                                        mano_derecha = false;

                                    // The log entry is written before the level change and names
                                    // both the option and the level it leads to.
                                    crearRegistroEleccion(caja.Item.Nombre, caja.Item.SiguienteNivel.Nombre);
                                    pantallaPrincipalHS.avanzarNivelEleccionLibre(caja.Item.SiguienteNivel);
                                    finalizado = true;

                                    // Reinicializar la posicion del texto + inicializar la caja_texto
                                    posicion_texto_item = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_item).X, Principal.ALTO_PANTALLA - 2 * spriteFont.MeasureString("jJf").Y - (Principal.ALTO_PANTALLA / 60));
                                    caja_texto_item = new CajaTexto(spriteFont, texto_item, posicion_texto_item);
                                }
                            }
                            // Espera
                            else if (res == 2)
                            {
                                // While touched, the option's Texto is shown with its bottom at
                                // the screen bottom, ending at the right edge; the box is rebuilt
                                // on every frame the touch lasts.
                                seEstaTocando = true;
                                texto_item = caja.Item.Texto;
                                posicion_texto_item = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_item).X, Principal.ALTO_PANTALLA - spriteFont.MeasureString("jJf").Y);
                                caja_texto_item = new CajaTexto(spriteFont, texto_item, posicion_texto_item);
                            }
                        }
                        catch (Exception e)
                        {

                        }
                    }
                }
            }

            // The text disappears as soon as a frame passes with no touching box.
            if (!seEstaTocando)
                caja_texto_item = null;

            base.Update(gameTime);
        }

        // DRAW
        public override void Draw(GameTime gameTime)
        {
            // The base screen is drawn first so the options and their text appear above it.
            base.Draw(gameTime);

            // Pintar los items
            foreach (CajaEleccionLibre caja in listaItems)
            {
                caja.Draw(gameTime);
            }

            // Pintar el texto
            if (caja_texto_item != null)
            {
                caja_texto_item.Draw(gameTime);
            }
        }

        // REGISTRO MOVIMIENTOS
        private void crearRegistroEleccion(String eleccion, String siguienteNivel)
        {
            // Five parallel columns: every entry from this screen has tipo "acierto", and the last
            // two hold the chosen option and the name of the next level.
            String[] cabeceras = new String[5];
            String[] valores = new String[5];
            cabeceras[0] = "tiempo";
            cabeceras[1] = "tipo";
            cabeceras[2] = "mano";
            cabeceras[3] = "eleccionSeleccionada";
            cabeceras[4] = "siguienteNivel";
            valores[0] = tiempo.ToString();
            valores[1] = "acierto";
            if (mano_derecha)
                valores[2] = "Mano Derecha";
            else
                valores[2] = "Mano Izquierda";
            valores[3] = eleccion;
            valores[4] = siguienteNivel;
            nivel.RegistrarHS(cabeceras, valores, pantallaPrincipalHS.path_registro_fichero, nivel.Nombre, nivel.getTipo());
        }

 }
}
