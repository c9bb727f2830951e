/*
 * Runs one collaboration level: the level's items appear as shuffled boxes along the top, and the
 * player must carry them, in ascending Posicion order, to the avatar's hand. Update has two phases
 * switched by hay_objeto_seleccionado: boxes are polled until one is picked for the current order,
 * then only that box is followed while comprobarMano times how long it rests on the hand or back
 * home. A correct delivery shows the item's built image, advances orden_actual, swaps the request
 * phrase and logs a hit; a wrong one logs a fail. Past the last item a completion sequence plays,
 * then the level advances once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Juego_AutGame
{
    /// <summary>
    /// spriteFont, tiempo, mano_derecha, pantallaPrincipalHS, gestionarFondo and cargarTextura are
    /// not declared here and are inherited from PantallaHSPadre.
    /// </summary>
    public class PantallaHSColaboracion : PantallaHSPadre
    {

        // NIVEL COLABORACION
        NivelColaboracion nivel;
        // LISTA DE ITEMS A ORDENAR
        List<CajaColaboracion> ordenaciones;

        // OBJETO SELECCIONADO
        CajaColaboracion cajaItemSeleccionado;
        
        // CAJA DE LA FRASE DE COLABORACION
        CajaTexto caja_frase_pregunta;

        // AVATAR
        Texture2D textura_avatar;
        /// <summary>
        /// Single-pixel texture stretched over rectangles to draw the green hand target and the
        /// white frame behind the built image.
        /// </summary>
        Texture2D textura_pixel;
        /// <summary>
        /// Avatar area: the right fifth of the screen width, from one fifth of the height down to
        /// the bottom.
        /// </summary>
        Rectangle rectangulo_avatar;
        /// <summary>
        /// Drop target: the square on the avatar that a carried item must rest on.
        /// </summary>
        Rectangle rectangulo_mano_avatar;
        /// <summary>
        /// Bottom-left square for the image built so far; texture_imagen_construida stays null
        /// until the first correct delivery, and Draw skips the image until then.
        /// </summary>
        Rectangle rectangulo_imagen_construida;
        Texture2D texture_imagen_construida;


        // VARIABLE PARA GESTIONAR ELECCIONES
        int res = 0;
        /// <summary>
        /// When set, this object receives Update and Draw instead of the sorting logic.
        /// </summary>
        Finalizacion final = null;
        /// <summary>
        /// Set once the level has been advanced; it stops further box polling and a second
        /// avanzarNivel call.
        /// </summary>
        bool finalizado = false;
        /// <summary>
        /// false while boxes are polled for a pick, true while one picked box is being carried.
        /// </summary>
        bool hay_objeto_seleccionado = false;

        // CONTROL TIEMPO
        double tiempo_en_mano = 0;
        /// <summary>
        /// Milliseconds the carried item has spent on its own home rectangle; past 2000 it is
        /// dropped back.
        /// </summary>
        double tiempo_desseleccion = 0;

        // FRASE
        string texto_frase = "";

        // ORDEN ACTUAL
        int orden_actual = 1;

        // IMAGEN CONSTRUIDA
        ColaboracionCompletada cc = null;

        // CONSTRUCTOR
        public PantallaHSColaboracion(PantallaHS pantallaPrincipalHS, NivelColaboracion nivel)
            : base(pantallaPrincipalHS, nivel)
        {
            this.nivel = nivel;
            ordenaciones = new List<CajaColaboracion>();

            // FUENTE
            spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");

            // FRASE
            caja_frase_pregunta = new CajaTexto(spriteFont, texto_frase, new Vector2((int)(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_frase).X), (int)(Principal.ALTO_PANTALLA - 2 * spriteFont.MeasureString(texto_frase).Y - (Principal.ALTO_PANTALLA / 80))), Principal.ANCHO_PANTALLA / 2);

            

            //Texturas
            textura_avatar = Principal.getInstance().Content.Load<Texture2D>("avatar");
            textura_pixel = Principal.getInstance().Content.Load<Texture2D>("singlePixel");

            // Avatar
            rectangulo_avatar = new Rectangle(Principal.ANCHO_PANTALLA - (Principal.ANCHO_PANTALLA / 5),
                                              Principal.ALTO_PANTALLA /5,
                                              Principal.ANCHO_PANTALLA / 5,
                                              Principal.ALTO_PANTALLA /5*4);
            // Hand square at the avatar's left edge, one fifth of its height down, with a side of
            // a third of the avatar width. With a 1000x600 screen the avatar is 200x480 at
            // (800,120) and the hand is 66x66 at (800,216).
            rectangulo_mano_avatar = new Rectangle(rectangulo_avatar.X, rectangulo_avatar.Y + rectangulo_avatar.Height/5, rectangulo_avatar.Width/3, rectangulo_avatar.Width/3);

            // Imagen para construir
            rectangulo_imagen_construida = new Rectangle(Principal.ANCHO_PANTALLA/80, (Principal.ALTO_PANTALLA) - Principal.ALTO_PANTALLA/4 , Principal.ALTO_PANTALLA/4, Principal.ALTO_PANTALLA/4);

        }



        // CARGAR CONTENT
        public override void LoadContent()
        {
            // Boxes are built before the first phrase is chosen; orden_actual starts at 1, so the
            // first request is the item with Posicion 1.
            cargarItemsCategoria();
            cargarSiguienteFrasePedir();
            gestionarFondo(nivel);
            base.LoadContent();
        }

        // CARGAR SIGUIENTE ITEM A PEDIR
        private void cargarSiguienteFrasePedir()
        {
            // Every item is scanned for the one whose Posicion equals orden_actual; if several
            // match the last one wins, and if none does the previous phrase stays.
            foreach (ItemColaboracion item in nivel.Items)
            {
                if (item.Posicion == orden_actual)
                {
                    texto_frase = item.FrasePedir;
                    caja_frase_pregunta.setTexto(texto_frase);
                }
            }

            // Recomputed on each call so the phrase ends at the right edge and its bottom sits
            // ALTO_PANTALLA / 80 above the screen bottom.
            caja_frase_pregunta.setPosicion(new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_frase).X, Principal.ALTO_PANTALLA - spriteFont.MeasureString(texto_frase).Y - (Principal.ALTO_PANTALLA/80)));

        }

        // CARGAR ITEMS DE LA CATEGORIA (Y ALEATORIZARLOS)
        public void cargarItemsCategoria()
        {
            // Boxes are squares of side ALTO/5 with gaps of ALTO/40, centred as a row: the start x
            // is half the screen width minus half of n sides and n-1 gaps. With ALTO 600 and ANCHO
            // 1000, three items give 500 - 15 - 60 - 120 = 305, boxes at 305, 440 and 575, ending
            // at 695, centred on 500. For more than 5 items eje_X stays 0 and the row starts at
            // the left edge.
            int cantidadCategorias = nivel.Items.Count;
            int eje_Y = 0 + Principal.ALTO_PANTALLA / 50;
            int altura_caja = Principal.ALTO_PANTALLA / 5;
            int margen = Principal.ALTO_PANTALLA / 40;

            int eje_X = 0;
            if (cantidadCategorias == 1)
                eje_X = (Principal.ANCHO_PANTALLA / 2) - ((altura_caja) / 2);
            if (cantidadCategorias == 2)
                eje_X = (Principal.ANCHO_PANTALLA / 2) - (altura_caja) - (margen / 2);
            if (cantidadCategorias == 3)
                eje_X = (Principal.ANCHO_PANTALLA / 2) - (margen) - ((altura_caja) / 2) - altura_caja;
            if (cantidadCategorias == 4)
                eje_X = (Principal.ANCHO_PANTALLA / 2) - (2 * altura_caja) - (3 * margen / 2);
            if (cantidadCategorias == 5)
                eje_X = (Principal.ANCHO_PANTALLA / 2) - (2 * margen) - ((altura_caja) / 2) - (2 * altura_caja);

            List<ItemColaboracion> copiaListaItems = nivel.Items;
            // The list returned by AleatorizarLista sets the left-to-right order of the boxes, so
            // screen position is not tied to Posicion.
            copiaListaItems = Principal.getInstance().AleatorizarLista<ItemColaboracion>(copiaListaItems);

            foreach (ItemColaboracion item in copiaListaItems)
            {
                Texture2D texture = cargarTextura(item.Imagen);

                // The fourth argument is a column of squares at the right edge, one per Posicion,
                // stacked upward: y = ALTO - (Posicion * side + margin), so with side 120 and
                // margin 15, Posicion 1 is at y 465 and Posicion 2 at y 345.
                CajaColaboracion cajaColaboracion = new CajaColaboracion(new Rectangle(eje_X, eje_Y, altura_caja, altura_caja), texture, item, new Rectangle(Principal.ANCHO_PANTALLA-altura_caja, (Principal.ALTO_PANTALLA) - (item.Posicion*altura_caja + margen), altura_caja, altura_caja));

                ordenaciones.Add(cajaColaboracion);
                // Each next box starts one side plus one margin further right.
                eje_X += altura_caja + margen;
            }

        }


        // UPDATE
        public override void Update(GameTime gameTime)
        {
            if (final != null)
                final.Update(gameTime);
            else
            {
                // Each box's comprobarSeleccion is given orden_actual; only a result of 1 is acted
                // on, marking that box as carried and switching to the carry phase.
                if (!hay_objeto_seleccionado)
                {
                    foreach (CajaColaboracion caja in ordenaciones)
                    {
                        if (!finalizado)
                        {
                            res = caja.comprobarSeleccion(gameTime, orden_actual);
                            if (res != 0)
                            {
                                try
                                {
                                    // Objeto seleccionado correctamente
                                    if (res == 1)
                                    {
                                        caja.estaSeleccionado = true;
                                        hay_objeto_seleccionado = true;
                                        cajaItemSeleccionado = caja;
                                    }
                                }
                                catch (Exception e)
                                {

                                }
                            }
                        }
                    }
                }
                else
                {
                    // The carried box updates its own position before comprobarMano checks where
                    // it now is.
                    cajaItemSeleccionado.UpdatePosicionSeleccionado();
                    int r = comprobarMano(gameTime);
                    if (r == 1)
                    {
                        // The built image becomes this item's ImagenConstruida, and orden_actual
                        // is increased before the next phrase is loaded, so the request moves on
                        // to the following Posicion.
                        cajaItemSeleccionado.haSidoOrdenado = true;
                        cargarImagenConstruida(cajaItemSeleccionado.ItemColaboracion);
                        orden_actual += 1;
                        cargarSiguienteFrasePedir();
                        cajaItemSeleccionado.estaSeleccionado = false;

                        Principal.getInstance().sonidoAciertoPlay();

                        // mano_derecha is copied from the box before the log entry is written,
                        // because crearRegistroAcierto reads it.
                        mano_derecha = cajaItemSeleccionado.haUsadoDerecha;
                        crearRegistroAcierto(cajaItemSeleccionado.ItemColaboracion.Nombre);

                        hay_objeto_seleccionado = false;

                        // After the last Posicion, when orden_actual equals Items.Count + 1, the
                        // completion sequence starts with the latest built image.
                        if (orden_actual > nivel.Items.Count)
                        {
                            cc = new ColaboracionCompletada(texture_imagen_construida);
                        }
                    }
                    else if (r == -1)
                    {
                        // Wrong item: the carried rectangle is reset to the box's home rectangle,
                        // the fail sound plays and a fail is logged; orden_actual does not change.
                        cajaItemSeleccionado.haSidoOrdenado = false;
                        cajaItemSeleccionado.estaSeleccionado = false;
                        cajaItemSeleccionado.rectangulo_seleccionada = cajaItemSeleccionado.rectangulo_no_seleccionada;

                        Principal.getInstance().sonidoFalloPlay();

                        mano_derecha = cajaItemSeleccionado.haUsadoDerecha;
                        crearRegistroFallo(cajaItemSeleccionado.ItemColaboracion.Nombre);

                        hay_objeto_seleccionado = false;
                    }
                    else if (r == 2)
                    {
                        // Left at home: same reset as for a wrong item, but nothing is played or
                        // logged.
                        cajaItemSeleccionado.haSidoOrdenado = false;
                        cajaItemSeleccionado.rectangulo_seleccionada = cajaItemSeleccionado.rectangulo_no_seleccionada;
                        cajaItemSeleccionado.estaSeleccionado = false;

                        hay_objeto_seleccionado = false;
                    }

                    
                }
            }

            // cc keeps updating until estaFinalizada; finalizado makes avanzarNivel run only once
            // even though this check repeats every frame.
            if (cc != null)
            {
                cc.Update(gameTime);
                if (cc.estaFinalizada)
                {
                    if (!finalizado)
                    {
                        pantallaPrincipalHS.avanzarNivel();
                        finalizado = true;
                    }
                }
            }
               

            base.Update(gameTime);
        }

        // CARGAR LA IMAGEN DE COLABORACION CONSTRUIDA
        private void cargarImagenConstruida(ItemColaboracion itemColaboracion)
        {
            texture_imagen_construida = cargarTextura(itemColaboracion.ImagenConstruida);
        }

        // COMPROBAR LA MANO: Si el item llega a la mano del avatar durante el tiempo límite =1 si es el correcto, =-1 si no; si vuelve a su sitio =2; en espera =0
        private int comprobarMano(GameTime gametime)
        {
            // COMPROBAR COLISION POSICION ACTUAL
            if (cajaItemSeleccionado.rectangulo_seleccionada.Intersects(rectangulo_mano_avatar) || cajaItemSeleccionado.rectangulo_seleccionada.Contains(rectangulo_mano_avatar))
            {
                // Time on the hand builds up from each frame's ElapsedGameTime; at 16 ms per
                // frame, about 107 frames pass 1700 ms.
                tiempo_en_mano += gametime.ElapsedGameTime.Milliseconds;
                if (tiempo_en_mano > 1700)
                {
                    // Both timers restart so the next carried item begins from zero.
                    tiempo_en_mano = 0;
                    tiempo_desseleccion = 0;

                    // Elemento correcto
                    if (cajaItemSeleccionado.ItemColaboracion.Posicion == orden_actual)
                        return 1;
                    // Elemento Incorrecto
                    else
                        return -1;
                }
            }
            // COMPROBAR SI DESELECCIONA
            else if ((!cajaItemSeleccionado.rectangulo_seleccionada.Intersects(rectangulo_mano_avatar)) && cajaItemSeleccionado.rectangulo_seleccionada.Intersects(cajaItemSeleccionado.rectangulo_no_seleccionada))
            {
                // Reached only while the item touches its own home rectangle and not the hand;
                // more than 2000 ms there return 2.
                tiempo_desseleccion += gametime.ElapsedGameTime.Milliseconds;
                if (tiempo_desseleccion > 2000)
                {
                    tiempo_desseleccion = 0;
                    return 2;
                }
            }
            // Away from its home spot the wait to drop the item starts again.
            else
                tiempo_desseleccion = 0;

            // 0 means keep waiting: the item is still being carried.
            return 0;

        }

        // DRAW
        public override void Draw(GameTime gameTime)
        {
            if (final != null)
                final.Draw(gameTime);
            else
            {
                // Pintar cajas items
                foreach (CajaColaboracion caja in ordenaciones)
                {
                    // Boxes are drawn first so the avatar, hand target and built image appear
                    // above them.
                    caja.Draw(gameTime);
                }

                // DIBUJAR AVATAR
                Principal.getInstance().spriteBatch.Begin();
                // Avatar
                Principal.getInstance().spriteBatch.Draw(textura_avatar, rectangulo_avatar, Color.White);
                // Mano
                Principal.getInstance().spriteBatch.Draw(textura_pixel, rectangulo_mano_avatar, Color.Green);

                // The white frame is the image rectangle grown by 2 pixels on every side and drawn
                // first, so a 2-pixel border shows around the image drawn over it.
                if (texture_imagen_construida != null)
                {
                    Principal.getInstance().spriteBatch.Draw(textura_pixel, new Rectangle(rectangulo_imagen_construida.X - 2, rectangulo_imagen_construida.Y - 2, rectangulo_imagen_construida.Width + 4, rectangulo_imagen_construida.Height + 4), Color.White);
                    Principal.getInstance().spriteBatch.Draw(texture_imagen_construida, rectangulo_imagen_construida, Color.White);
                }
                Principal.getInstance().spriteBatch.End();


                // PINTAR FRASE A PEDIR
                if (caja_frase_pregunta != null)
                {
                    // The request phrase is drawn after the avatar batch has ended.
                    caja_frase_pregunta.Draw(gameTime);
                }

            }

            // The completion sequence is drawn last, over everything else.
            if (cc != null)
                cc.Draw(gameTime);


            base.Draw(gameTime);
        }

        // REGISTRO MOVIMIENTOS
        private void crearRegistroAcierto(String item)
        {
            // Headers and values are parallel arrays, each value at its header's index; both go to
            // nivel.RegistrarHS with the level's log file path, name and type.
            String[] cabeceras = new String[4];
            String[] valores = new String[4];
            cabeceras[0] = "tiempo";
            cabeceras[1] = "tipo";
            cabeceras[2] = "mano";
            cabeceras[3] = "itemJuego";
            valores[0] = tiempo.ToString();
            valores[1] = "acierto";
            // The hand column comes from mano_derecha, which Update sets just before calling this.
            if (mano_derecha)
                valores[2] = "Mano Derecha";
            else
                valores[2] = "Mano Izquierda";
            valores[3] = item;
            nivel.RegistrarHS(cabeceras, valores, pantallaPrincipalHS.path_registro_fichero, nivel.Nombre, nivel.getTipo());
        }

        /// <summary>
        /// Same record as crearRegistroAcierto, with tipo "fallo".
        /// </summary>
        private void crearRegistroFallo(String item)
        {
            String[] cabeceras = new String[4];
            String[] valores = new String[4];
            cabeceras[0] = "tiempo";
            cabeceras[1] = "tipo";
            cabeceras[2] = "mano";
            cabeceras[3] = "itemJuego";
            valores[0] = tiempo.ToString();
            valores[1] = "fallo";
            if (mano_derecha)
                valores[2] = "Mano Derecha";
            else
                valores[2] = "Mano Izquierda";
            valores[3] = item;
            nivel.RegistrarHS(cabeceras, valores, pantallaPrincipalHS.path_registro_fichero, nivel.Nombre, nivel.getTipo());
        }

    }
}
