// Stand-in for the Kinect for Windows SDK 1.x (Microsoft.Kinect), a device these machines lack.
// It holds only the members that the game's Kinect.cs calls. There is one sensor, always
// connected; once started it raises AllFramesReady about 30 times a second with one tracked
// skeleton whose joints stand where the mouse pointer is when they are read, a plain grey
// 640x480 colour frame and a 320x240 depth frame with no player pixels. The skeleton's points are projected onto the
// colour image by a pinhole camera, and the hands are placed so that Kinect.cs's own mapping of
// the colour image onto the screen puts them under the pointer.
using System;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Kinect
{
    public enum ColorImageFormat { Undefined, RgbResolution640x480Fps30 }
    public enum DepthImageFormat { Undefined, Resolution320x240Fps30 }
    public enum SkeletonTrackingState { NotTracked, PositionOnly, Tracked }
    public enum JointTrackingState { NotTracked, Inferred, Tracked }
    public enum JointType { HandLeft, HandRight, Head, ShoulderCenter, FootLeft, FootRight }

    /// <summary>A point in metres from the sensor: X to the right, Y up, Z away from it.</summary>
    public struct SkeletonPoint
    {
        public float X, Y, Z;
    }

    public struct ColorImagePoint
    {
        public int X, Y;
    }

    public struct Joint
    {
        public JointTrackingState TrackingState;
        public SkeletonPoint Position;
    }

    public class Skeleton
    {
        public SkeletonTrackingState TrackingState;
        public JointCollection Joints = new JointCollection();
    }

    /// <summary>
    /// The player's joints. Every joint is tracked and stands where the mouse pointer is at the
    /// moment it is read, so the hands follow the pointer on every frame the game draws.
    /// </summary>
    public class JointCollection
    {
        public Joint this[JointType jointType]
        {
            get { return new Joint { TrackingState = JointTrackingState.Tracked, Position = KinectSensor.puntoEnRaton() }; }
        }
    }

    public class SkeletonStream
    {
        public void Enable() { }
    }

    public class ColorImageStream
    {
        internal ColorImageFormat formato = ColorImageFormat.Undefined;
        public void Enable() { if (formato == ColorImageFormat.Undefined) formato = ColorImageFormat.RgbResolution640x480Fps30; }
        public void Enable(ColorImageFormat format) { formato = format; }
    }

    public class DepthImageStream
    {
        internal DepthImageFormat formato = DepthImageFormat.Undefined;
        public void Enable() { if (formato == DepthImageFormat.Undefined) formato = DepthImageFormat.Resolution320x240Fps30; }
        public void Enable(DepthImageFormat format) { formato = format; }
    }

    public class SkeletonFrame : IDisposable
    {
        private readonly Skeleton[] esqueletos;
        internal SkeletonFrame(Skeleton[] esqueletos) { this.esqueletos = esqueletos; }
        public int SkeletonArrayLength { get { return esqueletos.Length; } }
        public void CopySkeletonDataTo(Skeleton[] skeletonData) { esqueletos.CopyTo(skeletonData, 0); }
        public void Dispose() { }
    }

    public class ColorImageFrame : IDisposable
    {
        public ColorImageFormat Format { get { return ColorImageFormat.RgbResolution640x480Fps30; } }
        public int Width { get { return 640; } }
        public int Height { get { return 480; } }
        public int BytesPerPixel { get { return 4; } }
        public int PixelDataLength { get { return Width * Height * BytesPerPixel; } }

        private static readonly byte[] gris = crearGris();

        /// <summary>Plain mid-grey BGRA pixels.</summary>
        private static byte[] crearGris()
        {
            byte[] pixeles = new byte[640 * 480 * 4];
            for (int i = 0; i < pixeles.Length; i++) pixeles[i] = (byte)(i % 4 == 3 ? 255 : 128);
            return pixeles;
        }

        public void CopyPixelDataTo(byte[] pixelData)
        {
            Buffer.BlockCopy(gris, 0, pixelData, 0, gris.Length);
        }
        public void Dispose() { }
    }

    public class DepthImageFrame : IDisposable
    {
        public const int PlayerIndexBitmask = 7;
        public DepthImageFormat Format { get { return DepthImageFormat.Resolution320x240Fps30; } }
        public int Width { get { return 320; } }
        public int Height { get { return 240; } }

        /// <summary>Every sample lies 4 m away and belongs to no player.</summary>
        public void CopyPixelDataTo(short[] pixelData)
        {
            Array.Fill(pixelData, (short)(4000 << 3));
        }
        public void Dispose() { }
    }

    public class AllFramesReadyEventArgs : EventArgs
    {
        private readonly Skeleton[] esqueletos;
        internal AllFramesReadyEventArgs(Skeleton[] esqueletos) { this.esqueletos = esqueletos; }
        public SkeletonFrame OpenSkeletonFrame() { return new SkeletonFrame(esqueletos); }
        public ColorImageFrame OpenColorImageFrame() { return new ColorImageFrame(); }
        public DepthImageFrame OpenDepthImageFrame() { return new DepthImageFrame(); }
    }

    public class KinectSensor : IDisposable
    {
        // Focal length in colour pixels and the player's distance, for the pinhole projection.
        private const float FOCAL = 531f, DISTANCIA = 2f;

        public static ReadOnlyCollection<KinectSensor> KinectSensors { get; } =
            new ReadOnlyCollection<KinectSensor>(new[] { new KinectSensor() });

        public SkeletonStream SkeletonStream { get; } = new SkeletonStream();
        public ColorImageStream ColorStream { get; } = new ColorImageStream();
        public DepthImageStream DepthStream { get; } = new DepthImageStream();
        public event EventHandler<AllFramesReadyEventArgs> AllFramesReady;

        public int MaxElevationAngle { get { return 27; } }
        public int MinElevationAngle { get { return -27; } }
        private int elevacion;
        public int ElevationAngle
        {
            get { return elevacion; }
            set { elevacion = Math.Clamp(value, MinElevationAngle, MaxElevationAngle); emitirFrames(); }
        }

        private bool arrancado;
        private bool emitiendo;
        private DateTime ultimoFrame;

        /// <summary>
        /// Frames are delivered on the game's own thread, from the calls it makes to the sensor
        /// (the tilt it sets once started, and the mapping of the hands every frame), as soon as a
        /// thirtieth of a second has passed since the last one: the game's handler draws into its
        /// textures, which MonoGame only allows from that thread.
        /// </summary>
        public void Start()
        {
            arrancado = true;
            ultimoFrame = DateTime.MinValue;
        }

        public void Stop()
        {
            arrancado = false;
        }

        public void Dispose() { Stop(); }

        private void emitirFrames()
        {
            EventHandler<AllFramesReadyEventArgs> manejador = AllFramesReady;
            if (!arrancado || emitiendo || manejador == null || (DateTime.Now - ultimoFrame).TotalMilliseconds < 33) return;
            ultimoFrame = DateTime.Now;
            emitiendo = true;
            try
            {
                manejador(this, new AllFramesReadyEventArgs(new[] { new Skeleton { TrackingState = SkeletonTrackingState.Tracked } }));
            }
            finally
            {
                emitiendo = false;
            }
        }

        /// <summary>
        /// The game shows the colour image three quarters of the screen wide, one eighth in from
        /// the left, keeping its 4:3 ratio; the pointer is taken back through that placement to a
        /// colour pixel, and from there to a point of the player's plane.
        /// </summary>
        internal static SkeletonPoint puntoEnRaton()
        {
            MouseState raton = Mouse.GetState();
            int pantalla = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
            float ancho = pantalla * 6f / 8f;
            float px = (raton.X - pantalla / 8f) * 640f / ancho;
            float py = raton.Y * 480f / (ancho * 3f / 4f);
            return new SkeletonPoint { X = (px - 320f) * DISTANCIA / FOCAL, Y = (240f - py) * DISTANCIA / FOCAL, Z = DISTANCIA };
        }

        public ColorImagePoint MapSkeletonPointToColor(SkeletonPoint skeletonPoint, ColorImageFormat colorImageFormat)
        {
            emitirFrames();
            return new ColorImagePoint
            {
                X = (int)Math.Round(320f + skeletonPoint.X * FOCAL / skeletonPoint.Z),
                Y = (int)Math.Round(240f - skeletonPoint.Y * FOCAL / skeletonPoint.Z)
            };
        }

        /// <summary>The colour image is twice the depth image's size, so each depth pixel maps onto twice its coordinates.</summary>
        public void MapDepthFrameToColorFrame(DepthImageFormat depthImageFormat, short[] depthPixelData, ColorImageFormat colorImageFormat, ColorImagePoint[] colorCoordinates)
        {
            for (int i = 0; i < depthPixelData.Length; i++)
                colorCoordinates[i] = new ColorImagePoint { X = (i % 320) * 2, Y = (i / 320) * 2 };
        }
    }
}
