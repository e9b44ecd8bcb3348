/*
 * Checks the field engine of Pic2Mag against its own results. One-pixel drawings test the sign and
 * symmetry of the field from each palette colour. The multi-threaded ProcessNN methods are
 * compared value by value with Process01. The unit-grid cache file is checked for being written,
 * reused and rebuilt after a bad header, and a failed build must leave no lock. Every drawing is
 * 64 by 64; the two cache tests use fresh folders of their own, and the other runs share the
 * collection's cache.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace FieldCalc01.Tests
{
    [Collection("Cache")]
    public class EngineTests
    {
        [Fact]
        public void SouthPixelPointsIntoThePageAndNorthIsItsExactNegation()
        {
            byte[,,] south = Drawing.Blank(64);
            Drawing.Set(south, 32, 32, 0, 0, 255);
            byte[,,] north = Drawing.Blank(64);
            Drawing.Set(north, 32, 32, 255, 0, 0);

            float[,,] s = Drawing.Field(south).G_finishimage01;
            float[,,] n = Drawing.Field(north).G_finishimage01;

            // At the source pixel channel 2 is negative. Five pixels right (x 37) and left (x 27),
            // channel 0 has opposite signs and, to five decimal places, the same size, so the
            // field is mirror-symmetric about the pixel.
            Assert.True(s[32, 32, 2] < 0);
            Assert.True(s[37, 32, 0] < 0);
            Assert.True(s[27, 32, 0] > 0);
            Assert.Equal(-s[37, 32, 0], s[27, 32, 0], 5);
            // Swapping the colour must negate every one of the 64×64×3 values exactly, with no
            // tolerance.
            for (int x = 0; x < 64; x++)
            {
                for (int y = 0; y < 64; y++)
                {
                    for (int c = 0; c < 3; c++)
                    {
                        Assert.Equal(-s[x, y, c], n[x, y, c]);
                    }
                }
            }
        }

        [Fact]
        public void RightDirectionPixelIsADipoleLyingInThePicture()
        {
            byte[,,] image = Drawing.Blank(64);
            Drawing.Set(image, 32, 32, 0, 255, 255);

            float[,,] field = Drawing.Field(image).G_finishimage01;

            // Channel 0 is positive five pixels right, while channel 2 goes from positive two
            // pixels right to negative two pixels left, the reverse of a single pole.
            Assert.True(field[37, 32, 0] > 0);
            Assert.True(field[34, 32, 2] > 0);
            Assert.True(field[30, 32, 2] < 0);
        }

        [Fact]
        public void RightButtonNorthPixelIsASinglePoleOutOfThePage()
        {
            byte[,,] image = Drawing.Blank(64);
            Drawing.Set(image, 32, 32, 255, 0, 128);

            float[,,] field = Drawing.Field(image).G_finishimage01;

            // Unlike the south pixel, both the value at the pixel and channel 0 five pixels right
            // are positive.
            Assert.True(field[32, 32, 2] > 0);
            Assert.True(field[37, 32, 0] > 0);
        }

        [Theory]
        [InlineData("Process02")]
        [InlineData("Process04")]
        [InlineData("Process06")]
        [InlineData("Process08")]
        [InlineData("Process10")]
        [InlineData("Process12")]
        [InlineData("Process14")]
        [InlineData("Process16")]
        public void EveryThreadCountGivesTheFieldOfProcess01(string process)
        {
            // Spread builds a new array on each call, so the reference run and the run under test
            // cannot see changes the other might make to its drawing.
            float[,,] expected = Drawing.Field(Spread()).G_finishimage01;
            Pic2Mag pic2mag = new Pic2Mag(Spread(), 3, 0) { PathToCache = Drawing.Cache };

            // The method is looked up by its name, so each InlineData string must match a public
            // method exactly; a null from GetMethod makes Invoke throw and the test fail.
            typeof(Pic2Mag).GetMethod(process).Invoke(pic2mag, null);

            Assert.True(pic2mag.FieldCalculated);
            for (int x = 0; x < 64; x++)
            {
                for (int y = 0; y < 64; y++)
                {
                    for (int c = 0; c < 3; c++)
                    {
                        // The tolerance is relative with a floor. For an expected 2.0 the allowed
                        // difference is 1e-4 × 3 = 3e-4, and near zero it is 1e-4, so only the
                        // lowest bits may change between thread counts.
                        Assert.True(Math.Abs(expected[x, y, c] - pic2mag.G_finishimage01[x, y, c]) <= 1e-4f * (1 + Math.Abs(expected[x, y, c])), process + " differs at " + x + "," + y + "," + c);
                    }
                }
            }
        }

        [Fact]
        public void TheUnitGridIsCachedReadBackAndRebuiltWhenItsHeaderIsWrong()
        {
            string cache = Drawing.NewFolder();
            // The test expects the grid under exactly this file name.
            string datfile = Path.Combine(cache, "Pic2Mag_Z5003_5000_101000.dat");
            byte[,,] image = Drawing.Blank(64);
            Drawing.Set(image, 32, 32, 0, 0, 255);
            Pic2Mag first = new Pic2Mag(image, 3, 0) { PathToCache = cache };
            first.Process01();
            Assert.True(File.Exists(datfile));
            // The length is kept so that the rebuilt file can be checked to have the same size.
            long length = new FileInfo(datfile).Length;

            // A second instance on the same folder reads the grid back and must give an identical
            // field.
            Pic2Mag second = new Pic2Mag(image, 3, 0) { PathToCache = cache };
            second.Process01();
            Assert.Equal(first.G_finishimage01, second.G_finishimage01);

            // FileMode.Open does not truncate, so only the leading four-byte int of the header is
            // overwritten and the rest of the file stays as it was.
            using (BinaryWriter writer = new BinaryWriter(File.Open(datfile, FileMode.Open)))
            {
                writer.Write(1279);
            }
            Pic2Mag third = new Pic2Mag(image, 3, 0) { PathToCache = cache };
            third.Process01();
            Assert.Equal(first.G_finishimage01, third.G_finishimage01);
            // After the rebuild the leading int is back to 1280 and the length is unchanged, so
            // the grid was rewritten whole, not appended to.
            using (BinaryReader reader = new BinaryReader(File.OpenRead(datfile)))
            {
                Assert.Equal(1280, reader.ReadInt32());
            }
            Assert.Equal(length, new FileInfo(datfile).Length);
            Directory.Delete(cache, true);
        }

        [Fact]
        public void AFailedGridBuildLeavesNoLockForLaterCallersToWaitOn()
        {
            // A fresh folder keeps the blocking directory away from every other test.
            string cache = Drawing.NewFolder();
            // A folder in the data file's place makes writing the grid fail.
            Directory.CreateDirectory(Path.Combine(cache, "Pic2Mag_Z5003_5000_101000.dat"));
            byte[,,] image = Drawing.Blank(64);
            Drawing.Set(image, 32, 32, 0, 0, 255);
            Pic2Mag pic2mag = new Pic2Mag(image, 3, 0) { PathToCache = cache };

            // ThrowsAny accepts any exception type, because the failure comes from the file write.
            Assert.ThrowsAny<Exception>(() => pic2mag.Process01());

            // Neither a .lck file nor a non-zero Makinglibrary may remain, or later callers would
            // wait on a build that never ends.
            Assert.False(File.Exists(Path.Combine(cache, "Pic2Mag_Z5003_5000_101000.lck")));
            Assert.Equal(0, (int)pic2mag.Makinglibrary);
            Directory.Delete(cache, true);
        }

        [Fact]
        public void ProgressAmountRunsFromZeroBeforeARunToOneAfterIt()
        {
            Pic2Mag pic2mag = new Pic2Mag(Spread(), 3, 0) { PathToCache = Drawing.Cache };
            // ProgressAmount is exactly 0 before a run and exactly 1 after one.
            Assert.Equal(0f, pic2mag.ProgressAmount());

            pic2mag.Process04();

            Assert.Equal(1f, pic2mag.ProgressAmount());
        }

        /// <summary>
        /// Over 150 palette pixels of all three types, in every column.
        /// </summary>
        private static byte[,,] Spread()
        {
            // Three full rows of 64 pixels, at y 10, 30 and 50, each in one colour: 192 pixels in
            // all.
            byte[,,] image = Drawing.Blank(64);
            for (int x = 0; x < 64; x++)
            {
                Drawing.Set(image, x, 10, 0, 0, 255);
                Drawing.Set(image, x, 30, 0, 255, 255);
                Drawing.Set(image, x, 50, 128, 0, 128);
            }
            return image;
        }
    }
}
