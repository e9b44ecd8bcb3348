/*
 * Splits the colored pixels of the picture in G_inputimage00 into twelve vertical bands by column,
 * runs engine01 on each band in its own thread, and adds the twelve result arrays into
 * G_finishimage01. A pixel counts as colored only when it is neither pure black nor pure white and
 * matches one of the first 372 rows of G_colorarray; every other pixel stays zero in the band
 * arrays. Band edges are equal widths by default, but when more than 250 colored pixels are found
 * they are moved so each band holds about one twelfth of them. Copied pixels are stored rotated by
 * 180 degrees. The computation runs only while FieldCalculated is false and then sets it, so
 * G_finishimage01 keeps the summed result for later calls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace FieldCalc01
{
    public partial class Pic2Mag
    {

        #region "Methods"
        #region "Main Method"
        /// <summary>
        /// Runs synchronously: when the field still has to be computed, the calling thread blocks
        /// through the staggered thread starts and until all twelve workers have joined, so such a
        /// call takes at least about 1.8 seconds. It reads G_inputlenghtx, G_inputlenghty,
        /// G_inputimage00 and G_colorarray and writes G_finishimage01, so all of them must already
        /// hold arrays of fitting size.
        /// </summary>
        public void Process12()
        {
            // Invalid input ends the call before Preprocessing or any array is touched, so
            // FieldCalculated and G_finishimage01 keep their values.
            if (!ValidInput) { return; }
            // Called with 12 before the FieldCalculated check, so it runs on every valid call,
            // including calls that then skip the computation because the field is already done.
            Preprocessing(12);
            #region "Variables"
            // Twelve byte arrays receive the band pixels and eleven float arrays the band results.
            // Band 1 writes its result straight into G_finishimage01, which is not declared here
            // and later also receives the sum of all bands.
            byte[, ,] G_inputimage01;
            byte[, ,] G_inputimage02;
            float[, ,] G_finishimage02;
            byte[, ,] G_inputimage03;
            float[, ,] G_finishimage03;
            byte[, ,] G_inputimage04;
            float[, ,] G_finishimage04;
            byte[, ,] G_inputimage05;
            float[, ,] G_finishimage05;
            byte[, ,] G_inputimage06;
            float[, ,] G_finishimage06;
            byte[, ,] G_inputimage07;
            float[, ,] G_finishimage07;
            byte[, ,] G_inputimage08;
            float[, ,] G_finishimage08;
            byte[, ,] G_inputimage09;
            float[, ,] G_finishimage09;
            byte[, ,] G_inputimage10;
            float[, ,] G_finishimage10;
            byte[, ,] G_inputimage11;
            float[, ,] G_finishimage11;
            byte[, ,] G_inputimage12;
            float[, ,] G_finishimage12;
            #endregion "Variables"
            // colorcount has two roles: a running total of colored pixels while band edges are
            // placed, and a per-pixel 0/1 match flag in the division pass. colorcount2 is the
            // total of colored pixels in the whole image, and color3 indexes the rows of
            // G_colorarray.
            int i, k, colorcount, colorcount2, color3;
            // Default band width by integer division. A width of 605 gives s = 50, so bands 1 to
            // 11 are 50 columns wide and band 12 takes columns 550 to 604, which is 55 columns
            // including the remainder. With a width below 12, s is 0, so all edges are 0 and every
            // colored pixel lands in band 12 unless the balanced edges below replace them.
            int s = Convert.ToInt32(G_inputlenghtx / 12);
            int s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11;
            // Last valid column and row index. Subtracting i and k from them mirrors both axes, so
            // source pixel (0, 0) is stored at (s_right, s_lower) in its band.
            int s_right = G_inputlenghtx - 1;
            int s_lower = G_inputlenghty - 1;
            // The whole computation is skipped while FieldCalculated is true, leaving
            // G_finishimage01 with the result of the earlier run.
            if (FieldCalculated==false)
            {
                #region "Precalculations"
                #region "Variables"
                // Fresh arrays are allocated on each computing call, sized like the source picture
                // with three channels per pixel. Each band therefore covers the full image even
                // though it only receives pixels from its own columns.
                G_inputimage01 = new Byte[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage02 = new Byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage02 = new Single[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage03 = new Byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage03 = new Single[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage04 = new Byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage04 = new Single[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage05 = new Byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage05 = new Single[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage06 = new Byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage06 = new Single[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage07 = new Byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage07 = new Single[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage08 = new Byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage08 = new Single[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage09 = new Byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage09 = new Single[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage10 = new Byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage10 = new Single[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage11 = new Byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage11 = new Single[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage12 = new Byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage12 = new Single[G_inputlenghtx, G_inputlenghty, 3];
                #endregion "Variables"
                #region "Initialize image-arrays containing grayscape-picture and image-array containing magnetic fields"
                // Zeroes every result and band array. G_finishimage01 is not allocated here, so
                // this loop is what clears whatever it held before thread 1 and the merge use it.
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (k = 0; k < G_inputlenghty; k++)
                    {
                        // Channel 0 is set to zero and channels 1 and 2 copy it, the same pattern
                        // used for each array below, so all three channels of every pixel start at
                        // 0.
                        G_finishimage01[i, k, 0] = 0;
                        G_finishimage01[i, k, 1] = G_finishimage01[i, k, 0];
                        G_finishimage01[i, k, 2] = G_finishimage01[i, k, 0];

                        G_finishimage02[i, k, 0] = G_finishimage01[i, k, 0];
                        G_finishimage02[i, k, 1] = G_finishimage01[i, k, 0];
                        G_finishimage02[i, k, 2] = G_finishimage01[i, k, 0];

                        G_finishimage03[i, k, 0] = G_finishimage01[i, k, 0];
                        G_finishimage03[i, k, 1] = G_finishimage01[i, k, 0];
                        G_finishimage03[i, k, 2] = G_finishimage01[i, k, 0];

                        G_finishimage04[i, k, 0] = G_finishimage01[i, k, 0];
                        G_finishimage04[i, k, 1] = G_finishimage01[i, k, 0];
                        G_finishimage04[i, k, 2] = G_finishimage01[i, k, 0];

                        G_finishimage05[i, k, 0] = G_finishimage01[i, k, 0];
                        G_finishimage05[i, k, 1] = G_finishimage01[i, k, 0];
                        G_finishimage05[i, k, 2] = G_finishimage01[i, k, 0];

                        G_finishimage06[i, k, 0] = G_finishimage01[i, k, 0];
                        G_finishimage06[i, k, 1] = G_finishimage01[i, k, 0];
                        G_finishimage06[i, k, 2] = G_finishimage01[i, k, 0];

                        G_finishimage07[i, k, 0] = G_finishimage01[i, k, 0];
                        G_finishimage07[i, k, 1] = G_finishimage01[i, k, 0];
                        G_finishimage07[i, k, 2] = G_finishimage01[i, k, 0];

                        G_finishimage08[i, k, 0] = G_finishimage01[i, k, 0];
                        G_finishimage08[i, k, 1] = G_finishimage01[i, k, 0];
                        G_finishimage08[i, k, 2] = G_finishimage01[i, k, 0];

                        G_finishimage09[i, k, 0] = G_finishimage01[i, k, 0];
                        G_finishimage09[i, k, 1] = G_finishimage01[i, k, 0];
                        G_finishimage09[i, k, 2] = G_finishimage01[i, k, 0];

                        G_finishimage10[i, k, 0] = G_finishimage01[i, k, 0];
                        G_finishimage10[i, k, 1] = G_finishimage01[i, k, 0];
                        G_finishimage10[i, k, 2] = G_finishimage01[i, k, 0];

                        G_finishimage11[i, k, 0] = G_finishimage01[i, k, 0];
                        G_finishimage11[i, k, 1] = G_finishimage01[i, k, 0];
                        G_finishimage11[i, k, 2] = G_finishimage01[i, k, 0];

                        G_finishimage12[i, k, 0] = G_finishimage01[i, k, 0];
                        G_finishimage12[i, k, 1] = G_finishimage01[i, k, 0];
                        G_finishimage12[i, k, 2] = G_finishimage01[i, k, 0];

                        // Band arrays start all zero, and that value stays at every position that
                        // receives no colored pixel in the division pass.
                        G_inputimage01[i, k, 0] = 0;
                        G_inputimage01[i, k, 1] = G_inputimage01[i, k, 0];
                        G_inputimage01[i, k, 2] = G_inputimage01[i, k, 0];

                        G_inputimage02[i, k, 0] = G_inputimage01[i, k, 0];
                        G_inputimage02[i, k, 1] = G_inputimage01[i, k, 0];
                        G_inputimage02[i, k, 2] = G_inputimage01[i, k, 0];

                        G_inputimage03[i, k, 0] = G_inputimage01[i, k, 0];
                        G_inputimage03[i, k, 1] = G_inputimage01[i, k, 0];
                        G_inputimage03[i, k, 2] = G_inputimage01[i, k, 0];

                        G_inputimage04[i, k, 0] = G_inputimage01[i, k, 0];
                        G_inputimage04[i, k, 1] = G_inputimage01[i, k, 0];
                        G_inputimage04[i, k, 2] = G_inputimage01[i, k, 0];

                        G_inputimage05[i, k, 0] = G_inputimage01[i, k, 0];
                        G_inputimage05[i, k, 1] = G_inputimage01[i, k, 0];
                        G_inputimage05[i, k, 2] = G_inputimage01[i, k, 0];

                        G_inputimage06[i, k, 0] = G_inputimage01[i, k, 0];
                        G_inputimage06[i, k, 1] = G_inputimage01[i, k, 0];
                        G_inputimage06[i, k, 2] = G_inputimage01[i, k, 0];

                        G_inputimage07[i, k, 0] = G_inputimage01[i, k, 0];
                        G_inputimage07[i, k, 1] = G_inputimage01[i, k, 0];
                        G_inputimage07[i, k, 2] = G_inputimage01[i, k, 0];

                        G_inputimage08[i, k, 0] = G_inputimage01[i, k, 0];
                        G_inputimage08[i, k, 1] = G_inputimage01[i, k, 0];
                        G_inputimage08[i, k, 2] = G_inputimage01[i, k, 0];

                        G_inputimage09[i, k, 0] = G_inputimage01[i, k, 0];
                        G_inputimage09[i, k, 1] = G_inputimage01[i, k, 0];
                        G_inputimage09[i, k, 2] = G_inputimage01[i, k, 0];

                        G_inputimage10[i, k, 0] = G_inputimage01[i, k, 0];
                        G_inputimage10[i, k, 1] = G_inputimage01[i, k, 0];
                        G_inputimage10[i, k, 2] = G_inputimage01[i, k, 0];

                        G_inputimage11[i, k, 0] = G_inputimage01[i, k, 0];
                        G_inputimage11[i, k, 1] = G_inputimage01[i, k, 0];
                        G_inputimage11[i, k, 2] = G_inputimage01[i, k, 0];

                        G_inputimage12[i, k, 0] = G_inputimage01[i, k, 0];
                        G_inputimage12[i, k, 1] = G_inputimage01[i, k, 0];
                        G_inputimage12[i, k, 2] = G_inputimage01[i, k, 0];
                    }
                }
                #endregion "Initialize image-arrays containing grayscape-picture and image-array containing magnetic fields"
                #region "Calculation of the width of the image-segments"
                // Both counters start at zero. colorcount2 is filled by the counting pass that
                // follows, and colorcount only by the balancing pass.
                colorcount2 = 0;
                colorcount = 0;
                // Equal-width edges, kept unless the balancing pass replaces them. Band n covers
                // columns from edge n-1 up to but not including edge n, with the edge before band
                // 1 taken as 0 and band 12 running to the last column.
                s1 = s;
                s2 = 2 * s;
                s3 = 3 * s;
                s4 = 4 * s;
                s5 = 5 * s;
                s6 = 6 * s;
                s7 = 7 * s;
                s8 = 8 * s;
                s9 = 9 * s;
                s10 = 10 * s;
                s11 = 11 * s;
                // Counting pass over every pixel to get colorcount2, the number of colored pixels.
                // That number decides whether the edges are balanced and sets the quota per band.
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (k = 0; k < G_inputlenghty; k++)
                    {
                        // Skips pure black, where all three channels are 0; any channel that is
                        // not 0 lets the pixel through.
                        if (G_inputimage00[i, k, 0] != 0 || G_inputimage00[i, k, 1] != 0 || G_inputimage00[i, k, 2] != 0)
                        {
                            // Skips pure white, where all three channels are 255.
                            if (G_inputimage00[i, k, 0] != 255 || G_inputimage00[i, k, 1] != 255 || G_inputimage00[i, k, 2] != 255)
                            {
                                // Linear search through the first 372 rows of G_colorarray for an
                                // exact match on all three channels. The break stops at the first
                                // hit, so a color present in several rows still counts once.
                                for (color3 = 0; color3 < 372; color3++)
                                {
                                    if (G_inputimage00[i, k, 0] == G_colorarray[color3, 0] && G_inputimage00[i, k, 1] == G_colorarray[color3, 1] && G_inputimage00[i, k, 2] == G_colorarray[color3, 2])
                                    {
                                        colorcount2++;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // Balancing only happens above 250 colored pixels; at 250 or fewer the equal-width
                // edges stay.
                if (colorcount2 > 250)
                {
                    // Edges are reset to 0 so the scan below can raise each one as the running
                    // count moves through the image column by column.
                    s1 = 0;
                    s2 = 0;
                    s3 = 0;
                    s4 = 0;
                    s5 = 0;
                    s6 = 0;
                    s7 = 0;
                    s8 = 0;
                    s9 = 0;
                    s10 = 0;
                    s11 = 0;
                    // Uses the same scan order as the counting pass, columns outer and rows inner.
                    // After each pixel, colorcount is the number of colored pixels in all earlier
                    // columns plus the rows already passed in the current column.
                    for (i = 0; i < G_inputlenghtx; i++)
                    {
                        for (k = 0; k < G_inputlenghty; k++)
                        {
                            if (G_inputimage00[i, k, 0] != 0 || G_inputimage00[i, k, 1] != 0 || G_inputimage00[i, k, 2] != 0)
                            {
                                if (G_inputimage00[i, k, 0] != 255 || G_inputimage00[i, k, 1] != 255 || G_inputimage00[i, k, 2] != 255)
                                {
                                    for (color3 = 0; color3 < 372; color3++)
                                    {
                                        if (G_inputimage00[i, k, 0] == G_colorarray[color3, 0] && G_inputimage00[i, k, 1] == G_colorarray[color3, 1] && G_inputimage00[i, k, 2] == G_colorarray[color3, 2])
                                        {
                                            colorcount++;
                                            break;
                                        }
                                    }
                                }
                            }
                            // After each pixel, every edge whose quota of n times colorcount2/12
                            // is not yet reached moves to the current column, so edge n ends as
                            // the last column in which the running count was still below its
                            // quota. With colorcount2 = 1200 the quotas are 100, 200 and so on up
                            // to 1100; if the 100th colored pixel falls partway down column 37, s1
                            // becomes 37 and that column goes to band 2. Integer division leaves
                            // the remainder to band 12: 260 pixels give a quota of 21, so band 12
                            // gets about 260 - 231 = 29.
                            if (colorcount < (colorcount2 / 12) && s1 != i) { s1 = i; }
                            if (colorcount < (2 * (colorcount2 / 12)) && s2 != i) { s2 = i; }
                            if (colorcount < (3 * (colorcount2 / 12)) && s3 != i) { s3 = i; }
                            if (colorcount < (4 * (colorcount2 / 12)) && s4 != i) { s4 = i; }
                            if (colorcount < (5 * (colorcount2 / 12)) && s5 != i) { s5 = i; }
                            if (colorcount < (6 * (colorcount2 / 12)) && s6 != i) { s6 = i; }
                            if (colorcount < (7 * (colorcount2 / 12)) && s7 != i) { s7 = i; }
                            if (colorcount < (8 * (colorcount2 / 12)) && s8 != i) { s8 = i; }
                            if (colorcount < (9 * (colorcount2 / 12)) && s9 != i) { s9 = i; }
                            if (colorcount < (10 * (colorcount2 / 12)) && s10 != i) { s10 = i; }
                            if (colorcount < (11 * (colorcount2 / 12)) && s11 != i) { s11 = i; }
                        }
                    }
                }
                #endregion "Calculation of the width of the image-segments"

                #region "Image division"
                // Division pass: every colored pixel is copied into the band array chosen by its
                // column, at the rotated position.
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (k = 0; k < G_inputlenghty; k++)
                    {
                        // Reset for each pixel, so here colorcount works as a match flag: 1 when
                        // the pixel is colored, 0 otherwise.
                        colorcount = 0;
                        if (G_inputimage00[i, k, 0] != 0 || G_inputimage00[i, k, 1] != 0 || G_inputimage00[i, k, 2] != 0)
                        {
                            if (G_inputimage00[i, k, 0] != 255 || G_inputimage00[i, k, 1] != 255 || G_inputimage00[i, k, 2] != 255)
                            {
                                for (color3 = 0; color3 < 372; color3++)
                                {
                                    if (G_inputimage00[i, k, 0] == G_colorarray[color3, 0] && G_inputimage00[i, k, 1] == G_colorarray[color3, 1] && G_inputimage00[i, k, 2] == G_colorarray[color3, 2])
                                    {
                                        colorcount++;
                                        break;
                                    }
                                }
                            }
                        }
                        // Black, white and unlisted colors are not copied, so their positions stay
                        // 0 in every band array.
                        if (colorcount > 0)
                        {
                            #region "Image division"
                            // The chain tests the column against the edges in order. When two
                            // neighboring edges are equal, for example because one column held
                            // more than a quota of colored pixels, the band between them receives
                            // nothing and its arrays stay all zero.
                            if (i < s1)
                            {
                                // Source position (i, k) is written at (s_right - i, s_lower - k).
                                // In a 600 by 400 picture, pixel (10, 5) lands at (589, 394).
                                G_inputimage01[s_right - i, s_lower - k, 0] = G_inputimage00[i, k, 0];
                                G_inputimage01[s_right - i, s_lower - k, 1] = G_inputimage00[i, k, 1];
                                G_inputimage01[s_right - i, s_lower - k, 2] = G_inputimage00[i, k, 2];
                            }
                            else if (i >= s1 && i < s2)
                            {
                                G_inputimage02[s_right - i, s_lower - k, 0] = G_inputimage00[i, k, 0];
                                G_inputimage02[s_right - i, s_lower - k, 1] = G_inputimage00[i, k, 1];
                                G_inputimage02[s_right - i, s_lower - k, 2] = G_inputimage00[i, k, 2];
                            }
                            else if (i >= s2 && i < s3)
                            {
                                G_inputimage03[s_right - i, s_lower - k, 0] = G_inputimage00[i, k, 0];
                                G_inputimage03[s_right - i, s_lower - k, 1] = G_inputimage00[i, k, 1];
                                G_inputimage03[s_right - i, s_lower - k, 2] = G_inputimage00[i, k, 2];
                            }
                            else if (i >= s3 && i < s4)
                            {
                                G_inputimage04[s_right - i, s_lower - k, 0] = G_inputimage00[i, k, 0];
                                G_inputimage04[s_right - i, s_lower - k, 1] = G_inputimage00[i, k, 1];
                                G_inputimage04[s_right - i, s_lower - k, 2] = G_inputimage00[i, k, 2];
                            }
                            else if (i >= s4 && i < s5)
                            {
                                G_inputimage05[s_right - i, s_lower - k, 0] = G_inputimage00[i, k, 0];
                                G_inputimage05[s_right - i, s_lower - k, 1] = G_inputimage00[i, k, 1];
                                G_inputimage05[s_right - i, s_lower - k, 2] = G_inputimage00[i, k, 2];
                            }
                            else if (i >= s5 && i < s6)
                            {
                                G_inputimage06[s_right - i, s_lower - k, 0] = G_inputimage00[i, k, 0];
                                G_inputimage06[s_right - i, s_lower - k, 1] = G_inputimage00[i, k, 1];
                                G_inputimage06[s_right - i, s_lower - k, 2] = G_inputimage00[i, k, 2];
                            }
                            else if (i >= s6 && i < s7)
                            {
                                G_inputimage07[s_right - i, s_lower - k, 0] = G_inputimage00[i, k, 0];
                                G_inputimage07[s_right - i, s_lower - k, 1] = G_inputimage00[i, k, 1];
                                G_inputimage07[s_right - i, s_lower - k, 2] = G_inputimage00[i, k, 2];
                            }
                            else if (i >= s7 && i < s8)
                            {
                                G_inputimage08[s_right - i, s_lower - k, 0] = G_inputimage00[i, k, 0];
                                G_inputimage08[s_right - i, s_lower - k, 1] = G_inputimage00[i, k, 1];
                                G_inputimage08[s_right - i, s_lower - k, 2] = G_inputimage00[i, k, 2];
                            }
                            else if (i >= s8 && i < s9)
                            {
                                G_inputimage09[s_right - i, s_lower - k, 0] = G_inputimage00[i, k, 0];
                                G_inputimage09[s_right - i, s_lower - k, 1] = G_inputimage00[i, k, 1];
                                G_inputimage09[s_right - i, s_lower - k, 2] = G_inputimage00[i, k, 2];
                            }
                            else if (i >= s9 && i < s10)
                            {
                                G_inputimage10[s_right - i, s_lower - k, 0] = G_inputimage00[i, k, 0];
                                G_inputimage10[s_right - i, s_lower - k, 1] = G_inputimage00[i, k, 1];
                                G_inputimage10[s_right - i, s_lower - k, 2] = G_inputimage00[i, k, 2];
                            }
                            else if (i >= s10 && i < s11)
                            {
                                G_inputimage11[s_right - i, s_lower - k, 0] = G_inputimage00[i, k, 0];
                                G_inputimage11[s_right - i, s_lower - k, 1] = G_inputimage00[i, k, 1];
                                G_inputimage11[s_right - i, s_lower - k, 2] = G_inputimage00[i, k, 2];
                            }
                            else if (i >= s11)
                            {
                                G_inputimage12[s_right - i, s_lower - k, 0] = G_inputimage00[i, k, 0];
                                G_inputimage12[s_right - i, s_lower - k, 1] = G_inputimage00[i, k, 1];
                                G_inputimage12[s_right - i, s_lower - k, 2] = G_inputimage00[i, k, 2];
                            }
                            #endregion "Image division"
                        }
                    }
                }

                #endregion "Image division"
                #endregion "Precalculations"
                #region "Image processing"

                #region "Threads Processing Image-Segments"
                // The lambda captures each thread's own band array and result array, so no two
                // threads share an output array. The number passed last runs from 1 to 12 and
                // follows the band order.
                Thread thread01 = new Thread(() => { engine01(G_inputimage01, G_finishimage01, 1); });
                Thread thread02 = new Thread(() => { engine01(G_inputimage02, G_finishimage02, 2); });
                Thread thread03 = new Thread(() => { engine01(G_inputimage03, G_finishimage03, 3); });
                Thread thread04 = new Thread(() => { engine01(G_inputimage04, G_finishimage04, 4); });
                Thread thread05 = new Thread(() => { engine01(G_inputimage05, G_finishimage05, 5); });
                Thread thread06 = new Thread(() => { engine01(G_inputimage06, G_finishimage06, 6); });
                Thread thread07 = new Thread(() => { engine01(G_inputimage07, G_finishimage07, 7); });
                Thread thread08 = new Thread(() => { engine01(G_inputimage08, G_finishimage08, 8); });
                Thread thread09 = new Thread(() => { engine01(G_inputimage09, G_finishimage09, 9); });
                Thread thread10 = new Thread(() => { engine01(G_inputimage10, G_finishimage10, 10); });
                Thread thread11 = new Thread(() => { engine01(G_inputimage11, G_finishimage11, 11); });
                Thread thread12 = new Thread(() => { engine01(G_inputimage12, G_finishimage12, 12); });

                // All twelve workers run below normal priority, so threads at normal priority are
                // scheduled ahead of them.
                thread01.Priority = ThreadPriority.BelowNormal;
                thread02.Priority = ThreadPriority.BelowNormal;
                thread03.Priority = ThreadPriority.BelowNormal;
                thread04.Priority = ThreadPriority.BelowNormal;
                thread05.Priority = ThreadPriority.BelowNormal;
                thread06.Priority = ThreadPriority.BelowNormal;
                thread07.Priority = ThreadPriority.BelowNormal;
                thread08.Priority = ThreadPriority.BelowNormal;
                thread09.Priority = ThreadPriority.BelowNormal;
                thread10.Priority = ThreadPriority.BelowNormal;
                thread11.Priority = ThreadPriority.BelowNormal;
                thread12.Priority = ThreadPriority.BelowNormal;

                // Starts are staggered. After each Start the calling thread sleeps 150 ms,
                // including after the last one, which adds 1.8 seconds before the joins.
                thread01.Start();
                Thread.Sleep(150);
                thread02.Start();
                Thread.Sleep(150);
                thread03.Start();
                Thread.Sleep(150);
                thread04.Start();
                Thread.Sleep(150);
                thread05.Start();
                Thread.Sleep(150);
                thread06.Start();
                Thread.Sleep(150);
                thread07.Start();
                Thread.Sleep(150);
                thread08.Start();
                Thread.Sleep(150);
                thread09.Start();
                Thread.Sleep(150);
                thread10.Start();
                Thread.Sleep(150);
                thread11.Start();
                Thread.Sleep(150);
                thread12.Start();
                Thread.Sleep(150);

                // Joining in order waits for every worker. The merge below reads all twelve result
                // arrays, so it must not begin until the last join returns.
                thread01.Join();
                thread02.Join();
                thread03.Join();
                thread04.Join();
                thread05.Join();
                thread06.Join();
                thread07.Join();
                thread08.Join();
                thread09.Join();
                thread10.Join();
                thread11.Join();
                thread12.Join();
                #endregion "Threads Processing Image-Segments"
                #region "Merging Previous Image-Segments into Main Image-Segment"
                // Adds the twelve band results channel by channel into G_finishimage01, in place.
                // This works only because every worker has joined and none is still writing.
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (k = 0; k < G_inputlenghty; k++)
                    {
                        // Channel 0 of G_finishimage01 already holds band 1's result, so it is the
                        // first term and the other eleven are added to it. Channels 1 and 2 repeat
                        // the same sum.
                        G_finishimage01[i, k, 0] = G_finishimage01[i, k, 0] + G_finishimage02[i, k, 0] + G_finishimage03[i, k, 0] + G_finishimage04[i, k, 0] + G_finishimage05[i, k, 0] + G_finishimage06[i, k, 0] + G_finishimage07[i, k, 0] + G_finishimage08[i, k, 0] + G_finishimage09[i, k, 0] + G_finishimage10[i, k, 0] + G_finishimage11[i, k, 0] + G_finishimage12[i, k, 0];
                        G_finishimage01[i, k, 1] = G_finishimage01[i, k, 1] + G_finishimage02[i, k, 1] + G_finishimage03[i, k, 1] + G_finishimage04[i, k, 1] + G_finishimage05[i, k, 1] + G_finishimage06[i, k, 1] + G_finishimage07[i, k, 1] + G_finishimage08[i, k, 1] + G_finishimage09[i, k, 1] + G_finishimage10[i, k, 1] + G_finishimage11[i, k, 1] + G_finishimage12[i, k, 1];
                        G_finishimage01[i, k, 2] = G_finishimage01[i, k, 2] + G_finishimage02[i, k, 2] + G_finishimage03[i, k, 2] + G_finishimage04[i, k, 2] + G_finishimage05[i, k, 2] + G_finishimage06[i, k, 2] + G_finishimage07[i, k, 2] + G_finishimage08[i, k, 2] + G_finishimage09[i, k, 2] + G_finishimage10[i, k, 2] + G_finishimage11[i, k, 2] + G_finishimage12[i, k, 2];
                    }
                }
                #endregion "Merging Previous Image-Segments into Main Image-Segment"
                // Marks the field as computed, so later calls skip everything inside this branch
                // and leave G_finishimage01 as it is.
                FieldCalculated = true;
                #endregion "Image processing"
            }
        }
        #endregion "Main Method"
        #endregion "Methods"
    }
}
