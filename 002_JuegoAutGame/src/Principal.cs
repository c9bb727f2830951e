/*
 * The game class and shared hub. A single instance from getInstance owns the SpriteBatch, content,
 * sounds and the kinect object, while static fields hold screen size, mouse state, current and
 * previous screens, patients and option flags that other classes read directly. The constructor
 * sizes the window to the display, creates content folders and loads patients, and LoadContent
 * opens patient selection. Each Update refreshes the mouse before the current screen runs, and
 * cambiarPantalla switches screens. crearFicheroRegistro begins a level's XML log for the selected
 * patient.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml;
using System.IO;


namespace Juego_AutGame
{
    public class Principal : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Created on first use by getInstance; the constructor is private, so that method is the
        /// only way to get an instance.
        /// </summary>
        private static Principal instance = null;

        GraphicsDeviceManager graphics;
        public SpriteBatch spriteBatch;        
        

        /// <summary>
        /// These stay zero until the constructor reads the display mode, so anything that uses them
        /// must run after getInstance has been called once.
        /// </summary>
        public static int ANCHO_PANTALLA = 0;
        public static int ALTO_PANTALLA = 0;

        InputSystem input;
        public static MouseState mouseState;
        public static Vector2 posicionMouse;
        /// <summary>
        /// A 1x1 rectangle that follows the pointer, used by buttons for hit tests; it starts off
        /// screen at (-1, -1) until the first Update.
        /// </summary>
        public static Rectangle rectangleMouse;

        public static Pantalla pantalla_actual;
        public static Pantalla pantalla_anterior;
        

        public static List<Paciente> pacientes;
        /// <summary>
        /// Index into pacientes of the selected patient; 0 is the general patient that is added
        /// first.
        /// </summary>
        public static int indice_paciente = 0;

        /// <summary>
        /// After the constructor runs, this is the system drive root followed by AutgameContenido/.
        /// </summary>
        public static string path_base = "";

        public static Kinect kinect;

        public static Boolean SONIDO_ACTIVADO = true;
        public static Boolean REGISTRO_ACTIVADO = true;
        public static string MANO_DEFECTO = "Mano Derecha";

        SoundEffect sonido_acierto;
        SoundEffect sonido_fallo;
        SoundEffect sonido_nivel_superado;
        

        public static Principal getInstance()
        {
            if (instance == null)
                instance = new Principal();
            return instance;
        }

        private Principal() {            
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            ALTO_PANTALLA = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;
            ANCHO_PANTALLA = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;                        

            graphics.PreferredBackBufferHeight = ALTO_PANTALLA;
            graphics.PreferredBackBufferWidth = ANCHO_PANTALLA;



            Window.Title = "Juego AutGame";

            mouseState = Mouse.GetState();
            Mouse.WindowHandle = Window.Handle;
            rectangleMouse = new Rectangle(-1,-1, 1, 1);
            IsMouseVisible = true;

            
            // GetPathRoot of the system folder yields that folder's drive root, so content lives
            // at the top of the system drive.
            path_base = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System) + Path.DirectorySeparatorChar);

            if (!Directory.Exists(path_base + "AutgameContenido"))
                Directory.CreateDirectory(path_base + "AutgameContenido");
            path_base = path_base +"AutgameContenido/";

            if (!Directory.Exists(path_base + "Historias"))
                Directory.CreateDirectory(path_base + "Historias");
            if (!Directory.Exists(path_base + "Ordenadores"))
                Directory.CreateDirectory(path_base + "Ordenadores");            
            if (!Directory.Exists(path_base + "Clasificadores"))
                Directory.CreateDirectory(path_base + "Clasificadores");
            if (!Directory.Exists(path_base + "Pacientes"))
                Directory.CreateDirectory(path_base + "Pacientes");

            // The general patient with Id 0 always comes first, so the list is never empty and
            // index 0 is valid; folders named 0 are skipped below so this patient is not loaded
            // twice.
            pacientes = new List<Paciente>();
            Paciente p = new Paciente("Paciente", "General",DateTime.Today);
            p.Id = 0;
            pacientes.Add(p);
                       

            //---------------------------Cargar los pacientes en la lista----------
            String[] directorios;
            // If the Pacientes folder cannot be listed, only the general patient remains.
            try
            {
            //coger los directorios
            directorios = Directory.GetDirectories(path_base + "/Pacientes/");
                
                                    // Each folder name must be an integer patient Id with an
                                    // index.xml. A folder that fails is skipped, and later
                                    // folders still load.
                                    foreach (string directorio in directorios)
                                    {
                                        //Lo separamos por los \
                                        string[] palabras = directorio.Split('\\', '/');
                                        //Coger el ultimo que es el id
                                        string palabra = palabras[palabras.Length - 1];

                                        //Si no es el paciente general lo cargamos en la lista.
                                        try { if(!palabra.Equals("0")) pacientes.Add(cargarPacienteXML(palabra)); }
                                        catch (Exception) { }

                                    }
                
            }
            catch (Exception e) { }

             

            //------------------Cargar los pacientes en la lista-------------------------

            input = new InputSystem();

        }

        /// <summary>
        /// Expects a paciente element with nombre, apellidos and fecha attributes; a missing
        /// attribute, an unparsable date or a non-numeric id throws, and the constructor catches
        /// that to skip the folder.
        /// </summary>
        public Paciente cargarPacienteXML(String id)
        {
            Paciente paciente;
            String nombre, apellidos, fecha;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path_base + "/Pacientes/" + id + "/index.xml");
            XmlNodeList paciente_nodo = doc.GetElementsByTagName("paciente");

            nombre = paciente_nodo[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            apellidos = paciente_nodo[0].Attributes.GetNamedItem("apellidos").InnerText.Trim();
            fecha = paciente_nodo[0].Attributes.GetNamedItem("fecha").InnerText.Trim();
            // DateTime.Parse uses the current culture, so the stored date must match the machine's
            // date format.
            DateTime fecha_date = DateTime.Parse(fecha);

            
            paciente = new Paciente(nombre, apellidos, fecha_date);
            paciente.Id = int.Parse(id);

            return paciente;
        
        }

        protected override void Initialize()
        {
            Mouse.WindowHandle = Window.Handle;
            base.Initialize();
            // base.Initialize calls LoadContent, which creates the first screen, so this call must
            // stay after it.
            pantalla_actual.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // Exceptions from pararKinect are ignored, so startup goes on even if that call fails.
            kinect = new Kinect();

            try
            {
                kinect.pararKinect();
            }
            catch (Exception e) { }
           

            // The first screen gets only LoadContent here; Initialize calls its Initialize after
            // base.Initialize returns.
            pantalla_actual = new PantallaSeleccionPaciente();
            pantalla_actual.LoadContent();

            sonido_acierto  = Content.Load<SoundEffect>("bien");
            sonido_fallo = Content.Load<SoundEffect>("fallo");
            sonido_nivel_superado = Content.Load<SoundEffect>("aplauso");
        }

        protected override void UnloadContent()
        {
            pantalla_actual.UnloadContent();
        }

        protected override void Update(GameTime gameTime){

            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed) Exit();

            // The mouse is read before the screen updates, so buttons test this frame's pointer
            // position.
            mouseState = Mouse.GetState();
            posicionMouse = new Vector2(mouseState.X, mouseState.Y);
            rectangleMouse.X = (int)posicionMouse.X;
            rectangleMouse.Y = (int)posicionMouse.Y;

            pantalla_actual.Update(gameTime);
            // The kinect object and input are updated only while estaKinectON is true; MenuUp and
            // MenuDown then raise or lower the elevation angle.
            if (kinect.estaKinectON) {
                kinect.Update(gameTime);
                input.Update();
                if (input.MenuUp) kinect.UpElevationAngle();
                if (input.MenuDown) kinect.DownElevationAngle();
            }
            

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime){

            // The kinect output is drawn first, so the current screen is drawn over it.
            GraphicsDevice.Clear(Color.CornflowerBlue);
            if (kinect.estaKinectON)
            {
                kinect.Draw(gameTime);
            }
            pantalla_actual.Draw(gameTime);
            base.Draw(gameTime);
        }

        /// <summary>
        /// A null next screen is ignored. Only the screen from two steps back is unloaded, so the
        /// one just left stays loaded as pantalla_anterior; the new screen is initialized and
        /// loaded before its first Update.
        /// </summary>
        internal void cambiarPantalla(Pantalla pantallaSiguiente)
        {
            if (pantallaSiguiente != null)
            {
                if (pantalla_anterior != null)
                    pantalla_anterior.UnloadContent();

                pantalla_anterior = pantalla_actual;
                pantalla_actual = pantallaSiguiente;
                pantalla_actual.Initialize();
                pantalla_actual.LoadContent();
            }
        }

        internal static void pacienteMenos()
        {
            if(indice_paciente > 0) indice_paciente--;
        }
        internal static void pacienteMas()
        {
            // Example: with 3 patients the index stops at 2, and pacienteMenos stops it at 0.
            if(indice_paciente < pacientes.Count-1) indice_paciente++;
        }

        public void sonidoAciertoPlay() { if (SONIDO_ACTIVADO) { sonido_acierto.Play(); } }
        public void sonidoFalloPlay() { if (SONIDO_ACTIVADO) sonido_fallo.Play(); }
        public void sonidoNivelSuperadoPlay() { if (SONIDO_ACTIVADO) sonido_nivel_superado.Play(); }


        public Rectangle getRectanguloManoDefecto() {
            // Any value of MANO_DEFECTO other than exactly "Mano Derecha" selects the left hand.
            if (MANO_DEFECTO.Equals("Mano Derecha"))
                return kinect.rectangulo_mano_derecha;
            else
                return kinect.rectangulo_mano_izq;
        }

        /// <summary>
        /// An in-place Fisher-Yates shuffle, so the list passed in is changed and that same list is
        /// returned. For 3 items, n=2 swaps slot 2 with a random slot from 0 to 2, then n=1 swaps
        /// slot 1 with slot 0 or 1; a list of 0 or 1 items comes back unchanged.
        /// </summary>
        public System.Collections.Generic.List<T> AleatorizarLista<T>(System.Collections.Generic.List<T> list){
           Random rng = new Random();
           int n = list.Count;
           while (n > 1)
           {
               n--;
               int k = rng.Next(n + 1);
               T value = list[k];
               list[k] = list[n];
               list[n] = value;
           }
           return list;
        }

        public string crearFicheroRegistro(Nivel nivel) {
            if (REGISTRO_ACTIVADO)
            {
                //path donde creo el fichero.
                string path_file_pasado;
                // There is one folder per patient Id under Pacientes, created when missing; a
                // failure to create it is ignored here.
                path_file_pasado = path_base + "Pacientes/" + pacientes[indice_paciente].Id + "/";

                try
                {
                    if (!Directory.Exists(path_file_pasado)) Directory.CreateDirectory(path_file_pasado);
                }
                catch (Exception e) { }



                // Crear el fichero de tipo xml
                string name = indice_paciente + "-" + System.DateTime.Now.ToShortDateString() + "-" + System.DateTime.Now.ToShortTimeString() + "-" + nivel.GetType().ToString() + "-" + nivel.Nombre + ".xml";
                // The name is the patient's list index, date, time, level type and level name;
                // slashes and colons become dots so it is a valid file name, so a time such as
                // 10:30 becomes 10.30.
                name = name.Trim();
                name = name.Replace('/', '.');
                name = name.Replace(':', '.');
                XmlTextWriter myXmlTextWriter = new XmlTextWriter(path_file_pasado + name, System.Text.Encoding.UTF8);

                // escribirInicioRegistro writes the inicio root and closes the writer; the
                // returned path is the file that RegistrarMJ, registrarNivelHS and RegistrarHS
                // later load and save.
                nivel.escribirInicioRegistro(myXmlTextWriter);
                return path_file_pasado + name;
            }
            else return "";
        }

    }
}
