/*
 * Checks how Pic2Mag treats its input image: which sizes and channel counts it rejects, how
 * CleanImage snaps stray colours, what ClearAccumulator resets, and that the stored test drawings
 * survive cleaning. A rejected image must turn every later call into a no-op, with the result
 * flags still false and no field array made.
 */
using System.Drawing;
using System.Linq;
using Xunit;

namespace FieldCalc01.Tests
{
    [Collection("Cache")]
    public class InputTests
    {
        [Theory]
        [InlineData(63, 64, 3)]
        [InlineData(48, 48, 3)]
        [InlineData(1282, 64, 3)]
        [InlineData(64, 64, 4)]
        public void RejectedInputLeavesEveryCallWithoutWork(int lengthx, int lengthy, int channels)
        {
            // The four cases are a width of 63, a 48 square, a width of 1282 and four channels.
            // The accepted 64×64×3 is never reached.
            Pic2Mag pic2mag = new Pic2Mag(new byte[lengthx, lengthy, channels], 3, 0) { PathToCache = Drawing.Cache };

            Assert.False(pic2mag.ValidInput);
            Assert.Null(pic2mag.G_finishimage01);
            // None of these calls may throw or compute anything on the rejected input.
            pic2mag.ClearAccumulator();
            pic2mag.CleanImage();
            pic2mag.Process01();
            pic2mag.ContourImage(10, 3);
            Assert.False(pic2mag.FieldCalculated);
            Assert.False(pic2mag.IsopotentialsCalculated);
        }

        [Fact]
        public void CleanImageKeepsPaletteAndSnapsOtherColoursToTheCommonerOfBlackAndWhite()
        {
            byte[,,] image = Drawing.Blank(64);
            Drawing.Set(image, 5, 5, 0, 0, 255);
            // (12,34,56) is outside the palette. On this mostly black drawing it becomes black, as
            // does the white pixel at 7,7, while the palette pixel at 5,5 is kept.
            Drawing.Set(image, 6, 6, 12, 34, 56);
            Drawing.Set(image, 7, 7, 255, 255, 255);
            Pic2Mag pic2mag = new Pic2Mag(image, 3, 0);
            pic2mag.CleanImage();

            Assert.Equal(new byte[] { 0, 0, 255 }, Pixel(image, 5, 5));
            Assert.Equal(new byte[] { 0, 0, 0 }, Pixel(image, 6, 6));
            Assert.Equal(new byte[] { 0, 0, 0 }, Pixel(image, 7, 7));

            // On an all-white drawing the same stray colour becomes white, so the snap follows
            // whichever of black and white is commoner.
            byte[,,] white = Drawing.Blank(64);
            for (int x = 0; x < 64; x++)
            {
                for (int y = 0; y < 64; y++)
                {
                    Drawing.Set(white, x, y, 255, 255, 255);
                }
            }
            Drawing.Set(white, 6, 6, 12, 34, 56);
            new Pic2Mag(white, 3, 0).CleanImage();
            Assert.Equal(new byte[] { 255, 255, 255 }, Pixel(white, 6, 6));
        }

        [Fact]
        public void ClearAccumulatorBlanksTheDrawingAndEveryResultAndClearsTheFlags()
        {
            byte[,,] image = Drawing.Blank(64);
            Drawing.Set(image, 32, 32, 0, 0, 255);
            Pic2Mag pic2mag = Drawing.Field(image);
            // Every result is built first, so that ClearAccumulator has something to clear in each
            // image.
            pic2mag.ContourImage(10, 3);
            pic2mag.StandardVectors(16);
            pic2mag.ComboPlot();

            pic2mag.ClearAccumulator();

            Assert.False(pic2mag.FieldCalculated || pic2mag.IsopotentialsCalculated || pic2mag.StandardVectorsCalculated || pic2mag.ScalarFieldCalculated || pic2mag.ComboPlotCalculated);
            // All five byte images must hold only zeros, and the field and scalar field must be
            // zero at the former source pixel.
            Assert.All(new byte[][,,] { pic2mag.G_inputimage00, pic2mag.G_contourimage01, pic2mag.G_magimage01, pic2mag.G_comboplot01, pic2mag.G_comboplot02 },
                array => Assert.DoesNotContain(array.Cast<byte>(), value => value != 0));
            Assert.Equal(0f, pic2mag.G_finishimage01[32, 32, 2]);
            Assert.Equal(0f, pic2mag.G_scalarfield[32, 32]);
        }

        [Fact]
        public void EveryTestDrawingIsFullSizeAndKeepsItsMagnetsThroughCleanImage()
        {
            for (int n = 1; n < 15; n++)
            {
                // Resources test_01 to test_14 are read, and each must be 1280 pixels square.
                Bitmap drawing = (Bitmap)Properties.Resources.ResourceManager.GetObject("test_" + n.ToString("00"));
                Assert.Equal(new Size(1280, 1280), drawing.Size);
                byte[,,] image = Drawing.Blank(1280);
                // Only the central block from 500 to 779 on both axes is copied. The test requires
                // that block to hold colour.
                for (int x = 500; x < 780; x++)
                {
                    for (int y = 500; y < 780; y++)
                    {
                        Color colour = drawing.GetPixel(x, y);
                        Drawing.Set(image, x, y, colour.R, colour.G, colour.B);
                    }
                }
                // If the count of non-zero bytes is the same before and after CleanImage, none of
                // these pixels was snapped to black.
                int before = image.Cast<byte>().Count(value => value != 0);
                new Pic2Mag(image, 3, 0).CleanImage();
                Assert.True(before > 0, "test_" + n.ToString("00") + " is empty");
                Assert.Equal(before, image.Cast<byte>().Count(value => value != 0));
            }
        }

        private static byte[] Pixel(byte[,,] image, int x, int y)
        {
            return new byte[] { image[x, y, 0], image[x, y, 1], image[x, y, 2] };
        }
    }
}
