/*
 * Runs a single-choice level. The level's choices are laid out as one centred row of equal square
 * boxes in random order. Each frame, every box is asked whether a hand is on it. A result of 2
 * shows that item's text at the bottom right while the touch lasts. A result of 1 plays the hit
 * sound, logs it, advances the level and stops further checks. A result of -1 plays the miss sound
 * and logs it. The inherited elapsed time and hand flag go into every log record, and the base
 * class handles cancelling and the description box.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Juego_AutGame
{
    /**
     * Clase que defina la pantalla que pertenece a los niveles de tipo ElecciónUnica
     **/
    public class PantallaHSEleccionUnica : PantallaHSPadre
    {
        private NivelEleccionUnica nivel;

        List<CajaEleccionUnica> listaItems;
        ItemEleccion itemCorrecto;

        CajaTexto caja_texto_item;
        Vector2 posicion_texto_item;

        /// <summary>
        /// Holds the code returned by the last box checked; 0 is ignored in Update.
        /// </summary>
        int res = 0;
        /// <summary>
        /// Set once the correct item is chosen; after that, no box is checked again on this screen.
        /// </summary>
        Boolean finalizado = false;
        Boolean seEstaTocando = false;
        private string texto_item = "";

        public PantallaHSEleccionUnica(PantallaHS pantallaPrincipalHS, NivelEleccionUnica nivel)
            : base(pantallaPrincipalHS, nivel)
        {
            this.nivel = nivel;
            listaItems = new List<CajaEleccionUnica>();
            posicion_texto_item = new Vector2();
            // Calls setTimerOff on the description box that the base class built with a 6000
            // argument.
            caja_descripcion_nivel.setTimerOff();           // paramos el contador del nombre del nivel
        }

        public override void LoadContent()
        {
            // Boxes are built here, before the background is set and before base.LoadContent
            // registers the level in the log file.
            cargarItemsCategoria();                                             // creamos los items del nivel en la posición elegida
            itemCorrecto = nivel.ItemCorrecto;
            texto_item = "";
            // Right-aligned: x is the screen width minus the text width. y leaves two line heights
            // above the bottom plus 1/60 of the screen height; the line height is measured on
            // "jJf", which has both tall and descending letters.
            posicion_texto_item = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_item).X,
                Principal.ALTO_PANTALLA - 2*spriteFont.MeasureString("jJf").Y - Principal.ALTO_PANTALLA/60);
            caja_texto_item = new CajaTexto(spriteFont, texto_item, posicion_texto_item);
            gestionarFondo(nivel);
            base.LoadContent();
        }

        /**
         * Método que crea las cajas con los items del nivel en la posición seleccionada
         **/
        public void cargarItemsCategoria()
        {
            // Each box is a square with a side of one fifth of the screen height. For one to five
            // items, x is chosen so the row of n boxes and n-1 margins is centred. For example, on
            // an 800×600 screen the side is 120 and the margin is 15; with three items x = 400 -
            // 15 - 60 - 120 = 205, so the boxes span 205 to 595 around the centre at 400. With any
            // other count, x stays 0 and the row starts at the left edge.
            int numeroItems = nivel.Elecciones.Count;
            int y = Principal.ALTO_PANTALLA / 50;                       // la posición y de todos va a ser la misma
            int ancho = Principal.ALTO_PANTALLA / 5;                    // el ancho de todas las imagenes va a ser el mismo
            int margen = Principal.ALTO_PANTALLA/40;                    // el margen entre imagenes se queda fijo
            int x = 0;                                                  // la posicion x del primer item

            if (numeroItems == 1)
                x = (Principal.ANCHO_PANTALLA / 2) - (ancho / 2);
            if (numeroItems == 2)
                x = (Principal.ANCHO_PANTALLA / 2) - (ancho) - (margen/2);
            if (numeroItems == 3)
                x = (Principal.ANCHO_PANTALLA / 2) - (margen) - (ancho/2) - ancho;
            if(numeroItems ==4)
                x = (Principal.ANCHO_PANTALLA / 2) - (2*ancho) - (3 * margen / 2);
            if (numeroItems == 5)
                x = (Principal.ANCHO_PANTALLA / 2) - (2*margen) - (ancho / 2)-(2*ancho);

            List<ItemEleccion> items = nivel.Elecciones;
            // The shuffled result is cast back to a list, so it must be a List<ItemEleccion> at
            // run time.
            items = (List<ItemEleccion>)Principal.getInstance().AleatorizarLista(items);     // aleatorizamos los items antes de pintarlos

            foreach (ItemEleccion i in items)
            {
                // cargarTextura returns null when the image file cannot be read, so a box can be
                // created without a texture.
                Texture2D textura = cargarTextura(i.Imagen);
                CajaEleccionUnica item = new CajaEleccionUnica(new Rectangle(x, y, ancho, ancho), textura, i);
                listaItems.Add(item);
                x += ancho + margen;                                            // comprobamos la posición de la siguiente caja
            }
        }

        public override void Update(GameTime gameTime)                  
        {
            // Reset every frame; only a box that reports 2 sets it again, and the hover text is
            // cleared after the loop when none does.
            seEstaTocando = false;
            foreach (CajaEleccionUnica i in listaItems)                 // para cada item del nivel
            {
                // Once the correct item has been chosen, the remaining boxes in this loop and in
                // later frames are no longer checked.
                if (!finalizado)
                {
                    res = i.comprobarSeleccion(gameTime, itemCorrecto); // comprobamos si alguna mano del jugador colisiona con el
                    if (res != 0)
                    {
                        // Any exception from sounds, logging or advancing the level is caught and
                        // dropped, so the loop goes on with the next box.
                        try
                        {
                            if (res == 1)                                       // si hay colisión y es correcto el ítem
                            {
                                if (!finalizado)
                                {
                                    Principal.getInstance().sonidoAciertoPlay();
                                    // A hand result of 1 sets the right hand and 2 sets the left;
                                    // any other value keeps the previous flag. This happens before
                                    // logging because the record reads the flag.
                                    if (i.getManoUsada() == 1)
                                        mano_derecha = true;
                                    else if (i.getManoUsada() == 2)
                                        mano_derecha = false;
                                    crearRegistroAcierto(i.Item.Nombre);
                                    pantallaPrincipalHS.avanzarNivel();             // avanzamos en el nivel correspondiente
                                    // Setting this after avanzarNivel stops a second hit from
                                    // being logged in the same frame.
                                    finalizado = true;
                                    // texto_item only changes in the touching branch, so this box
                                    // shows the last text that was touched. Since seEstaTocando
                                    // stays false here, the box is cleared at the end of this
                                    // Update unless another box reports 2.
                                    posicion_texto_item = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_item).X,
                                    Principal.ALTO_PANTALLA - 2 * spriteFont.MeasureString("jJf").Y - Principal.ALTO_PANTALLA / 60);
                                    caja_texto_item = new CajaTexto(spriteFont, texto_item, posicion_texto_item);
                                }
                            }
                            else if (res == -1)
                            {
                                Principal.getInstance().sonidoFalloPlay();
                                if (i.getManoUsada() == 1)
                                    mano_derecha = true;
                                else if (i.getManoUsada() == 2)
                                    mano_derecha = false;
                                crearRegistroFallo(i.Item.Nombre);
                                posicion_texto_item = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_item).X,
                                    Principal.ALTO_PANTALLA - 2 * spriteFont.MeasureString("jJf").Y - Principal.ALTO_PANTALLA / 60);
                                caja_texto_item = new CajaTexto(spriteFont, texto_item, posicion_texto_item);
                            }
                            else if (res == 2)
                            {
                                seEstaTocando = true;                                       // se esta tocando un item sin haberse confirmado la seleccion
                                // While touching, the text sits one line height above the bottom
                                // edge, lower than the two-line position used in the other
                                // branches.
                                texto_item = i.Item.Texto;
                                posicion_texto_item = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_item).X,
                                    Principal.ALTO_PANTALLA-spriteFont.MeasureString("jJf").Y);
                                caja_texto_item = new CajaTexto(spriteFont, texto_item, posicion_texto_item);
                            }
                        }
                        catch(Exception e)
                        { }
                    }
                }
            }
            if (!seEstaTocando)
                caja_texto_item = null;
            // Runs after the boxes so the base class can add elapsed time, check for cancel and
            // update the description box.
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            // The base content is drawn first, then the boxes, and the hover text last so it
            // appears on top.
            base.Draw(gameTime);
            foreach (CajaEleccionUnica i in listaItems)
                i.Draw(gameTime);
            if (caja_texto_item != null)
            {
                caja_texto_item.Draw(gameTime);
            }
        }

        /**
         * Método que crea los datos de registro para añadir al fichero cuando se ha dado un acierto
         **/
        private void crearRegistroAcierto(String eleccion)
        {
            // Builds parallel arrays of field names and values. The time is the milliseconds since
            // the screen was created, counted by the base class, and the record is sent with the
            // session log path, the level name and the level type.
            String[] parametros = new String[4];
            String[] valores = new String[4];

            parametros[0] = "tiempo";
            parametros[1] = "tipo";
            parametros[2] = "mano";
            parametros[3] = "eleccionSeleccionada";

            valores[0] = tiempo.ToString();
            valores[1] = "acierto";
            if (mano_derecha)
                valores[2] = "Mano Derecha";
            else
                valores[2] = "Mano Izquierda";
            valores[3] = eleccion;
            nivel.RegistrarHS(parametros, valores,pantallaPrincipalHS.path_registro_fichero,nivel.Nombre,nivel.getTipo());
        }

        /**
         * Método que crea los datos de registro para añadir al fichero cuando se ha dado un fallo
         **/
        private void crearRegistroFallo(String eleccion)
        {
            // Same record as a hit, with "fallo" as the type.
            String[] parametros = new String[4];
            String[] valores = new String[4];

            parametros[0] = "tiempo";
            parametros[1] = "tipo";
            parametros[2] = "mano";
            parametros[3] = "eleccionSeleccionada";

            valores[0] = tiempo.ToString();
            valores[1] = "fallo";
            if (mano_derecha)
                valores[2] = "Mano Derecha";
            else
                valores[2] = "Mano Izquierda";
            valores[3] = eleccion;
            nivel.RegistrarHS(parametros, valores,pantallaPrincipalHS.path_registro_fichero,nivel.Nombre,nivel.getTipo());
        }
    }
}
