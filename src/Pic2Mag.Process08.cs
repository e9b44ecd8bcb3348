/*
 * Splits the pixels of G_inputimage00 whose color is listed in G_colorarray into eight bands along
 * the first dimension, runs engine01 on each band in its own thread, and adds the eight float
 * results into G_finishimage01. Pure black, pure white and unlisted pixels are left out. When more
 * than 150 listed pixels exist, the band edges are moved so each band holds about an eighth of
 * them; otherwise the bands are equal row slices. Every band image is full size, and its pixels
 * are stored point-mirrored. The work runs only while FieldCalculated is false and sets it true at
 * the end, so later calls skip it.
 */
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using FieldCalc01;

namespace FieldCalc01
{
    public partial class Pic2Mag
    {
        public void Process08()
        {
            // An invalid input returns here, before Preprocessing is called.
            if (ValidInput == false) return;
            // Runs on every valid call, even when FieldCalculated is already true and the rest of
            // the method is skipped.
            Preprocessing(8);
            byte[, ,] G_inputimage01, G_inputimage02, G_inputimage03, G_inputimage04, G_inputimage05;
            byte[, ,] G_inputimage06, G_inputimage07, G_inputimage08;
            float[, ,] G_finishimage02, G_finishimage03, G_finishimage04, G_finishimage05;
            float[, ,] G_finishimage06, G_finishimage07, G_finishimage08;
            // sliceheight uses integer division, so the default band edges are equal slices of the
            // first dimension. For example, a length of 803 gives slices of 100 rows, and the last
            // band also takes the 3 leftover rows.
            int sliceheight = G_inputlenghtx / 8, Found = 0, i, j, Points, L1, L2, L3, L4, L5, L6, L7;


            // All allocation, banding, threading and summing sit inside this guard, so they happen
            // at most once until FieldCalculated is cleared elsewhere.
            if (FieldCalculated == false)
            {
                // G_finishimage01 is not created here but is zeroed and written below, so it must
                // already exist with bounds of at least G_inputlenghtx by G_inputlenghty by 3. For
                // a 1000 by 1000 image, the eight byte arrays take 3 MB each and the seven float
                // arrays 12 MB each, so each run allocates about 108 MB.
                G_inputimage01 = new byte[G_inputlenghtx, G_inputlenghty, 3];

                G_inputimage02 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage02 = new float[G_inputlenghtx, G_inputlenghty, 3];

                G_inputimage03 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage03 = new float[G_inputlenghtx, G_inputlenghty, 3];

                G_inputimage04 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage04 = new float[G_inputlenghtx, G_inputlenghty, 3];

                G_inputimage05 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage05 = new float[G_inputlenghtx, G_inputlenghty, 3];

                G_inputimage06 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage06 = new float[G_inputlenghtx, G_inputlenghty, 3];

                G_inputimage07 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage07 = new float[G_inputlenghtx, G_inputlenghty, 3];

                G_inputimage08 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage08 = new float[G_inputlenghtx, G_inputlenghty, 3];

                // New .NET arrays already start at zero. G_finishimage01 is the one array here
                // that can hold values from an earlier run, and this loop clears it as well.
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        G_finishimage01[i, j, 0] = G_finishimage01[i, j, 1] = G_finishimage01[i, j, 2] = G_finishimage02[i, j, 0] = G_finishimage02[i, j, 1] = G_finishimage02[i, j, 2] = G_finishimage03[i, j, 0] = G_finishimage03[i, j, 1] = G_finishimage03[i, j, 2] = G_finishimage04[i, j, 0] = G_finishimage04[i, j, 1] = G_finishimage04[i, j, 2] = G_finishimage05[i, j, 0] = G_finishimage05[i, j, 1] = G_finishimage05[i, j, 2] = G_finishimage06[i, j, 0] = G_finishimage06[i, j, 1] = G_finishimage06[i, j, 2] = G_finishimage07[i, j, 0] = G_finishimage07[i, j, 1] = G_finishimage07[i, j, 2] = G_finishimage08[i, j, 0] = G_finishimage08[i, j, 1] = G_finishimage08[i, j, 2] = 0;
                        G_inputimage01[i, j, 0] = G_inputimage01[i, j, 1] = G_inputimage01[i, j, 2] = G_inputimage02[i, j, 0] = G_inputimage02[i, j, 1] = G_inputimage02[i, j, 2] = G_inputimage03[i, j, 0] = G_inputimage03[i, j, 1] = G_inputimage03[i, j, 2] = G_inputimage04[i, j, 0] = G_inputimage04[i, j, 1] = G_inputimage04[i, j, 2] = G_inputimage05[i, j, 0] = G_inputimage05[i, j, 1] = G_inputimage05[i, j, 2] = G_inputimage06[i, j, 0] = G_inputimage06[i, j, 1] = G_inputimage06[i, j, 2] = G_inputimage07[i, j, 0] = G_inputimage07[i, j, 1] = G_inputimage07[i, j, 2] = G_inputimage08[i, j, 0] = G_inputimage08[i, j, 1] = G_inputimage08[i, j, 2] = 0;
                    }
                }

