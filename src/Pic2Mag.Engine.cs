/*
 * Computes a three-component field image from a colour-coded picture. Every pixel whose colour
 * matches a row of G_colorarray is a source, and engine01 adds that source's precomputed grid
 * response, shifted to the pixel, into an output image. Process01, Process02, Process04 and
 * Process06 first check ValidInput and reset progress. They zero G_finishimage01, split the
 * palette pixels into 1, 2, 4 or 6 column bands copied turned by 180 degrees into separate byte
 * images, and run engine01 once per band, on its own thread except in Process01. They then add the
 * band outputs into G_finishimage01 and set FieldCalculated, so later calls skip the work while
 * that flag stays true. engine01 moves a per-band progress indicator through steps 1, 2 and 3, and
 * ProgressAmount sums these indicators.
 */
using System.Threading;

namespace FieldCalc01
{
    public partial class Pic2Mag  //képből mágneses térerősség számítása
    {
        //--metódusok
        /// <summary>
        /// Prepares a calculation: records the number of threads for ProgressAmount and sets
        /// every band's progress indicator back to 0.
        /// </summary>
        private void Preprocessing(int numberofthreads) //előkészítés, paraméter a szálak száma
        {
            // The cast to byte keeps only the low eight bits, and the callers shown pass 1, 2, 4
            // or 6. ProgressAmount divides by this count, so it must be set before any band thread
            // starts moving its indicator.
            Progressnumberofthreads = (byte)numberofthreads;
            // All sixteen indicators are cleared, not only those of the bands about to run.
            // Indicators past the thread count therefore add 0 to ProgressAmount's sum instead of
            // leftovers from an earlier run with more threads.
            Progressindicator01 = 0;
            Progressindicator02 = 0;
            Progressindicator03 = 0;
            Progressindicator04 = 0;
            Progressindicator05 = 0;
            Progressindicator06 = 0;
            Progressindicator07 = 0;
            Progressindicator08 = 0;
            Progressindicator09 = 0;
            Progressindicator10 = 0;
            Progressindicator11 = 0;
            Progressindicator12 = 0;
            Progressindicator13 = 0;
            Progressindicator14 = 0;
            Progressindicator15 = 0;
            Progressindicator16 = 0;
        }

        /// <summary>
        /// The fraction of the calculation done, 0 to 1: the sum of the band indicators divided by
        /// the number of threads times Progressnumberofsteps. It is 0 before any run.
        /// </summary>
        public float ProgressAmount()
        {
            // Before the first Preprocessing the thread count is 0. Without this return the float
            // division below would be 0/0 and give NaN instead of 0.
            if (Progressnumberofthreads == 0) { return 0.0f; }
            int sum = Progressindicator01 + Progressindicator02 + Progressindicator03 + Progressindicator04 + Progressindicator05 + Progressindicator06 + Progressindicator07 + Progressindicator08 +
                      Progressindicator09 + Progressindicator10 + Progressindicator11 + Progressindicator12 + Progressindicator13 + Progressindicator14 + Progressindicator15 + Progressindicator16;
            // engine01 moves each band to at most step 3. Example: two threads with band 1 at 3
            // and band 2 at 1 give a sum of 4, divided by 2 × Progressnumberofsteps. The
            // indicators are read without locking while band threads may be writing them, so the
            // value is a snapshot.
            return (float)sum / (float)(Progressnumberofthreads * Progressnumberofsteps);
        }

        /// <summary>
        /// Sets the progress indicator of one band (1 to 16) to step.
        /// </summary>
        private void SetProgressindicator(int band, byte step)
        {
            // A band outside 1 to 16 matches no case, and nothing changes. Each band number has
            // its own field, so band threads never write the same indicator.
            switch (band)
            {
                case 1: Progressindicator01 = step; break;
                case 2: Progressindicator02 = step; break;
                case 3: Progressindicator03 = step; break;
                case 4: Progressindicator04 = step; break;
                case 5: Progressindicator05 = step; break;
                case 6: Progressindicator06 = step; break;
                case 7: Progressindicator07 = step; break;
                case 8: Progressindicator08 = step; break;
                case 9: Progressindicator09 = step; break;
                case 10: Progressindicator10 = step; break;
                case 11: Progressindicator11 = step; break;
                case 12: Progressindicator12 = step; break;
                case 13: Progressindicator13 = step; break;
                case 14: Progressindicator14 = step; break;
                case 15: Progressindicator15 = step; break;
                case 16: Progressindicator16 = step; break;
            }
        }

