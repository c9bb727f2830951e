/*
 * Runs the classification minigame screen. The categories of a NivelMJClasificacion are drawn as a
 * centred row of boxes near the top, and the level's items are shuffled into a queue and shown one
 * at a time. On each Update, every category box checks the current item with comprobarSeleccion. A
 * result of 1 removes the item and adds a star, -1 sends the item to the back of the queue, and 2
 * shows that category's caption. Each 1 or -1 is logged through RegistrarMJ. When the queue
 * empties, a Finalizacion takes over Update and Draw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.IO;

namespace Juego_AutGame
{
    public class PantallaMJClasificacion : PantallaPadreMinijuegos
    {
        private NivelMJClasificacion nivel;
        private List<CajaCategoria> categorias;
        private List<CajaItemClasificacion> listaItems;
        /// <summary>
        /// Reassigned with First after every hit or miss, so it is always the head of listaItems.
        /// </summary>
        private CajaItemClasificacion itemActual;
        private Vector2 posicion_texto_item, posicion_texto_categoria;
        private CajaTexto caja_texto_item, caja_texto_categoria;
        private SpriteFont spriteFont;
        private ScoreBar puntuacion;
        /// <summary>
        /// The last result from comprobarSeleccion: 0 does nothing, 1 is logged as a hit, -1 as a
        /// miss, and 2 shows the category caption.
        /// </summary>
        private int res = 0;
        /// <summary>
        /// While play goes on this is null; once it is set, Update and Draw only delegate to it.
        /// </summary>
        private Finalizacion final = null;
        /// <summary>
        /// Ensures only one Finalizacion is built and skips any further category checks once the
        /// game has ended.
        /// </summary>
        private bool finalizado = false;
        /// <summary>
        /// Reset at the start of every Update. If no category returns 2 that frame, the category
        /// caption is cleared.
        /// </summary>
        private bool seEstaTocando = false;
        private String texto_item = "";
        private String texto_categoria = "";

        public PantallaMJClasificacion(NivelMJClasificacion nivel)
        {
            this.nivel = nivel;
            categorias = new List<CajaCategoria>();
            listaItems = new List<CajaItemClasificacion>();
            posicion_texto_item = new Vector2();
            posicion_texto_categoria = new Vector2();
            spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");
            nivel_padre = nivel;
        }

        public override void LoadContent()
        {
            // Categories are built before the items. listaItems is already shuffled, so the first
            // item shown varies. The level needs at least one item, because [0] throws on an empty
            // list.
            cargarItemsCategoria();
            cargarItems();
            itemActual = listaItems[0];

            texto_item = itemActual.Item.Texto;
            // Right-aligns the item caption: X is the screen width minus the text's width. Y
            // leaves two text lines, measured with "jJf", plus a sixtieth of the screen height.
            // With height 600 and a 20-pixel line, Y = 600 - 40 - 10 = 550, one line above the
            // category caption.
            posicion_texto_item = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_item).X,
                                                                        Principal.ALTO_PANTALLA - 2 * spriteFont.MeasureString("jJf").Y - Principal.ALTO_PANTALLA / 60);
            caja_texto_item = new CajaTexto(spriteFont, texto_item, posicion_texto_item);

            // The score bar sits at the bottom-left corner and is given the number of items and a
            // height of one seventeenth of the screen.
            puntuacion = new ScoreBar(new Vector2(0, Principal.ALTO_PANTALLA), listaItems.Count, Principal.ALTO_PANTALLA / 17);
            // If the Kinect fails to start, the main menu opens with the error text; the rest of
            // LoadContent still runs.
            if (!Principal.kinect.arrancarKinect()) Principal.getInstance().cambiarPantalla(new PantallaMenuPrincipal("Fallo con la Kinect. Revísala, por favor."));
            gestionarFondo(nivel);
            base.LoadContent();
        }

        public void cargarItemsCategoria()
        {
            // Boxes are square, with sides of a fifth of the screen height. For a height of 600
            // the side is 120, the gap is 15 and the top margin is 12.
            int num = nivel.ItemsCategorias.Count;
            int origenY = Principal.ALTO_PANTALLA / 50;
            int tamLado = Principal.ALTO_PANTALLA / 5;
            int separacionx = Principal.ALTO_PANTALLA / 40;
            int origenX = 0;
            // Each branch centres a row of one to five boxes. For three boxes on an 800-wide
            // screen, origenX = 400 - 15 - 60 - 120 = 205, giving boxes at 205, 340 and 475, so
            // the middle box is centred on 400. Any other count leaves origenX at 0, and the row
            // starts at the left edge.
            if (num == 1)
            {
                origenX = Principal.ANCHO_PANTALLA / 2 - tamLado / 2;
            }
            else
                if (num == 2)
                {
                    origenX = Principal.ANCHO_PANTALLA / 2 - tamLado - separacionx / 2;
                }
                else
                    if (num == 3)
                    {
                        origenX = Principal.ANCHO_PANTALLA / 2 - separacionx - tamLado / 2 - tamLado;
                    }

                    else
                        if (num == 4)
                        {
                            origenX = Principal.ANCHO_PANTALLA / 2 - 2 * tamLado - 3 * separacionx / 2;
                        }
                        else
                            if (num == 5)
                            {
                                origenX = Principal.ANCHO_PANTALLA / 2 - 2 * separacionx - tamLado / 2 - 2 * tamLado;
                            }

            List < ItemCategoria > item_cats = this.nivel.ItemsCategorias;
            // The categories are shuffled, so their left-to-right order differs between runs.
            item_cats = Principal.getInstance().AleatorizarLista<ItemCategoria>(item_cats);

            foreach (ItemCategoria ite in item_cats)
            {
                Texture2D textura = cargarTextura(ite.Imagen);
                CajaCategoria caja = new CajaCategoria(new Rectangle(origenX, origenY, tamLado, tamLado), textura, ite);
                categorias.Add(caja);

                // Each box starts one side plus one gap to the right of the previous box.
                origenX = origenX + tamLado + separacionx;
            }
        }

        public void cargarItems()
        {

            foreach (ItemClasificacion item in nivel.Items)
            {
                Texture2D textura = cargarTextura(item.Imagen);
                CajaItemClasificacion caja = new CajaItemClasificacion(textura, item);

                listaItems.Add(caja);
            }
            // The queue order, and with it the order in which items are shown, is random.
            listaItems = Principal.getInstance().AleatorizarLista<CajaItemClasificacion>(listaItems);
        }

        private Texture2D cargarTextura(string p)
        {
            Texture2D textura = null;
            try
            {
                // Collapses every doubled backslash in the stored path into a single one.
                string path = p.Replace("\\\\", "\\");
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // The texture is requested at 320 by 240 from the opened file stream.
                    textura = Texture2D.FromStream(Principal.getInstance().GraphicsDevice, stream, 320, 240, true);
                }
            }
            catch (Exception)
            {

            }

            // Returns null when the file cannot be opened or read, because the exception is caught
            // and ignored.
            return textura;

        }

        public override void Update(GameTime gameTime)
        {
            if (final != null) final.Update(gameTime);
            else
            {
                // Only the current item is updated; the others wait in listaItems.
                itemActual.Update(gameTime);

                seEstaTocando = false;
                foreach (CajaCategoria categoria in categorias)
                {
                    if (!finalizado)
                    {

                        // Each category checks whichever item is current. After a hit or a miss
                        // changes itemActual, the remaining categories in this same loop check the
                        // new item.
                        res = categoria.comprobarSeleccion(gameTime, itemActual.Item);
                        if (res != 0)
                        {
                            try
                            {
                                if (res == 1)
                                {
                                    // A hit removes the item for good, so the queue shrinks by
                                    // one. When it was the last item, First throws on the empty
                                    // list, and the catch below starts the end screen.
                                    listaItems.Remove(itemActual);
                                    puntuacion.addStar();
                                    Principal.getInstance().sonidoAciertoPlay();
                                    crearRegistroAcierto(itemActual.Item.Nombre, categoria.ItemCategoria.Nombre);
                                    // Moves to the new head of the queue and rebuilds the item
                                    // caption for it.
                                    itemActual = listaItems.First();

                                    texto_item = itemActual.Item.Texto;
                                    posicion_texto_item = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_item).X,
                                                                                                Principal.ALTO_PANTALLA - 2 * spriteFont.MeasureString("jJf").Y - Principal.ALTO_PANTALLA / 60);
                                    caja_texto_item = new CajaTexto(spriteFont, texto_item, posicion_texto_item);
                                }
                                else
                                    if (res == -1)
                                    {
                                        // Remove followed by Add moves the missed item to the end
                                        // of the queue. For example, [A, B, C] with A missed
                                        // becomes [B, C, A], and B is shown next. With one item
                                        // left, the same item comes back.
                                        listaItems.Remove(itemActual);

                                        listaItems.Add(itemActual);
                                        Principal.getInstance().sonidoFalloPlay();
                                        crearRegistroFallo(itemActual.Item.Nombre, categoria.ItemCategoria.Nombre);
                                        itemActual = listaItems.First();

                                        texto_item = itemActual.Item.Texto;
                                        posicion_texto_item = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_item).X,
                                                                                                    Principal.ALTO_PANTALLA - 2 * spriteFont.MeasureString("jJf").Y - Principal.ALTO_PANTALLA / 60);
                                        caja_texto_item = new CajaTexto(spriteFont, texto_item, posicion_texto_item);
                                    }
                                    else
                                        if (res == 2)
                                        {
                                            // Marks that some category is being touched this
                                            // frame, so its caption is kept.
                                            seEstaTocando = true;
                                            texto_categoria = categoria.ItemCategoria.Texto;
                                            // The category caption is right-aligned on the bottom
                                            // text line, below the item caption.
                                            posicion_texto_categoria = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_categoria).X,
                                                                                                            Principal.ALTO_PANTALLA - spriteFont.MeasureString("jJf").Y);
                                            caja_texto_categoria = new CajaTexto(spriteFont, texto_categoria, posicion_texto_categoria);
                                        }
                            }
                            catch (Exception)
                            {
                                // Any exception in the branch above ends the game, including the
                                // one First throws on an empty queue.
                                if (!finalizado)
                                {
                                    final = new Finalizacion(nivel.Nombre, new PantallaMenuMinijuegos(), "el minijuego de clasificacion");
                                    finalizado = true;
                                }
                            }
                        }
                    }
                }
                // Clears the category caption once no category is being touched.
                if (!seEstaTocando) caja_texto_categoria = null;
            }

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            
            // Draws the score bar, then the categories, then the item, then the captions, so the
            // text ends up on top.
            if (final != null) final.Draw(gameTime);
            else
            {
                puntuacion.Draw(Principal.getInstance().spriteBatch, gameTime);
                foreach (CajaCategoria categoria in categorias)
                    categoria.Draw(gameTime);

                itemActual.Draw(gameTime);
                if (caja_texto_categoria != null)
                {
                    caja_texto_categoria.Draw(gameTime);
                }
                if (caja_texto_item != null)
                {
                    caja_texto_item.Draw(gameTime);
                }
            }

            base.Draw(gameTime);
        }


        #region Registros
        private void crearRegistroAcierto(string item, string categoria)
        {
            // Keys and values are parallel arrays: valores[i] holds the value for claves[i].
            // tiempo and path_registro_fichero are inherited from the base screen.
            string[] claves = new string[5];
            string[] valores = new string[5];
            claves[0] = "tiempo";
            claves[1] = "tipo";
            claves[2] = "mano";
            claves[3] = "itemJuego";
            claves[4] = "categoriaSeleccionada";

            valores[0] = tiempo.ToString();
            valores[1] = "acierto";
            valores[2] = Principal.MANO_DEFECTO;
            valores[3] = item;
            valores[4] = categoria;

            nivel.RegistrarMJ(claves, valores, path_registro_fichero);
        }

        private void crearRegistroFallo(string item, string categoria)
        {
            string[] claves = new string[5];
            string[] valores = new string[5];
            claves[0] = "tiempo";
            claves[1] = "tipo";
            claves[2] = "mano";
            claves[3] = "itemJuego";
            claves[4] = "categoriaSeleccionada";

            // Same record as a hit, except that tipo is "fallo".
            valores[0] = tiempo.ToString();
            valores[1] = "fallo";
            valores[2] = Principal.MANO_DEFECTO;
            valores[3] = item;
            valores[4] = categoria;

            nivel.RegistrarMJ(claves, valores, path_registro_fichero);
        }
        #endregion
    }
}