                // These are the default equal-slice edges, and they stay in use when Found is 150
                // or less.
                Found = 0;
                Points = 0;
                L1 = sliceheight;
                L2 = 2 * sliceheight;
                L3 = 3 * sliceheight;
                L4 = 4 * sliceheight;
                L5 = 5 * sliceheight;
                L6 = 6 * sliceheight;
                L7 = 7 * sliceheight;

                // First pass: counts the pixels that are neither (0,0,0) nor (255,255,255) and
                // match a row of G_colorarray. The break counts a pixel once, even if the table
                // lists its color more than once.
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        if (G_inputimage00[i, j, 0] != 0 || G_inputimage00[i, j, 1] != 0 || G_inputimage00[i, j, 2] != 0)
                        {
                            if (G_inputimage00[i, j, 0] != 255 || G_inputimage00[i, j, 1] != 255 || G_inputimage00[i, j, 2] != 255)
                            {
                                // The table size is fixed at 372, so G_colorarray must have at
                                // least 372 rows of 3 components.
                                for (int k = 0; k < 372; k++)
                                {
                                    if (G_inputimage00[i, j, 0] == G_colorarray[k, 0] && G_inputimage00[i, j, 1] == G_colorarray[k, 1] && G_inputimage00[i, j, 2] == G_colorarray[k, 2])
                                    {
                                        Found = Found + 1;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // With more than 150 matches, the edges are rebalanced by match count rather than
                // by row count.
                if (Found > 150)
                {
                    // The edges start from 0 so the second pass can raise each one to the last row
                    // that qualifies.
                    L1 = 0;
                    L2 = 0;
                    L3 = 0;
                    L4 = 0;
                    L5 = 0;
                    L6 = 0;
                    L7 = 0;

                    // Second pass: repeats the same match test, with Points as a running total of
                    // matches in row-major order.
                    for (i = 0; i < G_inputlenghtx; i++)
                    {
                        for (j = 0; j < G_inputlenghty; j++)
                        {
                            if (G_inputimage00[i, j, 0] != 0 || G_inputimage00[i, j, 1] != 0 || G_inputimage00[i, j, 2] != 0)
                            {
                                if (G_inputimage00[i, j, 0] != 255 || G_inputimage00[i, j, 1] != 255 || G_inputimage00[i, j, 2] != 255)
                                {
                                    for (int k = 0; k < 372; k++)
                                    {
                                        if (G_inputimage00[i, j, 0] == G_colorarray[k, 0] && G_inputimage00[i, j, 1] == G_colorarray[k, 1] && G_inputimage00[i, j, 2] == G_colorarray[k, 2])
                                        {
                                            Points++;
                                            break;
                                        }
                                    }
                                }
                            }
                            // These checks run after every pixel, matched or not. Each Lk ends as
                            // the last row in which the running total was still below k*(Found/8)
                            // at some pixel. With Found = 803, Found/8 is 100: L1 is the last row
                            // reached with fewer than 100 matches, L2 the last with fewer than
                            // 200, and so on, and the eighth band takes everything from L7 on. The
                            // L1 != i test only skips reassigning the same value.
                            if (Points < Found / 8 && L1 != i)
                                L1 = i;
                            if (Points < 2 * (Found / 8) && L2 != i)
                                L2 = i;
                            if (Points < 3 * (Found / 8) && L3 != i)
                                L3 = i;
                            if (Points < 4 * (Found / 8) && L4 != i)
                                L4 = i;
                            if (Points < 5 * (Found / 8) && L5 != i)
                                L5 = i;
                            if (Points < 6 * (Found / 8) && L6 != i)
                                L6 = i;
                            if (Points < 7 * (Found / 8) && L7 != i)
                                L7 = i;
                        } //for (int j = 0; j < G_inputlenghty; j++) ends
                    }// for (int i = 0; i < G_inputlenghtx; i++) ends
                }// if (Found > 150) ends
                // Third pass: copies each matching pixel into the band image chosen by its row.
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        // Points is reused here as a per-pixel flag: 1 if the color is in the
                        // table, 0 if not.
                        Points = 0;
                        if (G_inputimage00[i, j, 0] != 0 || G_inputimage00[i, j, 1] != 0 || G_inputimage00[i, j, 2] != 0)
                        {
                            if (G_inputimage00[i, j, 0] != 255 || G_inputimage00[i, j, 1] != 255 || G_inputimage00[i, j, 2] != 255)
                            {
                                for (int k = 0; k < 372; k++)
                                {
                                    if (G_inputimage00[i, j, 0] == G_colorarray[k, 0] && G_inputimage00[i, j, 1] == G_colorarray[k, 1] && G_inputimage00[i, j, 2] == G_colorarray[k, 2])
                                    {
                                        Points++;
                                        break;
                                    }
                                }
                            }
                        }
                        // Unmatched pixels, including pure black, pure white and unlisted colors,
                        // stay zero in all eight band images.
                        if (Points > 0)
                        {
                            // Row Lk itself falls into band k+1, because each range is closed
                            // below and open above. When several edges share a row, an inner band
                            // stays empty. For example, if one row carries the running total from
                            // 50 past 200, L1 and L2 both become that row and band 2 gets nothing.
                            if (i < L1)
                            {
                                // The target index reverses both axes. With 800 rows, source row 0
                                // lands at index 799, so band 1's low rows end up at the high end
                                // of its image.
                                G_inputimage01[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage01[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage01[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= L1 && i < L2)
                            {
                                G_inputimage02[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage02[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage02[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 2] = G_inputimage00[i, j, 2];

                            }
                            else if (i >= L2 && i < L3)
                            {
                                G_inputimage03[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage03[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage03[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 2] = G_inputimage00[i, j, 2];

                            }
                            else if (i >= L3 && i < L4)
                            {
                                G_inputimage04[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage04[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage04[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 2] = G_inputimage00[i, j, 2];

                            }
                            else if (i >= L4 && i < L5)
                            {
                                G_inputimage05[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage05[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage05[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 2] = G_inputimage00[i, j, 2];

                            }
                            else if (i >= L5 && i < L6)
                            {
                                G_inputimage06[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage06[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage06[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 2] = G_inputimage00[i, j, 2];

                            }
                            else if (i >= L6 && i < L7)
                            {
                                G_inputimage07[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage07[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage07[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 2] = G_inputimage00[i, j, 2];

                            }
                            else if (i >= L7)
                            {
                                G_inputimage08[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage08[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage08[G_inputlenghtx - 1 - i, G_inputlenghty - 1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                        } // if (Points > 0) ends
                    }// for (int j = 0; j < G_inputlenghty; j++) ends
                }// for (int i = 0; i < G_inputlenghtx; i++) ends

                // Each lambda captures its own local band arrays and passes a band number from 1
                // to 8. None of these locals is reassigned after this point, so each thread works
                // on separate arrays.
                Thread thread1 = new Thread(() => { engine01(G_inputimage01, G_finishimage01, 1); });
                Thread thread2 = new Thread(() => { engine01(G_inputimage02, G_finishimage02, 2); });
                Thread thread3 = new Thread(() => { engine01(G_inputimage03, G_finishimage03, 3); });
                Thread thread4 = new Thread(() => { engine01(G_inputimage04, G_finishimage04, 4); });
                Thread thread5 = new Thread(() => { engine01(G_inputimage05, G_finishimage05, 5); });
                Thread thread6 = new Thread(() => { engine01(G_inputimage06, G_finishimage06, 6); });
                Thread thread7 = new Thread(() => { engine01(G_inputimage07, G_finishimage07, 7); });
                Thread thread8 = new Thread(() => { engine01(G_inputimage08, G_finishimage08, 8); });

                // BelowNormal priority lets other threads of the process be scheduled ahead of the
                // eight workers.
                thread1.Priority = ThreadPriority.BelowNormal;
                thread2.Priority = ThreadPriority.BelowNormal;
                thread3.Priority = ThreadPriority.BelowNormal;
                thread4.Priority = ThreadPriority.BelowNormal;
                thread5.Priority = ThreadPriority.BelowNormal;
                thread6.Priority = ThreadPriority.BelowNormal;
                thread7.Priority = ThreadPriority.BelowNormal;
                thread8.Priority = ThreadPriority.BelowNormal;

                // Starts are staggered by 150 ms. Each Sleep blocks the calling thread, so eight
                // of them add at least 1.2 s before the joins begin.
                thread1.Start();
                Thread.Sleep(150);
                thread2.Start();
                Thread.Sleep(150);
                thread3.Start();
                Thread.Sleep(150);
                thread4.Start();
                Thread.Sleep(150);
                thread5.Start();
                Thread.Sleep(150);
                thread6.Start();
                Thread.Sleep(150);
                thread7.Start();
                Thread.Sleep(150);
                thread8.Start();
                Thread.Sleep(150);

                // The sum below reads all eight float arrays, so every worker must finish first.
                // Join blocks the caller until each one has, and the order of the joins does not
                // change the result.
                thread1.Join();
                thread2.Join();
                thread3.Join();
                thread4.Join();
                thread5.Join();
                thread6.Join();
                thread7.Join();
                thread8.Join();

                // Adds the eight band results channel by channel into G_finishimage01, replacing
                // band 1's own values with the total.
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        G_finishimage01[i, j, 0] = G_finishimage01[i, j, 0] + G_finishimage02[i, j, 0] + G_finishimage03[i, j, 0] + G_finishimage04[i, j, 0] + G_finishimage05[i, j, 0] + G_finishimage06[i, j, 0] + G_finishimage07[i, j, 0] + G_finishimage08[i, j, 0];
                        G_finishimage01[i, j, 1] = G_finishimage01[i, j, 1] + G_finishimage02[i, j, 1] + G_finishimage03[i, j, 1] + G_finishimage04[i, j, 1] + G_finishimage05[i, j, 1] + G_finishimage06[i, j, 1] + G_finishimage07[i, j, 1] + G_finishimage08[i, j, 1];
                        G_finishimage01[i, j, 2] = G_finishimage01[i, j, 2] + G_finishimage02[i, j, 2] + G_finishimage03[i, j, 2] + G_finishimage04[i, j, 2] + G_finishimage05[i, j, 2] + G_finishimage06[i, j, 2] + G_finishimage07[i, j, 2] + G_finishimage08[i, j, 2];
                    }
                }
                // Reached only after the threads are joined and the sum is written. It makes later
                // calls skip all work inside the guard.
                FieldCalculated = true;
            }
        }
    }
}
