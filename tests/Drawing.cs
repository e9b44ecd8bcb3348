using System;
using System.IO;
using Xunit;

namespace FieldCalc01.Tests
{
    /// <summary>
    /// Test drawings: black images with single palette pixels, and one cache folder for the run.
    /// </summary>
    internal static class Drawing
    {
        public static readonly string Cache = NewFolder();

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "FieldCalc01Tests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static byte[,,] Blank(int side)
        {
            return new byte[side, side, 3];
        }

        public static void Set(byte[,,] image, int x, int y, byte r, byte g, byte b)
        {
            image[x, y, 0] = r;
            image[x, y, 1] = g;
            image[x, y, 2] = b;
        }

        /// <summary>
        /// Computes the field of image at distance 3, thickness 0, with Process01.
        /// </summary>
        public static Pic2Mag Field(byte[,,] image)
        {
            Pic2Mag pic2mag = new Pic2Mag(image, 3, 0) { PathToCache = Cache };
            pic2mag.Process01();
            return pic2mag;
        }
    }

    /// <summary>
    /// Every test class runs in this one collection, one after the other; the cache folder is
    /// deleted when all have run.
    /// </summary>
    [CollectionDefinition("Cache")]
    public class CacheCollection : ICollectionFixture<CacheFolder>
    {
    }

    public sealed class CacheFolder : IDisposable
    {
        public void Dispose()
        {
            Directory.Delete(Drawing.Cache, true);
        }
    }
}
