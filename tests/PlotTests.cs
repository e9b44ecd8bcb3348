/*
 * Checks each plot method of Pic2Mag on the field of a small disc in the south colour. Each plot
 * must light more pixels than the magnets alone, and the contour plots must show the magnets on
 * top. Then checks the layout of the layer file that WriteProjectFile writes and adds to.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace FieldCalc01.Tests
{
    [Collection("Cache")]
    public class PlotTests
    {
        /// <summary>
        /// The disc is an 8×8 block, x and y 28 to 35, so 64 magnet pixels. The optional height
        /// gives a non-square image for the layer-file test.
        /// </summary>
        private static Pic2Mag Disc(int height = 64)
        {
            byte[,,] image = new byte[64, height, 3];
            for (int x = 28; x < 36; x++)
            {
                for (int y = 28; y < 36; y++)
                {
                    Drawing.Set(image, x, y, 0, 0, 255);
                }
            }
            return Drawing.Field(image);
        }

        /// <summary>
        /// Counts pixels with any non-zero channel.
        /// </summary>
        private static int Lit(byte[,,] image)
        {
            int count = 0;
            for (int x = 0; x < image.GetLength(0); x++)
            {
                for (int y = 0; y < image.GetLength(1); y++)
                {
                    if (image[x, y, 0] != 0 || image[x, y, 1] != 0 || image[x, y, 2] != 0)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        [Fact]
        public void LinearAndLogarithmicIsoLinesDrawContoursWithTheMagnetsOnTop()
        {
            Pic2Mag pic2mag = Disc();

            pic2mag.ContourImage(20, 3);
            Assert.True(pic2mag.IsopotentialsCalculated);
            // More than 128 lit pixels means at least 65 lit beyond the 64 magnet pixels, so
            // contour lines were drawn.
            Assert.True(Lit(pic2mag.G_contourimage01) > 64 + 64);
            // Magnet pixels are copied one pixel down and right (the registration).
            Assert.Equal(255, pic2mag.G_contourimage01[29, 29, 2]);
            Assert.Equal(0, pic2mag.G_contourimage01[29, 29, 0]);

            pic2mag.ContourImageLog(20, 10);
            Assert.True(Lit(pic2mag.G_contourimage01) > 64 + 64);
            Assert.Equal(255, pic2mag.G_contourimage01[29, 29, 2]);
            // The logarithmic plot must also keep the magnet's green channel at zero, so the
            // magnet is not drawn over.
            Assert.Equal(0, pic2mag.G_contourimage01[29, 29, 1]);
        }

        [Fact]
        public void CompassNeedlesAndFieldLinesDraw()
        {
            Pic2Mag pic2mag = Disc();

            pic2mag.StandardVectors(16);
            Assert.True(pic2mag.StandardVectorsCalculated);
            // More than 69 lit pixels: needles must add at least six beyond the 64 of the disc.
            Assert.True(Lit(pic2mag.G_magimage01) > 64 + 5);

            pic2mag.StandardVectorsStream(8, 5);
            Assert.True(Lit(pic2mag.G_magimage01) > 64 + 5);
        }

        [Fact]
        public void LibraryPlotsThatNoWindowCallsDrawToo()
        {
            Pic2Mag pic2mag = Disc();

            // The NotUsed and Electric variants must meet the same thresholds as the plots the
            // window uses.
            pic2mag.ContourImageNotUsed(20, 3);
            Assert.True(Lit(pic2mag.G_contourimage01) > 64 + 64);
            Assert.Equal(255, pic2mag.G_contourimage01[29, 29, 2]);

            pic2mag.ContourImageLogNotUsed(20, 10);
            Assert.True(Lit(pic2mag.G_contourimage01) > 64 + 64);
            Assert.Equal(255, pic2mag.G_contourimage01[29, 29, 2]);

            pic2mag.StandardVectorsElectric(16);
            Assert.True(Lit(pic2mag.G_magimage01) > 64 + 5);

            pic2mag.StandardVectorsStreamElectric(8, 5);
            Assert.True(Lit(pic2mag.G_magimage01) > 64 + 5);
        }

        [Fact]
        public void ShowBothFillsBothComboImages()
        {
            Pic2Mag pic2mag = Disc();
            pic2mag.ContourImage(20, 3);
            pic2mag.StandardVectors(16);

            pic2mag.ComboPlot();

            Assert.True(pic2mag.ComboPlotCalculated);
            // The first combo image is at least as lit as the contour image, and the second lights
            // every one of the 64×64 pixels.
            Assert.True(Lit(pic2mag.G_comboplot01) >= Lit(pic2mag.G_contourimage01));
            Assert.Equal(64 * 64, Lit(pic2mag.G_comboplot02));
        }

        [Theory]
        [InlineData(64)]
        [InlineData(50)]
        public void WriteProjectFileCalledTwiceForOneLayerHoldsTwiceTheField(int height)
        {
            Pic2Mag pic2mag = Disc(height);
            pic2mag.PathToProject01 = Drawing.NewFolder();
            // The clone keeps the field as it stood, whatever WriteProjectFile does to the array.
            float[,,] once = (float[,,])pic2mag.G_finishimage01.Clone();

            // Two writes to layer 2 must add up, so every value in the file is twice the field.
            pic2mag.WriteProjectFile(2);
            pic2mag.WriteProjectFile(2);

            using (BinaryReader reader = new BinaryReader(File.OpenRead(Path.Combine(pic2mag.PathToProject01, "Project_Z5002.dat"))))
            {
                // The header is the width, the height and a fixed 109.
                Assert.Equal(new[] { 64, height, 109 }, new[] { reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32() });
                // Row by row with x fastest, the order the df3 export reads.
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < 64; x++)
                    {
                        for (int c = 0; c < 3; c++)
                        {
                            Assert.Equal(2 * once[x, y, c], reader.ReadSingle());
                        }
                    }
                }
                // The file ends with its own name as a string.
                Assert.Equal("Project_Z5002.dat", reader.ReadString());
            }
            Directory.Delete(pic2mag.PathToProject01, true);
        }
    }
}
