/*
 * Plays a social story as a chain of levels linked through SiguienteNivel, hosting one child
 * screen per level. setNivelHS stores the story root and moves to its first level. The screen
 * lifecycle then starts the Kinect, creates the log file and forwards Initialize and LoadContent
 * to that child. Advancing goes through avanzarNivel, or avanzarNivelEleccionLibre for a chosen
 * branch, which queue a Transicion before the next level; after the last level a Finalizacion
 * leads to PantallaMenuHS. Update and Draw serve only one of transition, level screen or ending at
 * a time, in that order.
 */
using Microsoft.Xna.Framework.Input;

namespace Juego_AutGame
{
    public class PantallaHS : Pantalla
    {

        /// <summary>
        /// Story root. Its own SiguienteNivel is the first playable level, its name titles the
        /// ending, and it is passed when creating the log file.
        /// </summary>
        NivelHistoriaSocial nivelhs;
        Nivel nivel_actual;
        PantallaHSPadre pantalla_nivel_actual;

        /// <summary>
        /// While non-null, this blocks the level screen's Update and Draw. It is cleared on the
        /// first frame it reports estaFinalizada.
        /// </summary>
        Transicion transicion = null;
        Finalizacion final = null;

        public string path_registro_fichero = "";
        
        public PantallaHS()
        {
        }

        public void setNivelHS(NivelHistoriaSocial nivel)
        {
            this.nivelhs = nivel;
            this.nivel_actual = nivel;
            empezarNivel();

        }

        public override void Initialize()
        {
            // The first level's screen comes from setNivelHS, which must run before Initialize and
            // LoadContent for that screen to be set up.
            if(pantalla_nivel_actual!=null)pantalla_nivel_actual.Initialize();
            base.Initialize();
        }

        public override void LoadContent()
        {
            // If the Kinect will not start, it is stopped and the game returns to the main menu
            // with a message. The early return skips the log file and the child's LoadContent.
            if (!Principal.kinect.arrancarKinect())
            {
                Principal.kinect.pararKinect();
                Principal.getInstance().cambiarPantalla(new PantallaMenuPrincipal("Fallo con la Kinect. Revísala, por favor."));      
                return;
            }
            path_registro_fichero = Principal.getInstance().crearFicheroRegistro(nivelhs);

            if(pantalla_nivel_actual != null)pantalla_nivel_actual.LoadContent();
            
            base.LoadContent();
        }

        public override void Update(Microsoft.Xna.Framework.GameTime gameTime)
        {
           if(transicion != null){
                transicion.Update(gameTime);
                if (transicion.estaFinalizada) transicion = null;
            }
            else{
                if (pantalla_nivel_actual != null)
                {
                    pantalla_nivel_actual.Update(gameTime);
                }
                else
                {
                    if (final != null) final.Update(gameTime);
                }
            }
                        
            base.Update(gameTime);
        }

        public override void Draw(Microsoft.Xna.Framework.GameTime gameTime)
        {
           if(transicion != null)
           {
               transicion.Draw(gameTime);
           }
           else
           {
               if(pantalla_nivel_actual != null)pantalla_nivel_actual.Draw(gameTime);
               else
               {
                   if(final != null) final.Draw(gameTime);
               }
           }
                       
           base.Draw(gameTime);
        }

