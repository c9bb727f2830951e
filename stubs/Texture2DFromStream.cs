// Stand-in for XNA 4.0's Texture2D.FromStream(GraphicsDevice, Stream, int, int, bool), which
// MonoGame lacks. It loads the image with MonoGame's own FromStream and scales it about its
// centre: with zoom the image fills width x height exactly, clipping what overflows; without it,
// the aspect ratio is kept and the image fits inside width x height.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Graphics
{
    public static class Texture2DFromStream
    {
        extension(Texture2D)
        {
            public static Texture2D FromStream(GraphicsDevice graphicsDevice, Stream stream, int width, int height, bool zoom)
            {
                using (Texture2D original = Texture2D.FromStream(graphicsDevice, stream))
                {
                    Color[] origen = new Color[original.Width * original.Height];
                    original.GetData(origen);

                    float escalaX = width / (float)original.Width, escalaY = height / (float)original.Height;
                    float escala = zoom ? Math.Max(escalaX, escalaY) : Math.Min(escalaX, escalaY);
                    int ancho = zoom ? width : Math.Max(1, (int)Math.Round(original.Width * escala));
                    int alto = zoom ? height : Math.Max(1, (int)Math.Round(original.Height * escala));

                    // Each destination pixel takes the source pixel under its centre.
                    Color[] destino = new Color[ancho * alto];
                    for (int y = 0; y < alto; y++)
                    {
                        int oy = Math.Clamp((int)((y + 0.5f - alto / 2f) / escala + original.Height / 2f), 0, original.Height - 1);
                        for (int x = 0; x < ancho; x++)
                        {
                            int ox = Math.Clamp((int)((x + 0.5f - ancho / 2f) / escala + original.Width / 2f), 0, original.Width - 1);
                            destino[y * ancho + x] = origen[oy * original.Width + ox];
                        }
                    }

                    Texture2D textura = new Texture2D(graphicsDevice, ancho, alto, false, SurfaceFormat.Color);
                    textura.SetData(destino);
                    return textura;
                }
            }
        }
    }
}