        /// <summary>
        /// Adds the field of one band's magnets into finishimage. inputimage holds only that
        /// band's palette pixels, turned by 180 degrees; every pixel is turned back to its true
        /// place before its field is added. G_colorarray gives each pixel its sign (column 3),
        /// type (column 4) and angle in degrees (column 5):
        /// type 1 adds sign × P, the cached pair grid of cube_createunitgriddat_northsouth01;
        /// type 3 adds sign × M, a single pole per layer; type 2 adds a dipole lying in the
        /// picture, moment along sign × (sin a, -cos a), made of two poles of M 0.4 apart.
        /// </summary>
        private void engine01(byte[,,] inputimage, float[,,] finishimage, int band)
        {
            int i, j, k, l, s, x, y, px, py, r, gi, gj, type;
            // The band arrays passed in always have the full picture size, not the width of the
            // band's strip. Both passes below therefore scan every pixel, and pixels outside the
            // band are simply zero.
            int lenx = inputimage.GetLength(0);
            int leny = inputimage.GetLength(1);
            // half is the grid index of zero offset. A source at (px, py) reads cell (half, half)
            // for the output pixel on top of it.
            int half = (int)halfmasterframe;
            int pixelcount = 0; //a sáv színes pixeleinek száma
            int pixeldone = 0;
            bool needP = false, needM = false;
            float sign, dx, dy, u, v, w, t;
            float[,,] P = null;
            float[,,] M = null;
            // -1 marks a pixel that holds no palette colour.
            int[,] paletterow = new int[lenx, leny];

            // The first pass finds each pixel's palette row once, so the expensive second pass
            // does not repeat the 372-row search. It also finds out which of the two grids the
            // band needs at all.
            for (i = 0; i < lenx; i++)
            {
                for (j = 0; j < leny; j++)
                {
                    paletterow[i, j] = -1;
                    // An all-zero pixel means empty. The Process methods leave every pixel outside
                    // the band, and every non-palette pixel, at zero.
                    if (inputimage[i, j, 0] != 0 || inputimage[i, j, 1] != 0 || inputimage[i, j, 2] != 0)
                    {
                        for (r = 0; r < 372; r++)
                        {
                            // The first matching row wins, so a colour listed twice in the palette
                            // always takes its earlier row. A non-zero colour that matches no row
                            // stays -1 and contributes nothing.
                            if (inputimage[i, j, 0] == G_colorarray[r, 0] && inputimage[i, j, 1] == G_colorarray[r, 1] && inputimage[i, j, 2] == G_colorarray[r, 2])
                            {
                                paletterow[i, j] = r;
                                pixelcount++;
                                // Type 1 reads P in the add loop. Every other type value reads M:
                                // type 3 directly, and 2 or any other value through the dipole
                                // branch. The two flags follow that split.
                                if (G_colorarray[r, 4] == 1) { needP = true; }
                                if (G_colorarray[r, 4] != 1) { needM = true; }
                                break;
                            }
                        }
                    }
                }
            }

            // A grid is made only when a pixel of this band needs it.
            if (needP)
            {
                // P is allocated for each call and handed to cube_createunitgriddat_northsouth01
                // to fill. A band without type 1 pixels leaves P null and never touches it.
                P = new float[masterframe, masterframe, 3];
                cube_createunitgriddat_northsouth01(P, 1);
            }
            if (needM)
            {
                // The single pole grid: the same offsets and layers as the pair grid, with one
                // charge per layer at height G_Distance + s. It is not cached.
                M = new float[masterframe, masterframe, 3];
                // k and l run over -1, 0 and 1. Each cell therefore sums the same column of
                // charges at nine lateral shifts, a 3 × 3 patch around the centre. Each band
                // thread that needs M builds its own copy, at masterframe² × 9 × (G_Thickness + 1)
                // steps.
                for (k = -1; k < 2; k++)
                {
                    for (l = -1; l < 2; l++)
                    {
                        for (i = 0; i < masterframe; i++)
                        {
                            for (j = 0; j < masterframe; j++)
                            {
                                // u and v are the lateral offsets from the shifted charge to the
                                // grid cell. For i equal to halfmasterframe and k = 0, u is 0.
                                u = (float)i - halfmasterframe + (float)k;
                                v = (float)j - halfmasterframe + (float)l;
                                // There are G_Thickness + 1 layers, from G_Distance up to
                                // G_Distance + G_Thickness. Example: G_Distance 2 and G_Thickness
                                // 1 give heights 2 and 3, so each cell sums 9 × 2 = 18 charges.
                                for (s = 0; s < G_Thickness + 1; s++)
                                {
                                    w = G_Distance + s;
                                    t = u * u + v * v + w * w;
                                    // t is 0 only when u, v and w are all 0, which needs a layer
                                    // at height 0 right under the cell. Skipping that charge
                                    // avoids dividing by zero.
                                    if (t != 0)
                                    {
                                        // t becomes 1/|r|³, so (u, v, w) × t has length 1/|r|².
                                        // Example: u = v = 0 and w = 2 give t = 1/(4 × 2) = 0.125,
                                        // and a z part of 2 × 0.125 = 0.25.
                                        t = 1.0f / (t * (float)System.Math.Sqrt((double)t));
                                        M[i, j, 0] = u * t + M[i, j, 0];
                                        M[i, j, 1] = v * t + M[i, j, 1];
                                        M[i, j, 2] = w * t + M[i, j, 2];
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Step 1 is reached once the grids are ready, before any pixel is added. A band with
            // no palette pixels goes straight from 1 to 3.
            SetProgressindicator(band, 1);

            // Each source pixel adds its shifted grid to every pixel of the output, so the cost is
            // lenx × leny per palette pixel of the band.
            for (i = 0; i < lenx; i++)
            {
                for (j = 0; j < leny; j++)
                {
                    r = paletterow[i, j];
                    if (r < 0) { continue; }
                    // The band arrays are turned by 180 degrees, so the true place is turned back.
                    px = lenx - 1 - i;
                    py = leny - 1 - j;
                    // Column 3 scales the whole contribution, so a sign of 0 makes the pixel add
                    // nothing. A negative sign reverses the vector.
                    sign = (float)G_colorarray[r, 3];
                    type = G_colorarray[r, 4];
                    // The angle is in degrees, and the unit moment direction is scaled by the
                    // sign. Example: 0 degrees gives (0, -sign), and 90 degrees gives (sign, about
                    // 0), because the float cosine of 90 degrees is not exactly 0.
                    dx = sign * (float)System.Math.Sin(G_colorarray[r, 5] * System.Math.PI / 180.0);
                    dy = -sign * (float)System.Math.Cos(G_colorarray[r, 5] * System.Math.PI / 180.0);
                    for (x = 0; x < lenx; x++)
                    {
                        // gi is the grid cell that holds the response at offset x - px, and it
                        // equals half when x = px. Over the picture it runs from half - px to half
                        // + lenx - 1 - px. The grid must therefore reach lenx - 1 cells each way
                        // from half, and leny - 1 for gj. Type 2 reads one more cell on each side.
                        gi = x - px + half;
                        for (y = 0; y < leny; y++)
                        {
                            gj = y - py + half;
                            // The branches are chosen by the palette type of the source pixel.
                            // Types 1 and 3 add the signed grid vector unchanged. Every other
                            // value goes to the dipole branch.
                            if (type == 1)
                            {
                                finishimage[x, y, 0] = sign * P[gi, gj, 0] + finishimage[x, y, 0];
                                finishimage[x, y, 1] = sign * P[gi, gj, 1] + finishimage[x, y, 1];
                                finishimage[x, y, 2] = sign * P[gi, gj, 2] + finishimage[x, y, 2];
                            }
                            else if (type == 3)
                            {
                                // A single pole of type 3 is the signed M vector at the offset,
                                // added in the same way as the pair grid above.
                                finishimage[x, y, 0] = sign * M[gi, gj, 0] + finishimage[x, y, 0];
                                finishimage[x, y, 1] = sign * M[gi, gj, 1] + finishimage[x, y, 1];
                                finishimage[x, y, 2] = sign * M[gi, gj, 2] + finishimage[x, y, 2];
                            }
                            else
                            {
                                // The north pole lies ahead along the moment, the south pole
                                // behind it, 0.2 each way.
                                finishimage[x, y, 0] = 0.2f * (dx * (M[gi - 1, gj, 0] - M[gi + 1, gj, 0]) + dy * (M[gi, gj - 1, 0] - M[gi, gj + 1, 0])) + finishimage[x, y, 0];
                                // M[gi - 1] minus M[gi + 1] spans two cells, so 0.2 times it is
                                // the central-difference estimate of the change between poles 0.2
                                // cells apart. Weighting the x and y differences by dx and dy
                                // points the moment in the picture plane. Example: 90 degrees with
                                // sign 1 gives dx = 1 and dy about 0, so only the column
                                // difference counts. The y and z parts follow the same rule.
                                finishimage[x, y, 1] = 0.2f * (dx * (M[gi - 1, gj, 1] - M[gi + 1, gj, 1]) + dy * (M[gi, gj - 1, 1] - M[gi, gj + 1, 1])) + finishimage[x, y, 1];
                                finishimage[x, y, 2] = 0.2f * (dx * (M[gi - 1, gj, 2] - M[gi + 1, gj, 2]) + dy * (M[gi, gj - 1, 2] - M[gi, gj + 1, 2])) + finishimage[x, y, 2];
                            }
                        }
                    }
                    // Progress step 2 marks half of the band's palette pixels. (pixelcount + 1) /
                    // 2 rounds up: 5 pixels set it after the 3rd pixel, and 1 pixel after the
                    // first. With 0 pixels the loop never gets here.
                    pixeldone++;
                    if (pixeldone == (pixelcount + 1) / 2) { SetProgressindicator(band, 2); }
                }
            }
            // Step 3 is always reached at the end, even for an empty band, so a finished band
            // always shows 3.
            SetProgressindicator(band, 3);
        }

        /// <summary>
        /// The same steps as Process04 with a single band that takes every palette pixel, run on
        /// the calling thread.
        /// </summary>
        public void Process01() //1 threades kiértékelés
        {
            // Invalid input returns before Preprocessing, so the progress values of an earlier run
            // stay as they were.
            if (!ValidInput) { return; } //nem érvényes input ==> no process
            // Progress is reset before the FieldCalculated check. A call after a finished run
            // therefore clears the indicators and then returns without calculating.
            Preprocessing(1); //előkészítés, paraméter a szálak száma

            int i, j, row;
            // numx and numy are the last indices, used to turn the copy by 180 degrees. Example:
            // width 100 sends column 0 to 99 and column 99 to 0.
            int numx = G_inputlenghtx - 1, numy = G_inputlenghty - 1;

            if (!FieldCalculated)
            {
                // A new byte array starts all zero, which engine01 reads as empty. Only palette
                // pixels need to be written.
                byte[,,] inputimage01 = new byte[G_inputlenghtx, G_inputlenghty, 3];

                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        // engine01 only adds into G_finishimage01, so values left from an earlier
                        // run would be summed into the new result.
                        G_finishimage01[i, j, 0] = 0.0f;
                        G_finishimage01[i, j, 1] = G_finishimage01[i, j, 0];
                        G_finishimage01[i, j, 2] = G_finishimage01[i, j, 0];
                        // Black and white are skipped before the palette search, even if either
                        // appears in G_colorarray.
                        if (G_inputimage00[i, j, 0] != 0 || G_inputimage00[i, j, 1] != 0 || G_inputimage00[i, j, 2] != 0)
                        {
                            if (G_inputimage00[i, j, 0] != 255 || G_inputimage00[i, j, 1] != 255 || G_inputimage00[i, j, 2] != 255)
                            {
                                for (row = 0; row < 372; row++)
                                {
                                    if (G_inputimage00[i, j, 0] == G_colorarray[row, 0] && G_inputimage00[i, j, 1] == G_colorarray[row, 1] && G_inputimage00[i, j, 2] == G_colorarray[row, 2])
                                    {
                                        // The copy is written turned. engine01 turns each pixel
                                        // back to its true place before adding its field.
                                        inputimage01[numx - i, numy - j, 0] = G_inputimage00[i, j, 0];
                                        inputimage01[numx - i, numy - j, 1] = G_inputimage00[i, j, 1];
                                        inputimage01[numx - i, numy - j, 2] = G_inputimage00[i, j, 2];
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // With one band, engine01 runs on the calling thread. This call blocks until every
                // palette pixel has been added straight into G_finishimage01.
                engine01(inputimage01, G_finishimage01, 1);
                // The flag is set only after the sum is complete. Later calls then skip the
                // calculation while it stays true.
                FieldCalculated = true;
            }
        }

        /// <summary>
        /// The same steps as Process04 with two bands. Over 120 palette pixels the split column
        /// moves so that each band gets about half of them; otherwise it is half the width.
        /// </summary>
        public void Process02() //2 threades kiértékelés
        {
            if (!ValidInput) { return; } //nem érvényes input ==> no process
            Preprocessing(2); //előkészítés, paraméter a szálak száma

            int i, j, palettecount, runningcount, row;
            // This half-width split is used when there are 120 palette pixels or fewer. Example:
            // width 101 gives limit1 = 50, so columns 0 to 49 form band 1 and columns 50 to 100
            // form band 2.
            int limit1 = G_inputlenghtx / 2;
            int numx = G_inputlenghtx - 1, numy = G_inputlenghty - 1;

            if (!FieldCalculated)
            {
                byte[,,] inputimage01 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                byte[,,] inputimage02 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                // A new float array is all zero, so band 2 starts from an empty sum. Its own array
                // keeps the two threads from adding into the same memory.
                float[,,] finishimage02 = new float[G_inputlenghtx, G_inputlenghty, 3];
                // The palette row of every pixel, -1 where it holds none.
                int[,] paletterow = new int[G_inputlenghtx, G_inputlenghty];

                // The counter must start at 0, because it decides whether balancing is used and
                // sets the half-way target.
                palettecount = 0;
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        G_finishimage01[i, j, 0] = 0.0f;
                        G_finishimage01[i, j, 1] = G_finishimage01[i, j, 0];
                        G_finishimage01[i, j, 2] = G_finishimage01[i, j, 0];
                        paletterow[i, j] = -1;
                        if (G_inputimage00[i, j, 0] != 0 || G_inputimage00[i, j, 1] != 0 || G_inputimage00[i, j, 2] != 0)
                        {
                            if (G_inputimage00[i, j, 0] != 255 || G_inputimage00[i, j, 1] != 255 || G_inputimage00[i, j, 2] != 255)
                            {
                                for (row = 0; row < 372; row++)
                                {
                                    if (G_inputimage00[i, j, 0] == G_colorarray[row, 0] && G_inputimage00[i, j, 1] == G_colorarray[row, 1] && G_inputimage00[i, j, 2] == G_colorarray[row, 2])
                                    {
                                        // Storing the row lets the balancing scan and the copy
                                        // below test palette membership without repeating the
                                        // 372-row search.
                                        paletterow[i, j] = row;
                                        palettecount++;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The limit is the last column in which the running count is still below half.
                if (palettecount > 120)
                {
                    // The scan visits pixels column by column in the same order as the count.
                    // limit1 ends as the last column in which some pixel was checked while the
                    // running count was still below palettecount / 2.
                    limit1 = 0;
                    runningcount = 0;
                    for (i = 0; i < G_inputlenghtx; i++)
                    {
                        for (j = 0; j < G_inputlenghty; j++)
                        {
                            if (paletterow[i, j] >= 0) { runningcount++; }
                            // Example: 200 palette pixels give a target of 100. If the 100th lies
                            // mid-way down column 37, limit1 becomes 37, so band 1 takes columns 0
                            // to 36 (fewer than 100 pixels) and column 37 goes to band 2. The test
                            // limit1 != i only avoids rewriting the same value.
                            if (runningcount < (palettecount / 2) && limit1 != i)
                            {
                                limit1 = i;
                            }
                        }
                    }
                }
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        // The two tests are complementary, so every palette pixel goes to exactly
                        // one band. Both copies are turned by 180 degrees like in Process01.
                        if (paletterow[i, j] >= 0 && i < limit1)
                        {
                            inputimage01[numx - i, numy - j, 0] = G_inputimage00[i, j, 0];
                            inputimage01[numx - i, numy - j, 1] = G_inputimage00[i, j, 1];
                            inputimage01[numx - i, numy - j, 2] = G_inputimage00[i, j, 2];
                        }
                        if (paletterow[i, j] >= 0 && i >= limit1)
                        {
                            inputimage02[numx - i, numy - j, 0] = G_inputimage00[i, j, 0];
                            inputimage02[numx - i, numy - j, 1] = G_inputimage00[i, j, 1];
                            inputimage02[numx - i, numy - j, 2] = G_inputimage00[i, j, 2];
                        }
                    }
                }

                // Band 1 adds straight into G_finishimage01 and band 2 into the local
                // finishimage02, so the threads never write the same array. Both read the shared
                // palette and grid settings.
                Thread th1 = new Thread(() => { engine01(inputimage01, G_finishimage01, 1); });
                Thread th2 = new Thread(() => { engine01(inputimage02, finishimage02, 2); });
                // Both band threads run at BelowNormal priority, so other threads of normal
                // priority are scheduled ahead of them.
                th1.Priority = ThreadPriority.BelowNormal;
                th2.Priority = ThreadPriority.BelowNormal;
                th1.Start();
                // Each Start is followed by a 150 ms pause on the calling thread, so starting the
                // two threads adds 300 ms before the Joins.
                Thread.Sleep(150);
                th2.Start();
                Thread.Sleep(150);
                // Both Joins must return before the sum below, or finishimage02 could still be
                // filling while it is added.
                th1.Join();
                th2.Join();

                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        // The band fields are summed pixel by pixel. Band 1 is already in
                        // G_finishimage01, so only finishimage02 is added to it.
                        G_finishimage01[i, j, 0] = G_finishimage01[i, j, 0] + finishimage02[i, j, 0];
                        G_finishimage01[i, j, 1] = G_finishimage01[i, j, 1] + finishimage02[i, j, 1];
                        G_finishimage01[i, j, 2] = G_finishimage01[i, j, 2] + finishimage02[i, j, 2];
                    }
                }
                // FieldCalculated is set only after both bands have been summed.
                FieldCalculated = true;
            }
        }

        /// <summary>
        /// Splits the palette pixels into four column bands, runs engine01 on each in its own
        /// thread and sums the four results into G_finishimage01. Over 120 palette pixels the bands
        /// hold about equal pixel counts; otherwise they are four equal-width strips.
        /// </summary>
        public void Process04() //4 threades kiértékelés
        {
            // Invalid input skips even Preprocessing, so the indicators keep their earlier values.
            if (!ValidInput) { return; }
            // The four bands use indicators 1 to 4, and Preprocessing has cleared all sixteen.
            Preprocessing(4); //előkészítés, paraméter a szálak száma

            int i; //ciklusváltozó x-re
            int j; //ciklusváltozó y-ra
            int palettecount; //szín számláló
            int runningcount; //összes szín számláló
            int row; //tetszőleges változó, minden ciklusban más és mindig végén nullázódik
            // The default limits are multiples of section. Example: width 100 gives section 25 and
            // limits 25, 50 and 75. A width below 4 gives section 0, so all limits are 0 and every
            // palette pixel goes to band 4.
            int section = G_inputlenghtx / 4; //a bemeneti kép minden egyes darabja
            int limit1; //a limit, tetszőleges változó, mindig más
            int limit2; //a limit, tetszőleges változó, mindig más
            int limit3; //a limit, tetszőleges változó, mindig más
            int numx = G_inputlenghtx - 1; //kimeneti kép szelessége
            int numy = G_inputlenghty - 1; //kimeneti kép magassága

            // The flag is checked after Preprocessing, so a repeat call clears progress but keeps
            // the existing result.
            if (!FieldCalculated)
            {
                //Érvényes négy szálork
                byte[,,] inputimage01 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                byte[,,] inputimage02 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                float[,,] finishimage02 = new float[G_inputlenghtx, G_inputlenghty, 3];
                byte[,,] inputimage03 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                float[,,] finishimage03 = new float[G_inputlenghtx, G_inputlenghty, 3];
                byte[,,] inputimage04 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                float[,,] finishimage04 = new float[G_inputlenghtx, G_inputlenghty, 3];

                for (i = 0; i < G_inputlenghtx; i++) //kép végigtásztálása
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        //Végeredmény tömbjeinek nullázása
                        G_finishimage01[i, j, 0] = 0.0f;
                        G_finishimage01[i, j, 1] = G_finishimage01[i, j, 0];
                        G_finishimage01[i, j, 2] = G_finishimage01[i, j, 0];
                        // Bands 2 to 4 start from zero for the same reason as band 1: engine01
                        // only adds into its output.
                        finishimage02[i, j, 0] = G_finishimage01[i, j, 0];
                        finishimage02[i, j, 1] = G_finishimage01[i, j, 0];
                        finishimage02[i, j, 2] = G_finishimage01[i, j, 0];
                        finishimage03[i, j, 0] = G_finishimage01[i, j, 0];
                        finishimage03[i, j, 1] = G_finishimage01[i, j, 0];
                        finishimage03[i, j, 2] = G_finishimage01[i, j, 0];
                        finishimage04[i, j, 0] = G_finishimage01[i, j, 0];
                        finishimage04[i, j, 1] = G_finishimage01[i, j, 0];
                        finishimage04[i, j, 2] = G_finishimage01[i, j, 0];
                        //Temporális kimenő tömbök nullázása
                        inputimage01[i, j, 0] = 0;
                        // Zero is the empty marker for engine01, so every pixel outside a band
                        // must stay black in that band's array.
                        inputimage01[i, j, 1] = inputimage01[i, j, 0];
                        inputimage01[i, j, 2] = inputimage01[i, j, 0];
                        inputimage02[i, j, 0] = inputimage01[i, j, 0];
                        inputimage02[i, j, 1] = inputimage01[i, j, 0];
                        inputimage02[i, j, 2] = inputimage01[i, j, 0];
                        inputimage03[i, j, 0] = inputimage01[i, j, 0];
                        inputimage03[i, j, 1] = inputimage01[i, j, 0];
                        inputimage03[i, j, 2] = inputimage01[i, j, 0];
                        inputimage04[i, j, 0] = inputimage01[i, j, 0];
                        inputimage04[i, j, 1] = inputimage01[i, j, 0];
                        inputimage04[i, j, 2] = inputimage01[i, j, 0];
                    }
                }

                // Both counters must start at zero. palettecount is the total number of palette
                // pixels, runningcount the running count of the balancing scan.
                runningcount = 0;  //összes szint számláló alaphelyzete 0
                palettecount = 0;  //szín számláló alaphelyzete 0
                // These equal-width limits stay in force whenever the count below is 120 or less.
                limit1 = section; //limitek alapértéke
                limit2 = 2 * section; 
                limit3 = 3 * section;

                // The first scan only counts palette pixels. The count decides between equal
                // widths and balancing, and sets the share for each band.
                for (i = 0; i < G_inputlenghtx; i++) //bemeneti kép végigtásztálása
                {  
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        //ha a világos és a sötét részen kívül van akkor növeljük a színek számlálóját
                        if (G_inputimage00[i, j, 0] != 0.0f || G_inputimage00[i, j, 1] != 0.0f || G_inputimage00[i, j, 2] != 0.0f)
                        {
                            if (G_inputimage00[i, j, 0] != 255 || G_inputimage00[i, j, 1] != 255 || G_inputimage00[i, j, 2] != 255)
                            {
                                for (row = 0; row < 372; row++) //fekete-fehértő eltérő-e?
                                {
                                    if (G_inputimage00[i, j, 0] == G_colorarray[row, 0] && G_inputimage00[i, j, 1] == G_colorarray[row, 1] && G_inputimage00[i, j, 2] == G_colorarray[row, 2])
                                    {
                                        palettecount++; //szín számláló növelése
                                        break;  //ha eltér
                                    }
                                }
                            }
                        }
                    }
                }

                // Balancing is used only above 120 palette pixels. Up to 120 the column limits
                // keep their equal-width values.
                if (palettecount > 120) //szabályozó
                {
                    //Szimmetrikusság keresése
                    limit1 = 0;
                    limit2 = 0;
                    limit3 = 0;

                    // The second scan repeats the palette search and moves the three limits as the
                    // running count grows. It uses the same column-by-column order as the first
                    // scan.
                    for (i = 0; i < G_inputlenghtx; i++)
                        //bemeneti kép végigtásztálása
                    {
                        for (j = 0; j < G_inputlenghty; j++)
                        {
                            //ha a világos és a sötét részen kívül van akkor növeljük a színek számlálóját
                            if (G_inputimage00[i, j, 0] != 0.0f || G_inputimage00[i, j, 1] != 0.0f || G_inputimage00[i, j, 2] != 0.0f)
                            {          
                                if (G_inputimage00[i, j, 0] != 255 || G_inputimage00[i, j, 1] != 255 || G_inputimage00[i, j, 2] != 255)
                                {
                                    for (row = 0; row < 372; row++)//fekete-fehértő eltérő-e?
                                    {
                                        if (G_inputimage00[i, j, 0] == G_colorarray[row, 0] && G_inputimage00[i, j, 1] == G_colorarray[row, 1] && G_inputimage00[i, j, 2] == G_colorarray[row, 2])
                                        {
                                            runningcount++; //szín számláló növelése
                                            break;  //ha eltér
                                        }
                                    }
                                }
                            }

                            // Each limit takes the index of the last column in which the running
                            // count was still below its share. palettecount / 4 is an integer
                            // division, so palettecount = 401 gives a share of 100. If the 100th
                            // palette pixel lies in column 37, then limit1 = 37, and that column goes
                            // to band 2.
                            if (runningcount < (palettecount / 4)) //összes szín kisebb mint összes szín / 4 És a korábbi limit érték nem egyenlő X változóval, ez utóbbi ellenőrzi, hogy fog-e érvényesülni az IF
                            {
                                if (limit1 != i)
                                {
                                    limit1 = i; //limit felülírása
                                }
                            }
                            // A limit can never be lower than the one before it, because runningcount
                            // < 2 × share holds wherever runningcount < share holds. So limit1 ≤
                            // limit2 ≤ limit3, and the four independent ifs below place
                            // every pixel in exactly one band.
                            if (runningcount < ((2 * (palettecount / 4))) && limit2 != i)
                            {
                                limit2 = i; //limit felülírása
                            }
                            // The last band has no upper limit. Whatever is left over, including
                            // pixels lost to the rounding of palettecount / 4, goes to band 4.
                            if (runningcount < ((3 * (palettecount / 4))) && limit3 != i)
                            {
                                // limit3 stops at the column where the running count reaches three
                                // shares. Example: 401 pixels give 3 × 100 = 300, so band 4
                                // receives the last 101.
                                limit3 = i;
                            }//limit felülírása

                        }
                    }
                }
                // The third scan searches the palette again for each pixel, because this method
                // keeps no per-pixel palette row. It copies each palette pixel into the band
                // chosen by its column.
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        // runningcount is reused here as a per-pixel flag: 1 if the pixel is a palette
                        // colour, 0 otherwise. It must be reset for every pixel.
                        runningcount = 0; //alap 0
                        if (G_inputimage00[i, j, 0] != 0.0f || G_inputimage00[i, j, 1] != 0.0f || G_inputimage00[i, j, 2] != 0.0f)
                        {
                            if (G_inputimage00[i, j, 0] != 255 || G_inputimage00[i, j, 1] != 255 || G_inputimage00[i, j, 2] != 255)
                            {
                                for (row = 0; row < 372; row++) //fekete-fehértő eltérő-e?
                                {
                                    if (G_inputimage00[i, j, 0] == G_colorarray[row, 0] && G_inputimage00[i, j, 1] == G_colorarray[row, 1] && G_inputimage00[i, j, 2] == G_colorarray[row, 2])
                                    {
                                        runningcount++;
                                        break;  //ha eltér
                                    }
                                }
                            }
                        }
                        // Only pixels found in the palette are copied. Black, white and unknown
                        // colours stay zero in every band array.
                        if (runningcount > 0) //ha eltérés van akkor
                        {
                            //input a limitektől függően
                            if (i < limit1)
                            {
                                // Every band array is written turned by 180 degrees, the layout
                                // engine01 expects.
                                inputimage01[numx - i, numy - j, 0] = G_inputimage00[i, j, 0];
                                inputimage01[numx - i, numy - j, 1] = G_inputimage00[i, j, 1];
                                inputimage01[numx - i, numy - j, 2] = G_inputimage00[i, j, 2];
                            }
                            if (i >= limit1 && i < limit2)
                            {
                                inputimage02[numx - i, numy - j, 0] = G_inputimage00[i, j, 0];
                                inputimage02[numx - i, numy - j, 1] = G_inputimage00[i, j, 1];
                                inputimage02[numx - i, numy - j, 2] = G_inputimage00[i, j, 2];
                            }
                            if (i >= limit2 && i < limit3)
                            {
                                inputimage03[numx - i, numy - j, 0] = G_inputimage00[i, j, 0];
                                inputimage03[numx - i, numy - j, 1] = G_inputimage00[i, j, 1];
                                inputimage03[numx - i, numy - j, 2] = G_inputimage00[i, j, 2];
                            }
                            if (i >= limit3)
                            {
                                inputimage04[numx - i, numy - j, 0] = G_inputimage00[i, j, 0];
                                inputimage04[numx - i, numy - j, 1] = G_inputimage00[i, j, 1];
                                inputimage04[numx - i, numy - j, 2] = G_inputimage00[i, j, 2];
                            }

                        }
                    }
                }

                //négy szal létrehozása
                Thread th1 = new Thread(() =>
                    {
                        // Band 1 adds straight into G_finishimage01, and bands 2 to 4 each add
                        // into their own local array. No two threads share an output.
                        engine01(inputimage01, G_finishimage01, 1);
                    });
                Thread th2 = new Thread(() =>
                    {
                        engine01(inputimage02, finishimage02, 2);
                    });
                Thread th3 = new Thread(() =>
                    {
                        engine01(inputimage03, finishimage03, 3);
                    });
                Thread th4 = new Thread(() =>
                    {
                        engine01(inputimage04, finishimage04, 4);
                    });
                //thread priorításának süllyesztése	
                th1.Priority = ThreadPriority.BelowNormal;
                th2.Priority = ThreadPriority.BelowNormal;
                th3.Priority = ThreadPriority.BelowNormal;
                th4.Priority = ThreadPriority.BelowNormal;
                //szal indítása
                th1.Start();
                // Each start is followed by a 150 ms pause on the calling thread, so starting
                // takes 600 ms before the Joins.
                Thread.Sleep(150);
                th2.Start();
                Thread.Sleep(150);
                th3.Start();
                Thread.Sleep(150);
                th4.Start();
                Thread.Sleep(150);
                //szálfésülés
                th1.Join();
                th4.Join();
                th2.Join();
                th3.Join();

                //Eeredmény tömb feltöltése
                for (i = 0; i < G_inputlenghtx; i++) //bemeneti kép végigtásztálása
                {  
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        // Band 1 is already in G_finishimage01, so the three local band fields are
                        // added to it pixel by pixel.
                        G_finishimage01[i, j, 0] = G_finishimage01[i, j, 0] + finishimage02[i, j, 0] + finishimage03[i, j, 0] + finishimage04[i, j, 0];
                        G_finishimage01[i, j, 1] = G_finishimage01[i, j, 1] + finishimage02[i, j, 1] + finishimage03[i, j, 1] + finishimage04[i, j, 1];
                        G_finishimage01[i, j, 2] = G_finishimage01[i, j, 2] + finishimage02[i, j, 2] + finishimage03[i, j, 2] + finishimage04[i, j, 2];
                    }
                }
                // The flag is set only after all four bands have been summed.
                FieldCalculated = true;  //belső mezö osztása db változó felülírása
            }
        }
        /// <summary>
        /// Splits the palette pixels into six column bands in the same way as Process04 and sums
        /// the six results into G_finishimage01. Bands are balanced by pixel count only above 150
        /// palette pixels, and a single else-if chain picks each pixel's band.
        /// </summary>
        public void Process06() //6 threades kiértékelés
        {
            if (!ValidInput) { return; } //nem érvényes input ==> no process
            // The six bands use indicators 1 to 6. Indicators 7 to 16 stay at 0.
            Preprocessing(6); //előkészítés, paraméter a szálak száma

            //Hogy mit min mikor ki hová miért és mi lesz itt lásd process04 de strukturausabb és sok inicializálási zársz
            int i, j, palettecount, runningcount, row;
            // The default limits are multiples of section. Example: width 60 gives section 10 and
            // limits 10, 20, 30, 40 and 50. A width below 6 gives section 0, so every palette
            // pixel goes to band 6.
            int section = G_inputlenghtx / 6,limit1, limit2, limit3, limit4, limit5;
            int numx = G_inputlenghtx - 1, numy = G_inputlenghty - 1;

            // The FieldCalculated check comes after Preprocessing, so a repeat call clears
            // progress but keeps the existing result.
            if (!FieldCalculated)
            {
                byte[,,] inputimage01 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                byte[,,] inputimage02 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                float[,,] finishimage02 = new float[G_inputlenghtx, G_inputlenghty, 3];
                byte[,,] inputimage03 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                float[,,] finishimage03 = new float[G_inputlenghtx, G_inputlenghty, 3];
                byte[,,] inputimage04 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                float[,,] finishimage04 = new float[G_inputlenghtx, G_inputlenghty, 3];
                byte[,,] inputimage05 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                float[,,] finishimage05 = new float[G_inputlenghtx, G_inputlenghty, 3];
                byte[,,] inputimage06 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                float[,,] finishimage06 = new float[G_inputlenghtx, G_inputlenghty, 3];

                // The six band outputs must start at zero because engine01 only adds into them.
                // The six band inputs must start black, which engine01 reads as empty.
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        G_finishimage01[i, j, 0] = 0.0f;
                        G_finishimage01[i, j, 1] = G_finishimage01[i, j, 0];
                        G_finishimage01[i, j, 2] = G_finishimage01[i, j, 0];
                        finishimage02[i, j, 0] = G_finishimage01[i, j, 0];
                        finishimage02[i, j, 1] = G_finishimage01[i, j, 0];
                        finishimage02[i, j, 2] = G_finishimage01[i, j, 0];
                        finishimage03[i, j, 0] = G_finishimage01[i, j, 0];
                        finishimage03[i, j, 1] = G_finishimage01[i, j, 0];
                        finishimage03[i, j, 2] = G_finishimage01[i, j, 0];
                        finishimage04[i, j, 0] = G_finishimage01[i, j, 0];
                        finishimage04[i, j, 1] = G_finishimage01[i, j, 0];
                        finishimage04[i, j, 2] = G_finishimage01[i, j, 0];
                        finishimage05[i, j, 0] = G_finishimage01[i, j, 0];
                        finishimage05[i, j, 1] = G_finishimage01[i, j, 0];
                        finishimage05[i, j, 2] = G_finishimage01[i, j, 0];
                        finishimage06[i, j, 0] = G_finishimage01[i, j, 0];
                        finishimage06[i, j, 1] = G_finishimage01[i, j, 0];
                        finishimage06[i, j, 2] = G_finishimage01[i, j, 0];

                        inputimage01[i, j, 0] = 0;
                        inputimage01[i, j, 1] = inputimage01[i, j, 0];
                        inputimage01[i, j, 2] = inputimage01[i, j, 0];
                        inputimage02[i, j, 0] = inputimage01[i, j, 0];
                        inputimage02[i, j, 1] = inputimage01[i, j, 0];
                        inputimage02[i, j, 2] = inputimage01[i, j, 0];
                        inputimage03[i, j, 0] = inputimage01[i, j, 0];
                        inputimage03[i, j, 1] = inputimage01[i, j, 0];
                        inputimage03[i, j, 2] = inputimage01[i, j, 0];
                        inputimage04[i, j, 0] = inputimage01[i, j, 0];
                        inputimage04[i, j, 1] = inputimage01[i, j, 0];
                        inputimage04[i, j, 2] = inputimage01[i, j, 0];
                        inputimage05[i, j, 0] = inputimage01[i, j, 0];
                        inputimage05[i, j, 1] = inputimage01[i, j, 0];
                        inputimage05[i, j, 2] = inputimage01[i, j, 0];
                        inputimage06[i, j, 0] = inputimage01[i, j, 0];
                        inputimage06[i, j, 1] = inputimage01[i, j, 0];
                        inputimage06[i, j, 2] = inputimage01[i, j, 0];
                    }
                }

                // Both counters must start at 0. palettecount sets the share, and runningcount
                // drives the balancing scan.
                runningcount = 0;
                palettecount = 0;
                limit1 = section;
                limit2 = 2 * section;
                limit3 = 3 * section;
                limit4 = 4 * section;
                limit5 = 5 * section;

                // The first scan counts palette pixels, skipping black and white like the other
                // Process methods.
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        if (G_inputimage00[i, j, 0] != 0.0f || G_inputimage00[i, j, 1] != 0.0f || G_inputimage00[i, j, 2] != 0.0f)
                        {
                            if (G_inputimage00[i, j, 0] != 255 || G_inputimage00[i, j, 1] != 255 || G_inputimage00[i, j, 2] != 255)
                            {
                                for (row = 0; row < 372; row++)
                                {
                                    if (G_inputimage00[i, j, 0] == G_colorarray[row, 0] && G_inputimage00[i, j, 1] == G_colorarray[row, 1] && G_inputimage00[i, j, 2] == G_colorarray[row, 2])
                                    {
                                        palettecount++;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The balancing threshold here is 150, not the 120 used by Process02 and
                // Process04. At 150 or fewer pixels the equal-width limits stay.
                if (palettecount > 150)
                {
                    limit1 = 0;
                    limit2 = 0;
                    limit3 = 0;
                    limit4 = 0;
                    limit5 = 0;

                    for (i = 0; i < G_inputlenghtx; i++)
                    {
                        for (j = 0; j < G_inputlenghty; j++)
                        {
                            if (G_inputimage00[i, j, 0] != 0.0f || G_inputimage00[i, j, 1] != 0.0f || G_inputimage00[i, j, 2] != 0.0f)
                            {
                                if (G_inputimage00[i, j, 0] != 255 || G_inputimage00[i, j, 1] != 255 || G_inputimage00[i, j, 2] != 255)
                                {
                                    for (row = 0; row < 372; row++)
                                    {
                                        if (G_inputimage00[i, j, 0] == G_colorarray[row, 0] && G_inputimage00[i, j, 1] == G_colorarray[row, 1] && G_inputimage00[i, j, 2] == G_colorarray[row, 2])
                                        {
                                            runningcount++;
                                            break;
                                        }
                                    }
                                }
                            }

                            // The share is palettecount / 6 rounded down. Example: 157 pixels give
                            // 26, so the limits follow running counts 26, 52, 78, 104 and 130, and
                            // band 6 takes the remaining 27 or more. Each limit is the last column
                            // checked while the count was below its multiple.
                            if (runningcount < (palettecount / 6) && limit1 != i)
                            {
                                limit1 = i;
                            }
                            if (runningcount < ((2 * (palettecount / 6))) && limit2 != i)
                            {
                                limit2 = i;
                            }
                            if (runningcount < ((3 * (palettecount / 6))) && limit3 != i)
                            {
                                limit3 = i;
                            }
                            if (runningcount < ((4 * (palettecount / 6))) && limit4 != i)
                            {
                                limit4 = i;
                            }
                            if (runningcount < ((5 * (palettecount / 6))) && limit5 != i)
                            {
                                limit5 = i;
                            }
                        }
                    }
                }
                // The third scan repeats the palette search for each pixel and copies every
                // palette pixel into its band.
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        // runningcount is reused here as a per-pixel flag: 1 for a palette colour,
                        // otherwise 0. It must be cleared for each pixel.
                        runningcount = 0;
                        if (G_inputimage00[i, j, 0] != 0.0f || G_inputimage00[i, j, 1] != 0.0f || G_inputimage00[i, j, 2] != 0.0f)
                        {
                            if (G_inputimage00[i, j, 0] != 255 || G_inputimage00[i, j, 1] != 255 || G_inputimage00[i, j, 2] != 255)
                            {
                                for (row = 0; row < 372; row++)
                                {
                                    if (G_inputimage00[i, j, 0] == G_colorarray[row, 0] && G_inputimage00[i, j, 1] == G_colorarray[row, 1] && G_inputimage00[i, j, 2] == G_colorarray[row, 2])
                                    {
                                        runningcount++;
                                        break;
                                    }
                                }
                            }
                        }
                        if (runningcount > 0)
                        {
                            // The limits never decrease, so the first range that holds is the only
                            // one, and the else-if chain places each pixel once. If two limits are
                            // equal, the band between them gets no pixels, and its engine01 goes
                            // straight from step 1 to step 3.
                            if (i < limit1)
                            {
                                inputimage01[numx - i, numy - j, 0] = G_inputimage00[i, j, 0];
                                inputimage01[numx - i, numy - j, 1] = G_inputimage00[i, j, 1];
                                inputimage01[numx - i, numy - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= limit1 && i < limit2)
                            {
                                inputimage02[numx - i, numy - j, 0] = G_inputimage00[i, j, 0];
                                inputimage02[numx - i, numy - j, 1] = G_inputimage00[i, j, 1];
                                inputimage02[numx - i, numy - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= limit2 && i < limit3)
                            {
                                inputimage03[numx - i, numy - j, 0] = G_inputimage00[i, j, 0];
                                inputimage03[numx - i, numy - j, 1] = G_inputimage00[i, j, 1];
                                inputimage03[numx - i, numy - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= limit3 && i < limit4)
                            {
                                inputimage04[numx - i, numy - j, 0] = G_inputimage00[i, j, 0];
                                inputimage04[numx - i, numy - j, 1] = G_inputimage00[i, j, 1];
                                inputimage04[numx - i, numy - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= limit4 && i < limit5)
                            {
                                inputimage05[numx - i, numy - j, 0] = G_inputimage00[i, j, 0];
                                inputimage05[numx - i, numy - j, 1] = G_inputimage00[i, j, 1];
                                inputimage05[numx - i, numy - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= limit5)
                            {
                                inputimage06[numx - i, numy - j, 0] = G_inputimage00[i, j, 0];
                                inputimage06[numx - i, numy - j, 1] = G_inputimage00[i, j, 1];
                                inputimage06[numx - i, numy - j, 2] = G_inputimage00[i, j, 2];
                            }

                        }
                    }
                }
                // Band 1 adds into G_finishimage01, and bands 2 to 6 each add into their own local
                // array, so no two threads write the same output.
                Thread th1 = new Thread(() =>
                    {
                        engine01(inputimage01, G_finishimage01, 1);
                    });
                Thread th2 = new Thread(() =>
                    {
                        engine01(inputimage02, finishimage02, 2);
                    });
                Thread th3 = new Thread(() =>
                    {
                        engine01(inputimage03, finishimage03, 3);
                    });
                Thread th4 = new Thread(() =>
                    {
                        engine01(inputimage04, finishimage04, 4);
                    });
                Thread th5 = new Thread(() =>
                    {
                        engine01(inputimage05, finishimage05, 5);
                    });
                Thread th6 = new Thread(() =>
                    {
                        engine01(inputimage06, finishimage06, 6);
                    });
                th1.Priority = ThreadPriority.BelowNormal;
                th2.Priority = ThreadPriority.BelowNormal;
                th3.Priority = ThreadPriority.BelowNormal;
                th4.Priority = ThreadPriority.BelowNormal;
                th5.Priority = ThreadPriority.BelowNormal;
                th6.Priority = ThreadPriority.BelowNormal;
                // The pause after each start is 150 ms, so starting the six threads takes 900 ms
                // before the Joins.
                th1.Start();
                Thread.Sleep(150);
                th2.Start();
                Thread.Sleep(150);
                th3.Start();
                Thread.Sleep(150);
                th4.Start();
                Thread.Sleep(150);
                th5.Start();
                Thread.Sleep(150);
                th6.Start();
                Thread.Sleep(150);
                // All six Joins must return before the sum, since each band array is complete only
                // when its thread has ended.
                th1.Join();
                th2.Join();
                th3.Join();
                th4.Join();
                th5.Join();
                th6.Join();
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        // Band 1 is already in G_finishimage01, so the other five band fields are
                        // added to it pixel by pixel.
                        G_finishimage01[i, j, 0] = G_finishimage01[i, j, 0] + finishimage02[i, j, 0] + finishimage03[i, j, 0] + finishimage04[i, j, 0] + finishimage05[i, j, 0] + finishimage06[i, j, 0];
                        G_finishimage01[i, j, 1] = G_finishimage01[i, j, 1] + finishimage02[i, j, 1] + finishimage03[i, j, 1] + finishimage04[i, j, 1] + finishimage05[i, j, 1] + finishimage06[i, j, 1];
                        G_finishimage01[i, j, 2] = G_finishimage01[i, j, 2] + finishimage02[i, j, 2] + finishimage03[i, j, 2] + finishimage04[i, j, 2] + finishimage05[i, j, 2] + finishimage06[i, j, 2];
                    }
                }
                // The flag is set only after all six bands are summed. Later calls then skip the
                // calculation while it stays true.
                FieldCalculated = true;
            }
        }
    }
}