        public void avanzarNivel()
        {
            // Moves one step along the chain and queues a transition showing the new level's name,
            // text and type before its screen appears.
            if (nivel_actual.SiguienteNivel!=null)
            {
                nivel_actual = nivel_actual.SiguienteNivel;
                transicion = new Transicion(nivel_actual.Nombre, nivel_actual.Texto, nivel_actual.getTipo());
                // The type strings must match exactly, accents and spaces included, and the cast
                // must fit the level's class or it throws InvalidCastException.
                switch (nivel_actual.getTipo())
                {
                    case "Explicación": pantalla_nivel_actual = new PantallaHSExplicacion(this, (NivelExplicacion)nivel_actual);
                            break;
                    case "Clasificación": pantalla_nivel_actual = new PantallaHSClasificacion(this, (NivelClasificacion)nivel_actual);
                            break;
                    case "Ordenación": pantalla_nivel_actual = new PantallaHSOrdenacion(this, (NivelOrdenacion)nivel_actual);
                            break;
                    case "Colaboración": pantalla_nivel_actual = new PantallaHSColaboracion(this, (NivelColaboracion)nivel_actual);
                            break;
                    case "Elección Libre": pantalla_nivel_actual = new PantallaHSEleccionLibre(this, (NivelEleccionLibre)nivel_actual);
                            break;
                    case "Elección Única": pantalla_nivel_actual = new PantallaHSEleccionUnica(this, (NivelEleccionUnica)nivel_actual);
                            break;
                    default: break;
                }
                // Later levels are created after this screen's own lifecycle has already run, so
                // they are initialised and loaded here straight away.
                if(pantalla_nivel_actual!=null){
                    pantalla_nivel_actual.Initialize();
                    pantalla_nivel_actual.LoadContent();
                }
            }
            else
            {
                // At the end of the chain the level screen is dropped, so Update and Draw fall
                // through to the ending.
                pantalla_nivel_actual = null;
                final = new Finalizacion(nivelhs.Nombre, new PantallaMenuHS(),"la historia");      
            }
        }

        /// <summary>
        /// Método que inicializa la historia.
        /// </summary>
        public bool empezarNivel()
        {
            // Enters the first level with no transition and without initialising its screen, which
            // this screen's Initialize and LoadContent do later. The method returns false in every
            // case.
            if (nivel_actual.SiguienteNivel != null)
            {
                nivel_actual = nivel_actual.SiguienteNivel;
                switch (nivel_actual.getTipo())
                {
                    case "Explicación": pantalla_nivel_actual = new PantallaHSExplicacion(this, (NivelExplicacion)nivel_actual);
                        break;
                    case "Clasificación": pantalla_nivel_actual = new PantallaHSClasificacion(this, (NivelClasificacion)nivel_actual);
                        break;
                    case "Ordenación": pantalla_nivel_actual = new PantallaHSOrdenacion(this, (NivelOrdenacion)nivel_actual);
                        break;
                    case "Colaboración": pantalla_nivel_actual = new PantallaHSColaboracion(this, (NivelColaboracion)nivel_actual);
                        break;
                    case "Elección Libre": pantalla_nivel_actual = new PantallaHSEleccionLibre(this, (NivelEleccionLibre)nivel_actual);
                        break;
                    case "Elección Única": pantalla_nivel_actual = new PantallaHSEleccionUnica(this, (NivelEleccionUnica)nivel_actual);
                        break;
                    default: break;
                }
            }
            return false;
        }
        /// <summary>
        /// Jumps to a level chosen by the caller instead of following SiguienteNivel, so a
        /// free-choice level can branch. It then sets up the transition and the screen the same way
        /// avanzarNivel does.
        /// </summary>
        public void avanzarNivelEleccionLibre(Nivel nivelSiguiente)
        {
            nivel_actual = nivelSiguiente;
            transicion = new Transicion(nivel_actual.Nombre, nivel_actual.Texto, nivel_actual.getTipo());
            switch (nivel_actual.getTipo())
            {
                case "Explicación": pantalla_nivel_actual = new PantallaHSExplicacion(this, (NivelExplicacion)nivel_actual);
                    break;
                case "Clasificación": pantalla_nivel_actual = new PantallaHSClasificacion(this, (NivelClasificacion)nivel_actual);
                    break;
                case "Ordenación": pantalla_nivel_actual = new PantallaHSOrdenacion(this, (NivelOrdenacion)nivel_actual);
                    break;
                case "Colaboración": pantalla_nivel_actual = new PantallaHSColaboracion(this, (NivelColaboracion)nivel_actual);
                    break;
                case "Elección Libre": pantalla_nivel_actual = new PantallaHSEleccionLibre(this, (NivelEleccionLibre)nivel_actual);
                    break;
                case "Elección Única": pantalla_nivel_actual = new PantallaHSEleccionUnica(this, (NivelEleccionUnica)nivel_actual);
                    break;
                default: break;
            }
            if (pantalla_nivel_actual != null)
            {
                pantalla_nivel_actual.Initialize();
                pantalla_nivel_actual.LoadContent();
            }
        }


    }
}
