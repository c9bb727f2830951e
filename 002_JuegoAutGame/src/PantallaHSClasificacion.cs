/*
 * Classification level: category boxes line the top of the screen, one item is offered at a time,
 * and the player places it on a category. LoadContent builds the shuffled category boxes and item
 * queue and sizes the score bar to the item count. Each Update asks every category whether the
 * current item was placed there. A right answer removes the item and adds a star, a wrong one
 * sends it to the back of the queue, and touching a category shows its text. Answers are logged
 * through nivel.RegistrarHS, and the level ends through avanzarNivel once the queue runs out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Juego_AutGame
{
    public class PantallaHSClasificacion : PantallaHSPadre
    {
        private NivelClasificacion nivel;
        private List<CajaCategoria> categorias;
        private List<CajaItemClasificacion> listaItems;
        private CajaItemClasificacion itemActual;
        /// <summary>
        /// Last result of comprobarSeleccion, read by the branches in Update as 1 right category,
        /// -1 wrong, 2 being touched, 0 nothing.
        /// </summary>
        private int res = 0;
        private Vector2 posicion_texto_item, posicion_texto_categoria;
        private CajaTexto caja_texto_item, caja_texto_categoria;
        /// <summary>
        /// Set once the level has been handed to avanzarNivel, so no further answers are processed.
        /// </summary>
        private bool finalizado = false;
        /// <summary>
        /// Reset each frame; stays true only if some category reported being touched.
        /// </summary>
        private bool seEstaTocando = false;
        private string texto_item = "";
        private string texto_categoria = "";
        private ScoreBar puntuacion;

        public PantallaHSClasificacion(PantallaHS pantallaPrincipalHS, NivelClasificacion nivel)
            : base(pantallaPrincipalHS, nivel)
        {
            this.nivel = nivel;
            categorias = new List<CajaCategoria>();
            listaItems = new List<CajaItemClasificacion>();
            posicion_texto_item = new Vector2();
            posicion_texto_categoria = new Vector2();
        }

        public override void LoadContent()
        {
            // Items must load before listaItems[0] is read, which needs the level to have at least
            // one item.
            cargarItemsCategoria();
            cargarItems();
            itemActual = listaItems[0];
            texto_item = itemActual.Item.Texto;
            // Right-aligned: x is the screen width minus the measured text width. It sits three
            // line heights plus a sixtieth of the screen above the bottom, leaving room for the
            // category text below.
            posicion_texto_item = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_item).X , Principal.ALTO_PANTALLA - 3 * spriteFont.MeasureString("jJf").Y - Principal.ALTO_PANTALLA / 60);
            caja_texto_item = new CajaTexto(spriteFont, texto_item, posicion_texto_item, Principal.ANCHO_PANTALLA / 2);
            // One star per item, so the bar is full once every item has been placed correctly.
            puntuacion = new ScoreBar(new Vector2(0, Principal.ALTO_PANTALLA), listaItems.Count, Principal.ALTO_PANTALLA / 17);
            gestionarFondo(nivel);
            base.LoadContent();
        }

        public void cargarItemsCategoria()
        {
            int numCategorias = nivel.ItemsCategorias.Count;
            int altoCategoria = Principal.ALTO_PANTALLA / 50;
            int tamañoCaja = Principal.ALTO_PANTALLA / 5;
            int holgura = Principal.ALTO_PANTALLA / 40;
            // For one to five boxes this centers the row, whose total width is n boxes plus n-1
            // gaps. On a 640 by 480 screen, boxes are 96 px and gaps are 12 px. For three
            // categories limiteIzdo = 320 - 12 - 48 - 96 = 164, so boxes start at 164, 272 and
            // 380, and the row ends at 476, centered on 320. With more than five boxes it stays 0.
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

            List<ItemCategoria> itemCategorias = nivel.ItemsCategorias;
            // Boxes are laid out in the order of the list AleatorizarLista returns.
            itemCategorias = Principal.getInstance().AleatorizarLista<ItemCategoria>(itemCategorias);
            Texture2D tex;
            CajaCategoria naux;

            foreach (ItemCategoria item in itemCategorias)
            {
                tex = cargarTextura(item.Imagen);
                naux = new CajaCategoria(new Rectangle(limiteIzdo, altoCategoria, tamañoCaja, tamañoCaja), tex, item);
                categorias.Add(naux);
                limiteIzdo += tamañoCaja + holgura;
            }
        }

        public void cargarItems()
        {
            Texture2D tex;
            CajaItemClasificacion caux;
            foreach (ItemClasificacion item in nivel.Items)
            {
                tex = cargarTextura(item.Imagen);
                caux = new CajaItemClasificacion(tex, item);
                listaItems.Add(caux);
            }
            // The queue is the list AleatorizarLista returns, served from its front.
            listaItems = Principal.getInstance().AleatorizarLista<CajaItemClasificacion>(listaItems);
        }

        public override void Update(GameTime gameTime)
        {
            itemActual.Update(gameTime);

            seEstaTocando = false;
            foreach (CajaCategoria categoria in categorias)
            {
                // After the level has ended the loop still runs but skips every category.
                if (!finalizado)
                {
                    res = categoria.comprobarSeleccion(gameTime, itemActual.Item);
                    if (res != 0)
                    {
                        try
                        {
                            if (res == 1)
                            {
                                // A correct item leaves the queue for good; its star, sound and
                                // log entry come before the next item is taken.
                                listaItems.Remove(itemActual);
                                puntuacion.addStar();
                                Principal.getInstance().sonidoAciertoPlay();
                                // When the last item has just been placed, First() then throws
                                // InvalidOperationException on the empty list, and the catch below
                                // turns that into the end of the level.
                                crearRegistroAcierto(itemActual.Item.Nombre, categoria.ItemCategoria.Nombre);
                                // pass item to next
                                itemActual = listaItems.First();
                                texto_item = itemActual.Item.Texto;
                                posicion_texto_item = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_item).X, Principal.ALTO_PANTALLA - 3 * spriteFont.MeasureString("jJf").Y - Principal.ALTO_PANTALLA / 60);
                                caja_texto_item = new CajaTexto(spriteFont, texto_item, posicion_texto_item, Principal.ANCHO_PANTALLA / 2);
                            }
                            else if (res == -1)
                            {
                                //item goes to end
                                listaItems.Remove(itemActual);
                                // Removing then adding moves the missed item to the back, so the
                                // next one is offered; with a single item left, the same one
                                // returns.
                                listaItems.Add(itemActual);
                                Principal.getInstance().sonidoFalloPlay();
                                crearRegistroFallo(itemActual.Item.Nombre, categoria.ItemCategoria.Nombre);
                                itemActual = listaItems.First();
                                texto_item = itemActual.Item.Texto;
                                posicion_texto_item = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_item).X, Principal.ALTO_PANTALLA - 3 * spriteFont.MeasureString("jJf").Y - Principal.ALTO_PANTALLA / 60);
                                caja_texto_item = new CajaTexto(spriteFont, texto_item, posicion_texto_item, Principal.ANCHO_PANTALLA / 2);
                            }
                            else if (res == 2)
                            {
                                //get text from categoria
                                seEstaTocando = true;
                                texto_categoria = categoria.ItemCategoria.Texto;
                                // Category text is right-aligned one line height above the bottom
                                // edge, beneath the item text.
                                posicion_texto_categoria = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_categoria).X, Principal.ALTO_PANTALLA - spriteFont.MeasureString("jJf").Y);
                                caja_texto_categoria = new CajaTexto(spriteFont, texto_categoria, posicion_texto_categoria, Principal.ANCHO_PANTALLA / 2);
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception in the branches above ends the level, including the
                            // empty queue after the last correct answer. The flag keeps
                            // avanzarNivel to a single call.
                            if (!finalizado)
                            {
                                pantallaPrincipalHS.avanzarNivel();
                                finalizado = true;
                            }
                        }
                    }
                }
            }
            if (!seEstaTocando)
            {
                //clear text if no category is being touched
                caja_texto_categoria = null;
            }
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            // Base drawing goes first, so everything below is drawn over it.
            base.Draw(gameTime);
            puntuacion.Draw(Principal.getInstance().spriteBatch, gameTime);
            foreach (CajaCategoria ca in categorias)
                ca.Draw(gameTime);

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

        private void crearRegistroAcierto(string item, string categoria)
        {
            // Header and row share five columns: elapsed time, result, hand, item name and chosen
            // category. The hand is always Principal.MANO_DEFECTO here.
            string[] cab = new string[5];
            string[] reg = new string[5];

            cab[0] = "tiempo";
            cab[1] = "tipo";
            cab[2] = "mano";
            cab[3] = "itemJuego";
            cab[4] = "categoriaSeleccionada";

            reg[0] = tiempo.ToString();
            reg[1] = "acierto";
            reg[2] = Principal.MANO_DEFECTO;
            reg[3] = item;
            reg[4] = categoria;

            nivel.RegistrarHS(cab, reg, pantallaPrincipalHS.path_registro_fichero, nivel.Nombre, nivel.getTipo());
        }

        private void crearRegistroFallo(string item, string categoria)
        {
            // Same columns as crearRegistroAcierto, with the result fallo.
            string[] cab = new string[5];
            string[] reg = new string[5];

            cab[0] = "tiempo";
            cab[1] = "tipo";
            cab[2] = "mano";
            cab[3] = "itemJuego";
            cab[4] = "categoriaSeleccionada";

            reg[0] = tiempo.ToString();
            reg[1] = "fallo";
            reg[2] = Principal.MANO_DEFECTO;
            reg[3] = item;
            reg[4] = categoria;

            nivel.RegistrarHS(cab, reg, pantallaPrincipalHS.path_registro_fichero, nivel.Nombre, nivel.getTipo());
        }

    }
}
