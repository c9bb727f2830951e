#region namespace
using System;
using System.Linq;
using Microsoft.Kinect;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Juego_AutGame
{
    public class Kinect
    {
        #region fields
        #region Public fields
        public Microsoft.Xna.Framework.Vector2 mano_derecha;
        public Microsoft.Xna.Framework.Vector2 mano_izquierda;
        public Microsoft.Xna.Framework.Vector2 cabeza;

        public Microsoft.Xna.Framework.Rectangle rectangulo_mano_derecha;
        public Microsoft.Xna.Framework.Rectangle rectangulo_mano_izq;
        public bool estaKinectON;
        private Microsoft.Xna.Framework.Color colorFondo;
        public Microsoft.Xna.Framework.Color ColorFondo
        {
            set { colorFondo = value; }
            get { return colorFondo; }
        }
        public bool estaColorFondoActivado = false;
        #endregion
        #region Protected fields
        private double bufferTimeMovimientoCamara = 0.0f;
        //! Active Kinect sensor
        private KinectSensor m_oKinectSensor = null;
        private bool m_bInitKinectSensor = false;
        private int m_nElevationAngle = 0;

        //! Format to Color buffer
        private ColorImageFormat m_oColorImageFormat = ColorImageFormat.Undefined;
        //! Format to Depth buffer
        private DepthImageFormat m_oDepthImageFormat = DepthImageFormat.Undefined;

        //! color image with
        private int m_nColorImageWidth = 0;
        //! useful for RGB Mapping color image to depth image
        private int m_nColorImageHeight = 0;
        //! the bitmap will have a BGRA format (blue pixel first, then green, then red then unused alpha byte)
        private int m_nBytesPerPixel = 0;
        //! depth image with
        private int m_nDepthImageWidth = 0;
        //! depth image height
        private int m_nDepthImageHeight = 0;

        //! Skeletons read from the last skeleton frame
        private Skeleton[] m_pSkeletons = null;
        //! Active skeleton being tracked
        private Skeleton m_oActiveSkeleton = null;
        private int m_nActiveSkeletonNumber = 0;

        private byte[] m_pbyBufferImage = null;
        private short[] m_psBufferDepth = null;

        private Vector2 m_oVec2ImgCoordHead;
        private Vector2 m_oVec2ImgCoordHandLeft;
        private Vector2 m_oVec2ImgCoordHandRight;
        private Vector2 m_oVec2ImgCoordFootLeft;
        private Vector2 m_oVec2ImgCoordFootRight;
        private ColorImagePoint[] m_pColorImagePoints = null;

        private Rectangle m_oRectUserInside;

        private Rectangle m_oRectFullScreen;
        private Rectangle m_oRectInteractionArea;
        private Vector2 m_oVec2GlobalScale = new Vector2(1, 1);

        //Texture 2D
        private bool m_bViewTexKinect = false;
        private Texture2D m_oTex2DBackgroundGame = null;
        private Texture2D m_oTex2DKinectImage = null;
        private Texture2D m_oTex2DKinectImageMask = null;
        private Color[] m_oBitmapKinectImage = null;
        private Color[] m_oBitmapKinectImageMask = null;
        private bool[] m_abIsUserPixel = null;
        #endregion

        #endregion
        #region constructors
        public Kinect()
        {
            mano_derecha = new Vector2(0,0); 
            mano_izquierda = new Vector2(0,0); 
            // Hand rectangles start at -1, -1, off screen, until a hand position is mapped; sides
            // are 1/30 and 1/40 of the screen height.
            rectangulo_mano_derecha = new Rectangle(-1, -1, Principal.ALTO_PANTALLA/30, Principal.ALTO_PANTALLA/30);
            rectangulo_mano_izq = new Rectangle(-1, -1, Principal.ALTO_PANTALLA/40, Principal.ALTO_PANTALLA/40);
            cabeza = new Vector2(0, 0);
            m_oTex2DBackgroundGame = Principal.getInstance().Content.Load<Texture2D>("fondo_blanco");
            int angle = 0;
            // No sensor exists yet, so this only returns false; the stored angle stays 0.
            SetElevationAngle(angle);
            m_oVec2GlobalScale.X = 1f;
            m_oVec2GlobalScale.Y = 1f;

            m_oRectFullScreen = new Rectangle(0, 0, Principal.ANCHO_PANTALLA, Principal.ALTO_PANTALLA);

            // Aspect ratio of the screen, used to size the interaction area at three quarters of
            // the screen width, starting one eighth in from the left.
            float ratio = m_oRectFullScreen.Width / ((float)m_oRectFullScreen.Height);

            float w = m_oRectFullScreen.Width * 6f / 8f;
            float h = w / ratio;
            m_oRectInteractionArea = new Rectangle(m_oRectFullScreen.Width / 8, 0, (int)w, (int)h);
             
            // Scale relative to a 1920x1080 reference layout.
            m_oVec2GlobalScale.X = m_oRectFullScreen.Width / 1920f;
            m_oVec2GlobalScale.Y = m_oRectFullScreen.Height / 1080f;
        }
        #endregion  
        /// <summary>
        /// Picks the first connected sensor, enables skeleton, color (640x480) and depth (320x240)
        /// streams and starts it; returns false if no sensor is present or enabling fails.
        /// </summary>
        private bool setupKinect()
        {
            m_bInitKinectSensor = false;

            //Get first Kinect Sensor
            if (KinectSensor.KinectSensors.Count == 0)
                return false;

            m_oKinectSensor = KinectSensor.KinectSensors[0];

            m_oColorImageFormat = ColorImageFormat.Undefined;
            m_oDepthImageFormat = DepthImageFormat.Undefined;

            try
            {
                //Enable streams
                m_oKinectSensor.SkeletonStream.Enable();


                m_oKinectSensor.ColorStream.Enable(ColorImageFormat.RgbResolution640x480Fps30);



                m_oKinectSensor.ColorStream.Enable();

                m_oKinectSensor.DepthStream.Enable(DepthImageFormat.Resolution320x240Fps30);

                m_oKinectSensor.DepthStream.Enable();

                m_oKinectSensor.Start();

                SetElevationAngle(m_nElevationAngle);

                //Reference viewed skeletonpixels by sensor
                m_oRectUserInside.X = 640;
                m_oRectUserInside.Y = 480;
                m_oRectUserInside.Width = 0;
                m_oRectUserInside.Height = 0;
            }
            catch (Exception)
            {
                return false;
            }

            // The frame handler is subscribed only after a successful start, and
            // m_bInitKinectSensor is set last so the joint queries stay inactive until then.
            m_oKinectSensor.AllFramesReady += new EventHandler<AllFramesReadyEventArgs>(kinect_sensor_AllFramesReady);

            m_bInitKinectSensor = true;
            return true;
        }
        /// <summary>
        /// pone el fondo que el programador quiera que se vea al final, detrás de la máscara del cuerpo
        /// </summary>
        /// <param name="nuevoFondo"></param>
        public void setFondo(Texture2D nuevoFondo)
        {
            estaColorFondoActivado = false;
            // Only a 640x480 texture is accepted, matching the color image size; anything else,
            // including null, falls back to the white background.
            if (nuevoFondo != null && nuevoFondo.Width == 640 && nuevoFondo.Height == 480)
                m_oTex2DBackgroundGame = nuevoFondo;
            else
                m_oTex2DBackgroundGame = Principal.getInstance().Content.Load<Texture2D>("fondo_blanco");

        }
        //Event method for fresh Kinect sensor read
        void kinect_sensor_AllFramesReady(object sender, AllFramesReadyEventArgs e)
        {

            //Unsuscribe the event
            m_oKinectSensor.AllFramesReady -= new EventHandler<AllFramesReadyEventArgs>(kinect_sensor_AllFramesReady);


            // Get Skeleton Frame. Skeleton Frame is data that contains props
            using (SkeletonFrame oSkeletonFrame = e.OpenSkeletonFrame())
            {
                if (oSkeletonFrame == null)
                {
                    ClearKinectImageMask();
                    m_oKinectSensor.AllFramesReady += new EventHandler<AllFramesReadyEventArgs>(kinect_sensor_AllFramesReady);
                    return;
                }

                //Read skeleton data from Skeleton Stream
                m_pSkeletons = new Skeleton[oSkeletonFrame.SkeletonArrayLength]; //Alocate pointer to analize frames
                oSkeletonFrame.CopySkeletonDataTo(m_pSkeletons);  //Fill the buffer with skeleton frame
            }

            // 0 means no active skeleton; otherwise this is array index + 1, which is the value
            // the depth player index uses.
            m_nActiveSkeletonNumber = 0; //Unvalid number of skeleton. The entire users are from [1 .. SkeletonArrayLength]
            // Only the first tracked skeleton is taken; the loop stops as soon as one is found.
            for (int s = 0; s < m_pSkeletons.Length && m_nActiveSkeletonNumber == 0; s++)
            {
                if (m_pSkeletons[s].TrackingState == SkeletonTrackingState.Tracked)
                {
                    m_nActiveSkeletonNumber = s + 1;
                    // m_oActiveSkeleton is not cleared when no skeleton is tracked, so it keeps
                    // the last tracked one.
                    m_oActiveSkeleton = m_pSkeletons[s];
                }
            }

            using (ColorImageFrame oColorImageFrame = e.OpenColorImageFrame())
            {
                if (oColorImageFrame == null)
                {
                    m_oColorImageFormat = ColorImageFormat.Undefined;
                    m_nColorImageWidth = 0;
                    m_nColorImageHeight = 0;
                    m_nBytesPerPixel = 0;
                    ClearKinectImageMask();
                    m_oKinectSensor.AllFramesReady += new EventHandler<AllFramesReadyEventArgs>(kinect_sensor_AllFramesReady);
                    return;
                }

                //Copy some image global properties
                m_oColorImageFormat = oColorImageFrame.Format;
                m_nColorImageWidth = oColorImageFrame.Width;
                m_nColorImageHeight = oColorImageFrame.Height;
                m_nBytesPerPixel = oColorImageFrame.BytesPerPixel;
                ColorImageFrameToTextures(oColorImageFrame);

            }

            using (DepthImageFrame oDepthImageFrame = e.OpenDepthImageFrame())
            {
                if (oDepthImageFrame == null)
                {
                    m_oDepthImageFormat = DepthImageFormat.Undefined;
                    m_nDepthImageWidth = 0;
                    m_nDepthImageHeight = 0;
                    ClearKinectImageMask();
                    m_oKinectSensor.AllFramesReady += new EventHandler<AllFramesReadyEventArgs>(kinect_sensor_AllFramesReady);
                    return;
                }

                //Copy some image global properties
                m_oDepthImageFormat = oDepthImageFrame.Format;
                m_nDepthImageWidth = oDepthImageFrame.Width;
                m_nDepthImageHeight = oDepthImageFrame.Height;

                // Buffers are allocated once from the first frame's size and reused, so they
                // assume the stream format never changes while running.
                if (m_psBufferDepth == null) //Copy some image global properties
                    m_psBufferDepth = new short[oDepthImageFrame.Width * oDepthImageFrame.Height];

                if (m_pColorImagePoints == null)
                    m_pColorImagePoints = new ColorImagePoint[oDepthImageFrame.Width * oDepthImageFrame.Height]; //Allocate Pixels

                oDepthImageFrame.CopyPixelDataTo(m_psBufferDepth); //Fill the buffer with pixel data

                //Now, with the skeleton, body and colored image in memory, update the image with a mask
                if (m_nActiveSkeletonNumber != 0 && m_psBufferDepth != null && m_oBitmapKinectImageMask != null && m_oColorImageFormat != ColorImageFormat.Undefined)
                {
                    // Fills m_abIsUserPixel and recomputes m_oRectUserInside, which the smoothing
                    // pass below depends on.
                    UpdateFlagPixelsUser(m_nColorImageWidth, m_nDepthImageWidth, m_oColorImageFormat, m_oDepthImageFormat); //Body of user inside image

                    //Update the image mask
                    int nRightDown_x = m_oRectUserInside.X + m_oRectUserInside.Width;
                    int nRightDown_y = m_oRectUserInside.Y + m_oRectUserInside.Height;

                    // Every pixel not written by the smoothing pass must be transparent, so the
                    // mask is cleared before the pass.
                    System.Array.Clear(m_oBitmapKinectImageMask, 0, m_oBitmapKinectImageMask.Length);

                    //Inflate the user rectangle in pixels to apply a smoothing variable mask

                    int nDeepth = 5; //Inner pixels of the user rectangle area to avoid special borders
                    // Number of neighbours in the square window around a pixel, excluding the
                    // pixel itself: (5*2+1)^2 - 1 = 120.
                    int nNumNeigbors = ((nDeepth * 2) + 1) * ((nDeepth * 2) + 1) - 1;

                    // The user box is grown so the soft edge can spread outside the body, then
                    // clamped so the whole neighbour window of every scanned pixel stays inside
                    // the color image; without the clamp the window indices would run past the
                    // buffer edges.
                    m_oRectUserInside.Inflate(nDeepth, nDeepth);
                    if (m_oRectUserInside.X - nDeepth < 0)
                        m_oRectUserInside.X = nDeepth;
                    if (m_oRectUserInside.Y - nDeepth < 0)
                        m_oRectUserInside.Y = nDeepth;
                    // The right and bottom limits were taken before inflating, so only the clamp
                    // moves them; they are kept at least nDeepth + 1 pixels from the image edge.
                    if (nRightDown_x + nDeepth >= m_nColorImageWidth)
                        nRightDown_x = m_nColorImageWidth - nDeepth - 1;
                    if (nRightDown_y + nDeepth >= m_nColorImageHeight)
                        nRightDown_y = m_nColorImageHeight - nDeepth - 1;

                    //Doble recorrido
                    //Sumando todos los pixeles "Color.White" que rodean a un pixel en escala de grises
                    //sacamos la media para saber si el pixel es de borde y por tanto hacer un efecto difuminado

                    //Uso la mascara para ver lo que no es usuario mediante estas lineas
                    for (int y = m_oRectUserInside.Y; y < nRightDown_y; y++)
                    {
                        // Linear index of the first scanned pixel in this row of the color buffer;
                        // it is advanced by one for every x below.
                        int nColorImagePoint = y * m_nColorImageWidth + m_oRectUserInside.X;

                        //Scan exactly only image pixel within user rectangle area (very fast)
                        for (int x = m_oRectUserInside.X; x < nRightDown_x; x++)
                        {
                            //Pixel from color image buffer

                            int nNumWhiteNeigbors = nNumNeigbors;
                            for (int m = y - nDeepth; m <= y + nDeepth; m++)
                            {
                                // Walks the (2*5+1)^2 = 121 window around (x, y) row by row; the
                                // window offset starts at the left column and
                                // nNeigborColorImagePoint is advanced once per column so it tracks
                                // k without recomputing the index.
                                int nNeigborColorImagePoint = m * m_nColorImageWidth + (x - nDeepth);

                                for (int k = x - nDeepth; k <= x + nDeepth; k++)
                                {
                                    // The centre pixel itself is excluded, which is why
                                    // nNumNeigbors is 120 and not 121.
                                    if (nNeigborColorImagePoint != nColorImagePoint)
                                    {
                                        if (m_abIsUserPixel[nNeigborColorImagePoint] == true)
                                            nNumWhiteNeigbors--;
                                    }
                                    nNeigborColorImagePoint++;

                                }
                            }

                            // No neighbour belongs to the user, so this pixel stays transparent in
                            // the cleared mask; the index must still advance before continuing or
                            // every later pixel in the row would be shifted.
                            if (nNumWhiteNeigbors == nNumNeigbors)
                            {
                                nColorImagePoint++;
                                continue;
                            }



                            int nTmpColor = nColorImagePoint * m_nBytesPerPixel;

                            // Alpha grows with the share of user neighbours and is then doubled,
                            // so half the window being user already gives full opacity. Example:
                            // 30 user neighbours give 30*255/120 = 63, doubled to 126; 70 give
                            // 148, doubled to 296 and clamped to 255 below.
                            int nAlpha = (nNumNeigbors - nNumWhiteNeigbors) * 255 / nNumNeigbors;
                            nAlpha *= 2;
                            // Bytes are read as B, G, R from the BGRA buffer, so offsets +2, +1
                            // and +0 give red, green and blue; pixels flagged as user are always
                            // fully opaque regardless of the neighbour count.
                            m_oBitmapKinectImageMask[nColorImagePoint] = Color.FromNonPremultiplied((int)m_pbyBufferImage[nTmpColor + 2], (int)m_pbyBufferImage[nTmpColor + 1], (int)m_pbyBufferImage[nTmpColor], m_abIsUserPixel[nColorImagePoint] || nAlpha > 255 ? 255 : nAlpha);

                            nColorImagePoint++;
                        }
                    }

                    //Copy the filled mask
                    m_oTex2DKinectImageMask.SetData<Color>(m_oBitmapKinectImageMask);
                }
                else
                {
                    ClearKinectImageMask();

                }

            }

            m_oKinectSensor.AllFramesReady += new EventHandler<AllFramesReadyEventArgs>(kinect_sensor_AllFramesReady);
        }
        //Determine if a skeleton joint of User is Inferred or Tracked
        public bool IsJointTracked(Skeleton oSkeleton, JointType eJointType, bool bAlsoInferred)
        {
            //If Kinect sensor is not ready, return false
            if (!m_bInitKinectSensor || oSkeleton == null)
                return false;

            Joint oJoint = oSkeleton.Joints[eJointType];
            if (bAlsoInferred)
                return oJoint.TrackingState == JointTrackingState.Tracked || oJoint.TrackingState == JointTrackingState.Inferred;


            return oJoint.TrackingState == JointTrackingState.Tracked;
        }
        //Get image coordinate of a joint position of User skeleton mapping to the
        //converted coordinate system from depth points to image colors points
        //Com n oOffsetCoordination you can translate the position relative to some
        //2D Display (if on picture of screen we are only see the half of the body from 
        //right person, we must be offset the coordinated relative a shifting to left.
        public Vector2 GetImageCoordsJoint(Skeleton oSkeleton, JointType eJointType, Vector2 oVec2Offset, Vector2 oVec2Scale)
        {

            // (-10000, -10000) marks an unavailable position, far outside any screen.
            if (!m_bInitKinectSensor || oSkeleton == null || m_oColorImageFormat == ColorImageFormat.Undefined)
            {
                return new Vector2(-10000, -10000);
            }

            Joint oJoint = oSkeleton.Joints[eJointType];
            ColorImagePoint oCIP = m_oKinectSensor.MapSkeletonPointToColor(oJoint.Position, m_oColorImageFormat);

            // The color pixel position is first scaled, then offset, so the offset is in screen
            // units.
            Vector2 oVec2Result = new Vector2(oCIP.X, oCIP.Y);
            oVec2Result.X *= oVec2Scale.X;
            oVec2Result.Y *= oVec2Scale.Y;
            oVec2Result.X += oVec2Offset.X;
            oVec2Result.Y += oVec2Offset.Y;

            return oVec2Result;

        }

        // Allows the game to run logic such as updating the world,
        // checking for collisions, gathering input, and playing audio.
        public void Update(GameTime gameTime)
        {
            UpdatePositionHeadHandsFeet();
        }
        

        // This is called when the game should draw itself.
        public void Draw(GameTime gameTime)
        {
            // The background texture, when present, covers the whole screen, so this clear colour
            // only shows without one.
            Principal.getInstance().GraphicsDevice.Clear(Color.CornflowerBlue);

            SpriteBatch spriteBatch = Principal.getInstance().spriteBatch;
            spriteBatch.Begin();
            if (m_oTex2DBackgroundGame != null)
                spriteBatch.Draw(m_oTex2DBackgroundGame, m_oRectFullScreen, Color.White);
            #region dibujado_color_amarillo
            //Pone el fondo en amarillo ya que lo tienen que pintar los dibujos

            if (estaColorFondoActivado)
                spriteBatch.Draw(m_oTex2DBackgroundGame, m_oRectFullScreen, colorFondo);
            #endregion
            #region dibujado_imagen_cuerpo_detectado
            if (m_bViewTexKinect)
            {
                //We considerate the area of photo actively from tracking device 
                if (m_oTex2DKinectImage != null)
                {
                    // The image is drawn three quarters of the screen wide, starting one eighth in
                    // from the left, with its height following the image aspect ratio;
                    // UpdatePositionHeadHandsFeet uses the same rectangle so joints line up with
                    // the picture.
                    float ratio = (float)m_oTex2DKinectImage.Width / ((float)m_oTex2DKinectImage.Height);

                    float w = m_oRectFullScreen.Width * 6f / 8f;
                    float h = w / ratio;
                    Rectangle rectangle = new Rectangle(m_oRectFullScreen.Width / 8, 0, (int)w, (int)h);

                    spriteBatch.Draw(m_oTex2DKinectImage, rectangle, Color.White);
                }

            }
            else
            {
                //Never we need the image kinect, we are only need the skeleton mask 640x480 pixels
                if (m_oActiveSkeleton != null)
                {
                    if (m_oTex2DKinectImageMask != null)
                    {
                        float ratio = (float)m_oTex2DKinectImageMask.Width / ((float)m_oTex2DKinectImageMask.Height);

                        float w = m_oRectFullScreen.Width * 6f / 8f;
                        float h = w / ratio;
                        Rectangle rectangle = new Rectangle(m_oRectFullScreen.Width / 8, 0, (int)w, (int)h);

                        spriteBatch.Draw(m_oTex2DKinectImageMask, rectangle, Color.White);

                    }
                }
            }
            #endregion
            spriteBatch.End();
        }
        #region Central methods
        public bool arrancarKinect()
        {
            estaColorFondoActivado = false;
            bool arrancado = false;
            try
            {
                // If setupKinect returned false before a sensor was picked, m_oKinectSensor is
                // null and setting the angle throws, which is caught and reported as false.
                arrancado = setupKinect();
                // The tilt is set directly here, so m_nElevationAngle can differ from the real
                // angle.
                m_oKinectSensor.ElevationAngle = 17;
                estaKinectON = true;
            }
            catch (Exception)
            {
                return false;
            }
            return arrancado;
        }
        public bool pararKinect()
        {
            try
            {
                m_oKinectSensor.Stop();
                m_oKinectSensor.Dispose();
                ClearKinectImageMask();

                estaKinectON = false;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Accumulates elapsed seconds into dElapsedTime and reports whether the minimum has been
        /// reached; the caller is responsible for resetting the accumulator.
        /// </summary>
        private bool IsElapsedTime(GameTime gameTime, ref double dElapsedTime, double dMinElapsedTime)
        {
            dElapsedTime += gameTime.ElapsedGameTime.TotalSeconds;
            return dElapsedTime >= dMinElapsedTime;
        }
        #endregion
        #region kinect methods
        //Close Kinect sensor (it's recommended to stop using sensor that may block your camera)
        protected void CloseKinect()
        {
            try
            {
                m_oKinectSensor.Stop();
                m_bInitKinectSensor = false;
            }
            catch
            {
            }
        }
        //Increase elevation angle up to MaxElevationAngle.
        public bool UpElevationAngle()
        {
            if (m_oKinectSensor != null)
            {

                m_nElevationAngle++;

                // The requested angle is clamped to the sensor's range before it is sent.
                if (m_nElevationAngle > m_oKinectSensor.MaxElevationAngle)
                    m_nElevationAngle = m_oKinectSensor.MaxElevationAngle;

                try
                {
                    m_oKinectSensor.ElevationAngle = m_nElevationAngle;
                }
                catch
                {
                    // If the sensor rejects the angle, the stored value is resynchronised with the
                    // sensor's actual angle.
                    m_nElevationAngle = m_oKinectSensor.ElevationAngle;
                    return false;
                }

                return true;
            }
            return false;
        }
        //Decrease elevation angle until MinElevationAngle.
        public bool DownElevationAngle()
        {
            if (m_oKinectSensor != null)
            {
                m_nElevationAngle--;

                if (m_nElevationAngle < m_oKinectSensor.MinElevationAngle)
                    m_nElevationAngle = m_oKinectSensor.MinElevationAngle;

                try
                {
                    m_oKinectSensor.ElevationAngle = m_nElevationAngle;

                }
                catch
                {
                    m_nElevationAngle = m_oKinectSensor.ElevationAngle;
                    return false;
                }
                return true;
            }
            return false;
        }
        //Set specific elevation angle until MinElevationAngle and MaxElevationAngle.
        public bool SetElevationAngle(int nElevationAngle)
        {
            if (m_oKinectSensor != null)
            {
                m_nElevationAngle = nElevationAngle;
                if (m_nElevationAngle < m_oKinectSensor.MinElevationAngle)
                    m_nElevationAngle = m_oKinectSensor.MinElevationAngle;
                if (m_nElevationAngle > m_oKinectSensor.MaxElevationAngle)
                    m_nElevationAngle = m_oKinectSensor.MaxElevationAngle;

                try
                {
                    m_oKinectSensor.ElevationAngle = m_nElevationAngle;
                }
                catch
                {
                    m_nElevationAngle = m_oKinectSensor.ElevationAngle;
                    return false;
                }
                return true;
            }
            return false;
        }
        //Return the last elevation angle value
        public int GetElevationAngle() { return m_nElevationAngle; }

        #endregion
        #region private methods
        private void ClearKinectImageMask()
        {
            // Needs both the buffer and the texture, which only exist after the first color frame.
            if (m_oBitmapKinectImageMask == null)
                return;
            if (m_oTex2DKinectImageMask == null)
                return;

            System.Array.Clear(m_oBitmapKinectImageMask, 0, m_oBitmapKinectImageMask.Length);

            m_oTex2DKinectImageMask.SetData(m_oBitmapKinectImageMask);

        }
        //Create texture 2D from Color Image buffer
        private void ColorImageFrameToTextures(ColorImageFrame oColorImageFrame)
        {
            // All buffers and textures are sized from the first color frame and reused for later
            // ones.
            if (m_pbyBufferImage == null)
                m_pbyBufferImage = new byte[oColorImageFrame.PixelDataLength];

            oColorImageFrame.CopyPixelDataTo(m_pbyBufferImage);

            if (m_oBitmapKinectImage == null)
                m_oBitmapKinectImage = new Color[(oColorImageFrame.Width) * (oColorImageFrame.Height)];

            if (m_oBitmapKinectImageMask == null)
                m_oBitmapKinectImageMask = new Color[(oColorImageFrame.Width) * (oColorImageFrame.Height)];

            if (m_abIsUserPixel == null)
                m_abIsUserPixel = new bool[(oColorImageFrame.Width) * (oColorImageFrame.Height)];

            if (m_oTex2DKinectImage == null)
                m_oTex2DKinectImage = new Texture2D(Principal.getInstance().GraphicsDevice, oColorImageFrame.Width, oColorImageFrame.Height, false, SurfaceFormat.Color);

            if (m_oTex2DKinectImageMask == null)
                m_oTex2DKinectImageMask = new Texture2D(Principal.getInstance().GraphicsDevice, oColorImageFrame.Width, oColorImageFrame.Height, false, SurfaceFormat.Color);

            // The full color image is converted only when it is being viewed; otherwise just the
            // raw bytes are kept for the mask.
            if (m_bViewTexKinect)
            {
                int nByteIndex = 0;
                for (int i = 0; i < m_oBitmapKinectImage.Length; i++)
                {
                    m_oBitmapKinectImage[i] = new Color((int)m_pbyBufferImage[nByteIndex + 2], (int)m_pbyBufferImage[nByteIndex + 1], (int)m_pbyBufferImage[nByteIndex], 255);
                    nByteIndex += m_nBytesPerPixel;
                }
                m_oTex2DKinectImage.SetData<Color>(m_oBitmapKinectImage);
            }

        }
        //Fill flags of pixels inside of User (mask from skeleton point of view)
        private void UpdateFlagPixelsUser(int nColorImageWidth, int nDepthImageWidth, ColorImageFormat oColorImageFormat, DepthImageFormat oDepthImageFormat)
        {


            if (m_abIsUserPixel == null)
                return;

            if (m_pColorImagePoints == null)
                return;

            if (m_nDepthImageWidth == 0)
                return;


            // Color pixels per depth pixel along one axis; with 640 and 320 wide images this is 2,
            // so each user depth sample marks a 2x2 block of color pixels.
            int nScaleSizeImage = m_nColorImageWidth / m_nDepthImageWidth;

            //Mapping depth image points to color image points to color buffer index calculature
            m_oKinectSensor.MapDepthFrameToColorFrame(oDepthImageFormat, m_psBufferDepth, oColorImageFormat, m_pColorImagePoints);

            //Clear previous rectangle with true/false flags of pixels insiders to User
            System.Array.Clear(m_abIsUserPixel, 0, m_abIsUserPixel.Length);

            //Reference viewed skeletonpixels by sensor
            m_oRectUserInside.X = 640;
            m_oRectUserInside.Y = 480;
            m_oRectUserInside.Width = 0;
            m_oRectUserInside.Height = 0;
            int nBiggestX = 0;
            int nBiggestY = 0;

            //Walk crossing entire the depth and color image to know what pixels are in conjunction with
            //Kinect sensing (this task will be used subsequently to create the body mask box)
            for (int t = 0; t < m_psBufferDepth.Length; t++)
            {
                short sDepthValue = m_psBufferDepth[t];

                // The low bits of each depth sample carry the player index, 0 meaning no player;
                // it is compared with the 1-based skeleton number chosen in the frame handler.
                int nPlayerIndex = sDepthValue & DepthImageFrame.PlayerIndexBitmask; //Skeleton user (Player) index from frame to process

                if (nPlayerIndex == m_nActiveSkeletonNumber)
                {
                    // m_pColorImagePoints was filled by MapDepthFrameToColorFrame in the same
                    // order as m_psBufferDepth, so index t refers to the same sample in both.
                    ColorImagePoint oPoint = m_pColorImagePoints[t]; //It must exist same variables in Color and Depth buffers   

                    for (int x = 0; x < nScaleSizeImage; x++)
                    {
                        // The block is filled from oPoint leftwards (the index is decremented
                        // below) and downwards by row x.
                        int nColorBufferIndex = oPoint.X + (oPoint.Y + x) * nColorImageWidth; //Default vertical sense is from down to up, so we are seeking is in this way
                        for (int y = 0; y < nScaleSizeImage; y++)
                        {
                            // The block around a mapped point can run past either end of the flag
                            // buffer, so both bounds are checked.
                            if (nColorBufferIndex >= 0 && nColorBufferIndex < m_abIsUserPixel.Length)
                            {
                                m_abIsUserPixel[nColorBufferIndex] = true;

                                // Row and column are recovered from the linear index to grow the
                                // user bounding box.
                                int nY = nColorBufferIndex / nColorImageWidth;
                                int nX = nColorBufferIndex % nColorImageWidth;
                                if (m_oRectUserInside.X > nX)
                                    m_oRectUserInside.X = nX;
                                if (m_oRectUserInside.Y > nY)
                                    m_oRectUserInside.Y = nY;
                                if (nBiggestX < nX)
                                    nBiggestX = nX;
                                if (nBiggestY < nY)
                                    nBiggestY = nY;
                            }
                            nColorBufferIndex--;
                        }
                    }
                }
            }

            // Width and height are inclusive of both extreme pixels, hence the +1.
            m_oRectUserInside.Width = nBiggestX - m_oRectUserInside.X + 1;
            m_oRectUserInside.Height = nBiggestY - m_oRectUserInside.Y + 1;


        }

        private void UpdatePositionHeadHandsFeet()
        {
            if (m_bInitKinectSensor && m_oActiveSkeleton != null && m_oTex2DKinectImage != null)
            {
                // Same placement as in Draw: three quarters of the screen wide, one eighth in from
                // the left, height following the aspect ratio; the scale maps color pixels to that
                // screen area.
                float ratio = (float)m_oTex2DKinectImage.Width / ((float)m_oTex2DKinectImage.Height);

                float w = m_oRectFullScreen.Width * 6f / 8f;
                float h = w / ratio;
                Vector2 offset = new Vector2(m_oRectFullScreen.Width / 8f, 0);
                Vector2 scale = new Vector2((float)w / (float)m_oTex2DKinectImage.Width, (float)h / (float)m_oTex2DKinectImage.Height);

                if (IsJointTracked(m_oActiveSkeleton, JointType.ShoulderCenter, true)
                    && IsJointTracked(m_oActiveSkeleton, JointType.Head, true))
                {
                    Vector2 oVec2PointA = GetImageCoordsJoint(m_oActiveSkeleton, JointType.Head, offset, scale);
                    Vector2 oVec2PointB = GetImageCoordsJoint(m_oActiveSkeleton, JointType.ShoulderCenter, offset, scale);
                    // The head point is the midpoint between head and shoulder centre.
                    m_oVec2ImgCoordHead.X = (oVec2PointA.X + oVec2PointB.X) * 0.5f;
                    m_oVec2ImgCoordHead.Y = (oVec2PointA.Y + oVec2PointB.Y) * 0.5f;
                }

                // A joint that is neither tracked nor inferred keeps its last position.
                if (IsJointTracked(m_oActiveSkeleton, JointType.HandLeft, true))
                    m_oVec2ImgCoordHandLeft = GetImageCoordsJoint(m_oActiveSkeleton, JointType.HandLeft, offset, scale);
                if (IsJointTracked(m_oActiveSkeleton, JointType.HandRight, true))
                    m_oVec2ImgCoordHandRight = GetImageCoordsJoint(m_oActiveSkeleton, JointType.HandRight, offset, scale);
                if (IsJointTracked(m_oActiveSkeleton, JointType.FootLeft, true))
                    m_oVec2ImgCoordFootLeft = GetImageCoordsJoint(m_oActiveSkeleton, JointType.FootLeft, offset, scale);
                if (IsJointTracked(m_oActiveSkeleton, JointType.FootRight, true))
                    m_oVec2ImgCoordFootRight = GetImageCoordsJoint(m_oActiveSkeleton, JointType.FootRight, offset, scale);
                //position mouse cursor

                rectangulo_mano_derecha.X = (int)m_oVec2ImgCoordHandRight.X;
                rectangulo_mano_izq.X= (int)m_oVec2ImgCoordHandLeft.X;

                rectangulo_mano_derecha.Y = (int)m_oVec2ImgCoordHandRight.Y;
                rectangulo_mano_izq.Y = (int)m_oVec2ImgCoordHandLeft.Y;
            }
            else
            {
                // Without a sensor or skeleton, the head goes to the top centre and the other
                // points are moved off screen; the hand rectangles keep their last place.
                m_oVec2ImgCoordHead = new Vector2(m_oRectFullScreen.Width / 2, 20);
                m_oVec2ImgCoordHandLeft = new Vector2(-10000, -10000);
                m_oVec2ImgCoordHandRight = new Vector2(-10000, -10000);
                m_oVec2ImgCoordFootLeft = new Vector2(-10000, -10000);
                m_oVec2ImgCoordFootRight = new Vector2(-10000, -10000);
            }
        }
        #endregion
    }
}
