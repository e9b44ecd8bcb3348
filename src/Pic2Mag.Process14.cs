/*
 * Splits the bar colored pixels of G_inputimage00 into 14 vertical bands, runs engine01 on each
 * band on its own thread, then adds the 14 float results into G_finishimage01. A pixel is bar
 * colored when it is neither pure black nor pure white and its RGB triple exactly matches one of
 * the first 372 rows of G_colorarray. Bands have equal column widths, or, once more than 350 bar
 * pixels exist, edges chosen so each band holds about the same number of them. Band copies are
 * turned 180 degrees. FieldCalculated makes the work run once, though Preprocessing(14) runs on
 * every valid call.
 */
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace FieldCalc01
{
    public partial class Pic2Mag
    {
        /// <summary>
        /// Needs ValidInput, G_inputimage00, G_colorarray, G_inputlenghtx and G_inputlenghty, and a
        /// G_finishimage01 that already exists and is at least G_inputlenghtx by G_inputlenghty by
        /// 3. It blocks the calling thread until all 14 engine threads have ended.
        /// </summary>
        public void Process14()
        {
            // Per band byte copies of the source image; a pixel outside its band, or not bar
            // colored, stays 0 in every channel.
            byte[, ,]           G_inputimage01, G_inputimage02, G_inputimage03, G_inputimage04, G_inputimage05,
                                G_inputimage06, G_inputimage07, G_inputimage08, G_inputimage09, G_inputimage10,
                                G_inputimage11, G_inputimage12, G_inputimage13, G_inputimage14;

            // Float outputs for bands 2 to 14 only; band 1 writes into the G_finishimage01 field
            // instead, which is also where the sum of all bands ends up.
            float[, ,]          G_finishimage02, G_finishimage03, G_finishimage04, G_finishimage05, G_finishimage06,
                                G_finishimage07, G_finishimage08, G_finishimage09, G_finishimage10, G_finishimage11,
                                G_finishimage12, G_finishimage13, G_finishimage14;

            // Nothing is allocated, cleared or computed when the input is not valid, and
            // FieldCalculated keeps whatever value it had.
            if (!ValidInput)
                return;

            // Called before the FieldCalculated test, so it runs again on every valid call even
            // when the bands are not recomputed; the 14 passed here matches the band count used
            // throughout the method.
            Preprocessing(14);
            // lhCounter2 has two roles: a running count in the balanced split, and a per pixel
            // match flag in the copy pass.
            int                 lhCounter, lhCounter1, lhCounter2, lhCounter3, k;
            // Equal band width in columns, by integer division: a width of 705 gives cz = 50, and
            // the 5 leftover columns fall into band 14.
            int                 cz                  = G_inputlenghtx / 14;
            // p1 to p13 are the 13 inner column edges between the 14 bands; band n spans columns
            // from p(n-1), or 0 for band 1, up to but not including pn.
            int                 p1 = 0,     p2 = 0, p3 = 0, p4 = 0, p5 = 0, p6 = 0, p7 = 0, p8 = 0, p9 = 0, p10 = 0,
                                p11 = 0,    p12 = 0, p13 = 0;
            // Largest x and y indices, used to write each band pixel at the point mirrored through
            // the image centre.
            int                 sx                  = G_inputlenghtx - 1;
            int                 sy                  = G_inputlenghty - 1;
            
            // When the flag is already true, the method allocates nothing and starts no threads,
            // and the total left in G_finishimage01 by the earlier run is kept.
            if (!FieldCalculated)
            {
                // All 27 local arrays share the input's size, so any index valid in G_inputimage00
                // is valid in them too, mirrored ones included.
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
                G_inputimage09 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage09 = new float[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage10 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage10 = new float[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage11 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage11 = new float[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage12 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage12 = new float[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage13 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage13 = new float[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage14 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage14 = new float[G_inputlenghtx, G_inputlenghty, 3];

                // G_finishimage01 is a field that can still hold an earlier run's values; it must
                // be zero here because thread 1 writes into it and the final pass adds onto it.
                for (lhCounter = 0; lhCounter < G_inputlenghtx; lhCounter++)// Clear the 14 input and 14 finish image arrays.
                {
                    for (lhCounter1 = 0; lhCounter1 < G_inputlenghty; lhCounter1++)
                    {
                        // Group 1 finalimage
                        G_finishimage01[lhCounter, lhCounter1, 0] = G_finishimage01[lhCounter, lhCounter1, 1] = G_finishimage01[lhCounter, lhCounter1, 2] = 0;
                        // Group 2 finalimage
                        G_finishimage02[lhCounter, lhCounter1, 0] = G_finishimage01[lhCounter, lhCounter1, 0];
                        // Every group copies channel 0 of G_finishimage01, which the group 1 line
                        // zeroed just before, so each element ends at 0 only while that line stays
                        // first in the loop body.
                        G_finishimage02[lhCounter, lhCounter1, 1] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage02[lhCounter, lhCounter1, 2] = G_finishimage01[lhCounter, lhCounter1, 0];
                        // Group 3 finalimage
                        G_finishimage03[lhCounter, lhCounter1, 0] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage03[lhCounter, lhCounter1, 1] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage03[lhCounter, lhCounter1, 2] = G_finishimage01[lhCounter, lhCounter1, 0];
                        // Group 4 finalimage
                        G_finishimage04[lhCounter, lhCounter1, 0] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage04[lhCounter, lhCounter1, 1] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage04[lhCounter, lhCounter1, 2] = G_finishimage01[lhCounter, lhCounter1, 0];
                        // Group 5 finalimage
                        G_finishimage05[lhCounter, lhCounter1, 0] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage05[lhCounter, lhCounter1, 1] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage05[lhCounter, lhCounter1, 2] = G_finishimage01[lhCounter, lhCounter1, 0];
                        // Group 6 finalimage
                        G_finishimage06[lhCounter, lhCounter1, 0] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage06[lhCounter, lhCounter1, 1] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage06[lhCounter, lhCounter1, 2] = G_finishimage01[lhCounter, lhCounter1, 0];
                        // Group 7 finalimage
                        G_finishimage07[lhCounter, lhCounter1, 0] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage07[lhCounter, lhCounter1, 1] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage07[lhCounter, lhCounter1, 2] = G_finishimage01[lhCounter, lhCounter1, 0];
                        // Group 8 finalimage
                        G_finishimage08[lhCounter, lhCounter1, 0] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage08[lhCounter, lhCounter1, 1] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage08[lhCounter, lhCounter1, 2] = G_finishimage01[lhCounter, lhCounter1, 0];
                        // Group 9 finalimage
                        G_finishimage09[lhCounter, lhCounter1, 0] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage09[lhCounter, lhCounter1, 1] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage09[lhCounter, lhCounter1, 2] = G_finishimage01[lhCounter, lhCounter1, 0];
                        // Group 10 finalimage
                        G_finishimage10[lhCounter, lhCounter1, 0] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage10[lhCounter, lhCounter1, 1] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage10[lhCounter, lhCounter1, 2] = G_finishimage01[lhCounter, lhCounter1, 0];
                        // Group 11 finalimage
                        G_finishimage11[lhCounter, lhCounter1, 0] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage11[lhCounter, lhCounter1, 1] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage11[lhCounter, lhCounter1, 2] = G_finishimage01[lhCounter, lhCounter1, 0];
                        // Group 12 finalimage
                        G_finishimage12[lhCounter, lhCounter1, 0] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage12[lhCounter, lhCounter1, 1] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage12[lhCounter, lhCounter1, 2] = G_finishimage01[lhCounter, lhCounter1, 0];
                        // Group 13 finalimage
                        G_finishimage13[lhCounter, lhCounter1, 0] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage13[lhCounter, lhCounter1, 1] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage13[lhCounter, lhCounter1, 2] = G_finishimage01[lhCounter, lhCounter1, 0];
                        // Group 14 finalimage
                        G_finishimage14[lhCounter, lhCounter1, 0] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage14[lhCounter, lhCounter1, 1] = G_finishimage01[lhCounter, lhCounter1, 0];
                        G_finishimage14[lhCounter, lhCounter1, 2] = G_finishimage01[lhCounter, lhCounter1, 0];
                        // Group 1 inputimage
                        G_inputimage01[lhCounter, lhCounter1, 0] = 0;
                        // Channels 1 and 2 copy channel 0, which is 0 from the line above; groups
                        // 2 to 14 then copy that same 0, so this group must come before them.
                        G_inputimage01[lhCounter, lhCounter1, 1] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage01[lhCounter, lhCounter1, 2] = G_inputimage01[lhCounter, lhCounter1, 0];
                        // Group 2 inputimage
                        G_inputimage02[lhCounter, lhCounter1, 0] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage02[lhCounter, lhCounter1, 1] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage02[lhCounter, lhCounter1, 2] = G_inputimage01[lhCounter, lhCounter1, 0];
                        // Group 3 inputimage
                        G_inputimage03[lhCounter, lhCounter1, 0] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage03[lhCounter, lhCounter1, 1] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage03[lhCounter, lhCounter1, 2] = G_inputimage01[lhCounter, lhCounter1, 0];
                        // Group 4 inputimage
                        G_inputimage04[lhCounter, lhCounter1, 0] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage04[lhCounter, lhCounter1, 1] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage04[lhCounter, lhCounter1, 2] = G_inputimage01[lhCounter, lhCounter1, 0];
                        // Group 5 inputimage
                        G_inputimage05[lhCounter, lhCounter1, 0] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage05[lhCounter, lhCounter1, 1] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage05[lhCounter, lhCounter1, 2] = G_inputimage01[lhCounter, lhCounter1, 0];
                        // Group 6 inputimage
                        G_inputimage06[lhCounter, lhCounter1, 0] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage06[lhCounter, lhCounter1, 1] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage06[lhCounter, lhCounter1, 2] = G_inputimage01[lhCounter, lhCounter1, 0];
                        // Group 7 inputimage
                        G_inputimage07[lhCounter, lhCounter1, 0] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage07[lhCounter, lhCounter1, 1] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage07[lhCounter, lhCounter1, 2] = G_inputimage01[lhCounter, lhCounter1, 0];
                        // Group 8 inputimage
                        G_inputimage08[lhCounter, lhCounter1, 0] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage08[lhCounter, lhCounter1, 1] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage08[lhCounter, lhCounter1, 2] = G_inputimage01[lhCounter, lhCounter1, 0];
                        // Group 9 inputimage
                        G_inputimage09[lhCounter, lhCounter1, 0] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage09[lhCounter, lhCounter1, 1] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage09[lhCounter, lhCounter1, 2] = G_inputimage01[lhCounter, lhCounter1, 0];
                        // Group 10 inputimage
                        G_inputimage10[lhCounter, lhCounter1, 0] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage10[lhCounter, lhCounter1, 1] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage10[lhCounter, lhCounter1, 2] = G_inputimage01[lhCounter, lhCounter1, 0];
                        // Group 11 inputimage
                        G_inputimage11[lhCounter, lhCounter1, 0] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage11[lhCounter, lhCounter1, 1] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage11[lhCounter, lhCounter1, 2] = G_inputimage01[lhCounter, lhCounter1, 0];
                        // Group 12 inputimage
                        G_inputimage12[lhCounter, lhCounter1, 0] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage12[lhCounter, lhCounter1, 1] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage12[lhCounter, lhCounter1, 2] = G_inputimage01[lhCounter, lhCounter1, 0];
                        // Group 13 inputimage
                        G_inputimage13[lhCounter, lhCounter1, 0] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage13[lhCounter, lhCounter1, 1] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage13[lhCounter, lhCounter1, 2] = G_inputimage01[lhCounter, lhCounter1, 0];
                        // Group 14 inputimage
                        G_inputimage14[lhCounter, lhCounter1, 0] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage14[lhCounter, lhCounter1, 1] = G_inputimage01[lhCounter, lhCounter1, 0];
                        G_inputimage14[lhCounter, lhCounter1, 2] = G_inputimage01[lhCounter, lhCounter1, 0];
                    }
                }
                // k will hold the total number of bar colored pixels; lhCounter2 starts at 0 for
                // the balanced split below.
                k = 0;
                lhCounter2 = 0;
                // Default edges at equal widths: with G_inputlenghtx = 700, cz = 50, so p1 = 50,
                // p2 = 100, up to p13 = 650. These stay in force when 350 or fewer bar pixels are
                // found.
                p1 = cz;
                p2 = 2 * cz;
                p3 = 3 * cz;
                p4 = 4 * cz;
                p5 = 5 * cz;
                p6 = 6 * cz;
                p7 = 7 * cz;
                p8 = 8 * cz;
                p9 = 9 * cz;
                p10 = 10 * cz;
                p11 = 11 * cz;
                p12 = 12 * cz;
                p13 = 13 * cz;
                // First pass over every pixel, only to count bar colored pixels into k; nothing is
                // copied yet.
                for (lhCounter = 0; lhCounter < G_inputlenghtx; lhCounter++)
                {
                    for (lhCounter1 = 0; lhCounter1 < G_inputlenghty; lhCounter1++)
                    {
                        // A pixel is skipped when all three channels are 0; one nonzero channel is
                        // enough to pass.
                        if (G_inputimage00[lhCounter, lhCounter1, 0] != 0 || G_inputimage00[lhCounter, lhCounter1, 1] != 0 || G_inputimage00[lhCounter, lhCounter1, 2] != 0)
                        {
                            // Likewise skipped when all three channels are 255, so pure black and
                            // pure white never reach the table lookup, whatever G_colorarray
                            // holds.
                            if (G_inputimage00[lhCounter, lhCounter1, 0] != 255 || G_inputimage00[lhCounter, lhCounter1, 1] != 255 ||  G_inputimage00[lhCounter, lhCounter1, 2] != 255)
                            {
                                // Linear search of rows 0 to 371 for an exact match of all three
                                // channels; break stops at the first hit, so a pixel adds at most
                                // 1 to k even if a color appears twice in the table.
                                for (lhCounter3 = 0; lhCounter3 < 372; lhCounter3++)
                                {// Count the bar colored pixels
                                    if (G_inputimage00[lhCounter, lhCounter1, 0] == G_colorarray[lhCounter3, 0] && G_inputimage00[lhCounter, lhCounter1, 1] == G_colorarray[lhCounter3, 1] && G_inputimage00[lhCounter, lhCounter1, 2] == G_colorarray[lhCounter3, 2])
                                    {
                                        k++;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // With more than 350 bar pixels the edges are recomputed so each band holds about
                // k / 14 of them; otherwise the equal width edges set above are kept. Since k >
                // 350 here, k / 14 is at least 25, so no quota is 0.
                if (k > 350)
                {
                    // Edges restart at 0 so each one is rebuilt only from the scan below.
                    p1 = p2 = p3 = p4 = p5 = p6 = p7 = p8 = p9 = p10 = p11 = p12 = p13 = 0;
                    // Same scan order as the count pass, x in the outer loop and y inner, so the
                    // running count grows column by column and each edge comes out as a column
                    // index.
                    for (lhCounter = 0; lhCounter < G_inputlenghtx; lhCounter++)
                    {
                        for (lhCounter1 = 0; lhCounter1 < G_inputlenghty; lhCounter1++)
                        {
                            if (G_inputimage00[lhCounter, lhCounter1, 0] != 0 || G_inputimage00[lhCounter, lhCounter1, 1] != 0 || G_inputimage00[lhCounter, lhCounter1, 2] != 0)
                            {
                                if (G_inputimage00[lhCounter, lhCounter1, 0] != 255 || G_inputimage00[lhCounter, lhCounter1, 1] != 255 || G_inputimage00[lhCounter, lhCounter1, 2] != 255)
                                {
                                    for (lhCounter3 = 0; lhCounter3 < 372; lhCounter3++)
                                    {// Split the bar colored pixels into 14 equal bands
                                        // Same membership test as the count pass, so this pass
                                        // meets exactly the k matches counted there and every
                                        // quota up to 13 * (k / 14) is reached.
                                        if (G_inputimage00[lhCounter, lhCounter1, 0] == G_colorarray[lhCounter3, 0] && G_inputimage00[lhCounter, lhCounter1, 1] == G_colorarray[lhCounter3, 1] && G_inputimage00[lhCounter, lhCounter1, 2] == G_colorarray[lhCounter3, 2])
                                        {
                                            // lhCounter2 is never reset in this pass, so after
                                            // each pixel it equals the number of bar pixels seen
                                            // so far in scan order.
                                            lhCounter2++;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Runs for every pixel, bar colored or not. Edge pn keeps moving to
                            // the current column while the running count is below n * (k / 14), so
                            // it settles on the column of the last pixel scanned before the count
                            // reaches that quota. Example: k = 363 gives k / 14 = 25; if the 25th
                            // bar pixel is met in column 120, row 40, p1 = 120, but if it sits in
                            // row 0 of column 120, the pixel before it is in column 119 and p1 =
                            // 119.
                            if (lhCounter2 < k / 14 && p1 != lhCounter)
                            {
                                p1 = lhCounter;
                            }
                            // A larger quota is reached no earlier in the scan, so p1 <= p2 <= ...
                            // <= p13 holds; two equal edges leave the band between them empty.
                            if (lhCounter2 < 2 * (k / 14) && p2 != lhCounter)
                            {
                                p2 = lhCounter;
                            }
                            if (lhCounter2 < 3 * (k / 14) && p3 != lhCounter)
                            {
                                p3 = lhCounter;
                            }
                            if (lhCounter2 < 4 * (k / 14) && p4 != lhCounter)
                            {
                                p4 = lhCounter;
                            }
                            if (lhCounter2 < 5 * (k / 14) && p5 != lhCounter)
                            {
                                p5 = lhCounter;
                            }
                            if (lhCounter2 < 6 * (k / 14) && p6 != lhCounter)
                            {
                                p6 = lhCounter;
                            }
                            if (lhCounter2 < 7 * (k / 14) && p7 != lhCounter)
                            {
                                p7 = lhCounter;
                            }
                            if (lhCounter2 < 8 * (k / 14) && p8 != lhCounter)
                            {
                                p8 = lhCounter;
                            }
                            if (lhCounter2 < 9 * (k / 14) && p9 != lhCounter)
                            {
                                p9 = lhCounter;
                            }
                            if (lhCounter2 < 10 * (k / 14) && p10 != lhCounter)
                            {
                                p10 = lhCounter;
                            }
                            if (lhCounter2 < 11 * (k / 14) && p11 != lhCounter)
                            {
                                p11 = lhCounter;
                            }
                            if (lhCounter2 < 12 * (k / 14) && p12 != lhCounter)
                            {
                                p12 = lhCounter;
                            }
                            // Quotas rise in steps of k / 14 by integer division, so with k = 363
                            // the last quota is 13 * 25 = 325, and the 38 bar pixels after it all
                            // lie in column p13 or later, which belongs to band 14. Because edges
                            // are whole columns, band sizes only approximate the quota.
                            if (lhCounter2 < 13 * (k / 14) && p13 != lhCounter)
                            {
                                p13 = lhCounter;
                            }
                        }
                    }
                }
                // Copy pass: every bar colored pixel goes to exactly one band array, picked by its
                // column alone against p1 to p13.
                for (lhCounter = 0; lhCounter < G_inputlenghtx; lhCounter++)
                {
                    for (lhCounter1 = 0; lhCounter1 < G_inputlenghty; lhCounter1++)
                    {
                        // Here lhCounter2 is reset for each pixel and only flags whether this
                        // pixel matched the table.
                        lhCounter2 = 0;
                        if (G_inputimage00[lhCounter, lhCounter1, 0] != 0 || G_inputimage00[lhCounter, lhCounter1, 1] != 0 || G_inputimage00[lhCounter, lhCounter1, 2] != 0)
                        {
                            if (G_inputimage00[lhCounter, lhCounter1, 0] != 255 || G_inputimage00[lhCounter, lhCounter1, 1] != 255 || G_inputimage00[lhCounter, lhCounter1, 2] != 255)
                            {
                                for (lhCounter3 = 0; lhCounter3 < 372; lhCounter3++)
                                {// Find bar color 
                                    // Same test again; the three passes must keep this test
                                    // identical, or k, the edges and the copied pixels would
                                    // disagree.
                                    if (G_inputimage00[lhCounter, lhCounter1, 0] == G_colorarray[lhCounter3, 0] && G_inputimage00[lhCounter, lhCounter1, 1] == G_colorarray[lhCounter3, 1] && G_inputimage00[lhCounter, lhCounter1, 2] == G_colorarray[lhCounter3, 2])
                                    {
                                        lhCounter2++;
                                        break;
                                    }
                                }
                            }
                        }
                        // Black, white and unmatched pixels are not copied and stay 0 in all band
                        // arrays.
                        if (lhCounter2 > 0)//Import Bar Samples into the engine
                        {
                            // Columns left of p1 form band 1; the else if chain below tests the
                            // edges in increasing order, so each pixel lands in the first band
                            // whose upper edge lies right of its column.
                            if (lhCounter < p1)
                            {
                                // The target is mirrored in both axes: with a 700 by 500 image, sx
                                // = 699 and sy = 499, so source (0, 0) lands at (699, 499) and
                                // (10, 20) at (689, 479). The band is picked by the source column,
                                // so band 1 ends up at the right side of G_inputimage01.
                                G_inputimage01[sx - lhCounter, sy - lhCounter1, 0] = G_inputimage00[lhCounter, lhCounter1, 0];
                                G_inputimage01[sx - lhCounter, sy - lhCounter1, 1] = G_inputimage00[lhCounter, lhCounter1, 1];
                                G_inputimage01[sx - lhCounter, sy - lhCounter1, 2] = G_inputimage00[lhCounter, lhCounter1, 2];
                            }
                            else if (lhCounter >= p1 && lhCounter < p2)
                            {
                                // If p1 equals p2, no column passes this test and G_inputimage02
                                // stays all zero, which engine01 then receives as it is.
                                G_inputimage02[sx - lhCounter, sy - lhCounter1, 0] = G_inputimage00[lhCounter, lhCounter1, 0];
                                G_inputimage02[sx - lhCounter, sy - lhCounter1, 1] = G_inputimage00[lhCounter, lhCounter1, 1];
                                G_inputimage02[sx - lhCounter, sy - lhCounter1, 2] = G_inputimage00[lhCounter, lhCounter1, 2];
                            }
                            else if (lhCounter >= p2 && lhCounter < p3)
                            {
                                G_inputimage03[sx - lhCounter, sy - lhCounter1, 0] = G_inputimage00[lhCounter, lhCounter1, 0];
                                G_inputimage03[sx - lhCounter, sy - lhCounter1, 1] = G_inputimage00[lhCounter, lhCounter1, 1];
                                G_inputimage03[sx - lhCounter, sy - lhCounter1, 2] = G_inputimage00[lhCounter, lhCounter1, 2];
                            }
                            else if (lhCounter >= p3 && lhCounter < p4)
                            {
                                G_inputimage04[sx - lhCounter, sy - lhCounter1, 0] = G_inputimage00[lhCounter, lhCounter1, 0];
                                G_inputimage04[sx - lhCounter, sy - lhCounter1, 1] = G_inputimage00[lhCounter, lhCounter1, 1];
                                G_inputimage04[sx - lhCounter, sy - lhCounter1, 2] = G_inputimage00[lhCounter, lhCounter1, 2];
                            }
                            else if (lhCounter >= p4 && lhCounter < p5)
                            {
                                G_inputimage05[sx - lhCounter, sy - lhCounter1, 0] = G_inputimage00[lhCounter, lhCounter1, 0];
                                G_inputimage05[sx - lhCounter, sy - lhCounter1, 1] = G_inputimage00[lhCounter, lhCounter1, 1];
                                G_inputimage05[sx - lhCounter, sy - lhCounter1, 2] = G_inputimage00[lhCounter, lhCounter1, 2];
                            }
                            else if (lhCounter >= p5 && lhCounter < p6)
                            {
                                G_inputimage06[sx - lhCounter, sy - lhCounter1, 0] = G_inputimage00[lhCounter, lhCounter1, 0];
                                G_inputimage06[sx - lhCounter, sy - lhCounter1, 1] = G_inputimage00[lhCounter, lhCounter1, 1];
                                G_inputimage06[sx - lhCounter, sy - lhCounter1, 2] = G_inputimage00[lhCounter, lhCounter1, 2];
                            }
                            else if (lhCounter >= p6 && lhCounter < p7)
                            {
                                G_inputimage07[sx - lhCounter, sy - lhCounter1, 0] = G_inputimage00[lhCounter, lhCounter1, 0];
                                G_inputimage07[sx - lhCounter, sy - lhCounter1, 1] = G_inputimage00[lhCounter, lhCounter1, 1];
                                G_inputimage07[sx - lhCounter, sy - lhCounter1, 2] = G_inputimage00[lhCounter, lhCounter1, 2];
                            }
                            else if (lhCounter >= p7 && lhCounter < p8)
                            {
                                G_inputimage08[sx - lhCounter, sy - lhCounter1, 0] = G_inputimage00[lhCounter, lhCounter1, 0];
                                G_inputimage08[sx - lhCounter, sy - lhCounter1, 1] = G_inputimage00[lhCounter, lhCounter1, 1];
                                G_inputimage08[sx - lhCounter, sy - lhCounter1, 2] = G_inputimage00[lhCounter, lhCounter1, 2];
                            }
                            else if (lhCounter >= p8 && lhCounter < p9)
                            {
                                G_inputimage09[sx - lhCounter, sy - lhCounter1, 0] = G_inputimage00[lhCounter, lhCounter1, 0];
                                G_inputimage09[sx - lhCounter, sy - lhCounter1, 1] = G_inputimage00[lhCounter, lhCounter1, 1];
                                G_inputimage09[sx - lhCounter, sy - lhCounter1, 2] = G_inputimage00[lhCounter, lhCounter1, 2];
                            }
                            else if (lhCounter >= p9 && lhCounter < p10)
                            {
                                G_inputimage10[sx - lhCounter, sy - lhCounter1, 0] = G_inputimage00[lhCounter, lhCounter1, 0];
                                G_inputimage10[sx - lhCounter, sy - lhCounter1, 1] = G_inputimage00[lhCounter, lhCounter1, 1];
                                G_inputimage10[sx - lhCounter, sy - lhCounter1, 2] = G_inputimage00[lhCounter, lhCounter1, 2];
                            }
                            else if (lhCounter >= p10 && lhCounter < p11)
                            {
                                G_inputimage11[sx - lhCounter, sy - lhCounter1, 0] = G_inputimage00[lhCounter, lhCounter1, 0];
                                G_inputimage11[sx - lhCounter, sy - lhCounter1, 1] = G_inputimage00[lhCounter, lhCounter1, 1];
                                G_inputimage11[sx - lhCounter, sy - lhCounter1, 2] = G_inputimage00[lhCounter, lhCounter1, 2];
                            }
                            else if (lhCounter >= p11 && lhCounter < p12)
                            {
                                G_inputimage12[sx - lhCounter, sy - lhCounter1, 0] = G_inputimage00[lhCounter, lhCounter1, 0];
                                G_inputimage12[sx - lhCounter, sy - lhCounter1, 1] = G_inputimage00[lhCounter, lhCounter1, 1];
                                G_inputimage12[sx - lhCounter, sy - lhCounter1, 2] = G_inputimage00[lhCounter, lhCounter1, 2];
                            }
                            else if (lhCounter >= p12 && lhCounter < p13)
                            {
                                G_inputimage13[sx - lhCounter, sy - lhCounter1, 0] = G_inputimage00[lhCounter, lhCounter1, 0];
                                G_inputimage13[sx - lhCounter, sy - lhCounter1, 1] = G_inputimage00[lhCounter, lhCounter1, 1];
                                G_inputimage13[sx - lhCounter, sy - lhCounter1, 2] = G_inputimage00[lhCounter, lhCounter1, 2];
                            }
                            else if (lhCounter >= p13)
                            {
                                // Band 14 has no upper edge, so it takes every column from p13 to
                                // the right border, including the remainder columns of the equal
                                // width split.
                                G_inputimage14[sx - lhCounter, sy - lhCounter1, 0] = G_inputimage00[lhCounter, lhCounter1, 0];
                                G_inputimage14[sx - lhCounter, sy - lhCounter1, 1] = G_inputimage00[lhCounter, lhCounter1, 1];
                                G_inputimage14[sx - lhCounter, sy - lhCounter1, 2] = G_inputimage00[lhCounter, lhCounter1, 2];
                            }
                        }
                    }
                }
                // create and start new thread
                Thread t01 = new Thread(()  =>
                                        {
                                            // Thread 1 writes its output straight into the
                                            // G_finishimage01 field, which the summation later
                                            // uses both as a term and as the target. The lambdas
                                            // capture the local array variables, which are not
                                            // reassigned after this point, so each thread sees the
                                            // arrays filled above.
                                            engine01(G_inputimage01, G_finishimage01, 1);                                    
                                        });
                Thread t02 = new Thread(() =>
                                        {
                                            // Each thread gets its own band input, a distinct
                                            // finish array and its band number, 1 to 14, as the
                                            // third argument.
                                            engine01(G_inputimage02, G_finishimage02, 2); 
                                        });
                Thread t03 = new Thread(() =>
                                        {
                                            engine01(G_inputimage03, G_finishimage03, 3);                                    
                                        });
                Thread t04 = new Thread(() =>
                                        {
                                            engine01(G_inputimage04, G_finishimage04, 4);                                    
                                        });
                Thread t05 = new Thread(() =>
                                        {
                                            engine01(G_inputimage05, G_finishimage05, 5);                                    
                                        });
                Thread t06 = new Thread(() =>
                                        {
                                            engine01(G_inputimage06, G_finishimage06, 6);                                    
                                        });
                Thread t07 = new Thread(() =>
                                        {
                                            engine01(G_inputimage07, G_finishimage07, 7);                                    
                                        });
                Thread t08 = new Thread(() =>
                                        {
                                            engine01(G_inputimage08, G_finishimage08, 8);                                    
                                        });
                Thread t09 = new Thread(() =>
                                        {
                                            engine01(G_inputimage09, G_finishimage09, 9);                                    
                                        });
                Thread t10 = new Thread(() =>
                                        {
                                            engine01(G_inputimage10, G_finishimage10, 10);                                    
                                        });
                Thread t11 = new Thread(() =>
                                        {
                                            engine01(G_inputimage11, G_finishimage11, 11);                                    
                                        });
                Thread t12 = new Thread(() =>
                                        {
                                            engine01(G_inputimage12, G_finishimage12, 12);                                    
                                        });
                Thread t13 = new Thread(() =>
                                        {
                                            engine01(G_inputimage13, G_finishimage13, 13);                                    
                                        });
                Thread t14 = new Thread(() =>
                                        {
                                            engine01(G_inputimage14, G_finishimage14, 14);                                    
                                        });
                // All 14 workers run below normal priority; the calling thread keeps its own
                // priority while it sleeps and waits.
                t01.Priority = ThreadPriority.BelowNormal;
                t02.Priority = ThreadPriority.BelowNormal;
                t03.Priority = ThreadPriority.BelowNormal;
                t04.Priority = ThreadPriority.BelowNormal;
                t05.Priority = ThreadPriority.BelowNormal;
                t06.Priority = ThreadPriority.BelowNormal;
                t07.Priority = ThreadPriority.BelowNormal;
                t08.Priority = ThreadPriority.BelowNormal;
                t09.Priority = ThreadPriority.BelowNormal;
                t10.Priority = ThreadPriority.BelowNormal;
                t11.Priority = ThreadPriority.BelowNormal;
                t12.Priority = ThreadPriority.BelowNormal;
                t13.Priority = ThreadPriority.BelowNormal;
                t14.Priority = ThreadPriority.BelowNormal;
                // Threads are started one by one with 150 ms pauses, so the caller sleeps 14 * 150
                // = 2100 ms in total before joining, and earlier bands may already be running or
                // finished while later ones start.
                t01.Start();
                Thread.Sleep(150);
                t02.Start();
                Thread.Sleep(150);
                t03.Start();
                Thread.Sleep(150);
                t04.Start();
                Thread.Sleep(150);
                t05.Start();
                Thread.Sleep(150);
                t06.Start();
                Thread.Sleep(150);
                t07.Start();
                Thread.Sleep(150);
                t08.Start();
                Thread.Sleep(150);
                t09.Start();
                Thread.Sleep(150);
                t10.Start();
                Thread.Sleep(150);
                t11.Start();
                Thread.Sleep(150);
                t12.Start();
                Thread.Sleep(150);
                t13.Start();
                Thread.Sleep(150);
                t14.Start();
                // The last pause follows the start of t14, so the caller sleeps once more before
                // it waits on t01.
                Thread.Sleep(150);
                // Join waits for each thread in turn; the summation after the last Join reads all
                // 14 finish arrays, so it must not begin earlier. A thread that has already ended
                // makes its Join return at once.
                t01.Join();
                t02.Join();
                t03.Join();
                t04.Join();
                t05.Join();
                t06.Join();
                t07.Join();
                t08.Join();
                t09.Join();
                t10.Join();
                t11.Join();
                t12.Join();
                t13.Join();
                t14.Join();
                // Summation pass over every pixel and channel, done only after all engines have
                // finished.
                for (lhCounter = 0; lhCounter < G_inputlenghtx; lhCounter++)
                {
                    for (lhCounter1 = 0; lhCounter1 < G_inputlenghty; lhCounter1++)
                    {// Show the final gray image at finishimage01
                        // The sum includes G_finishimage01 itself as the first term, so band 1's
                        // result is kept and the other 13 are added onto it in place. Example: if
                        // only bands 1 and 3 hold 0.5 and 2.0 at a pixel, channel 0 becomes 2.5.
                        // The total is not limited to any range here.
                        G_finishimage01[lhCounter, lhCounter1, 0] =
                                    G_finishimage01[lhCounter, lhCounter1, 0] +
                                    G_finishimage02[lhCounter, lhCounter1, 0] +
                                    G_finishimage03[lhCounter, lhCounter1, 0] +
                                    G_finishimage04[lhCounter, lhCounter1, 0] +
                                    G_finishimage05[lhCounter, lhCounter1, 0] +
                                    G_finishimage06[lhCounter, lhCounter1, 0] +
                                    G_finishimage07[lhCounter, lhCounter1, 0] +
                                    G_finishimage08[lhCounter, lhCounter1, 0] +
                                    G_finishimage09[lhCounter, lhCounter1, 0] +
                                    G_finishimage10[lhCounter, lhCounter1, 0] +
                                    G_finishimage11[lhCounter, lhCounter1, 0] +
                                    G_finishimage12[lhCounter, lhCounter1, 0] +
                                    G_finishimage13[lhCounter, lhCounter1, 0] +
                                    G_finishimage14[lhCounter, lhCounter1, 0];

                        // Channel 1 is summed the same way, independently of channel 0.
                        G_finishimage01[lhCounter, lhCounter1, 1] =
                                    G_finishimage01[lhCounter, lhCounter1, 1] +
                                    G_finishimage02[lhCounter, lhCounter1, 1] +
                                    G_finishimage03[lhCounter, lhCounter1, 1] +
                                    G_finishimage04[lhCounter, lhCounter1, 1] +
                                    G_finishimage05[lhCounter, lhCounter1, 1] +
                                    G_finishimage06[lhCounter, lhCounter1, 1] +
                                    G_finishimage07[lhCounter, lhCounter1, 1] +
                                    G_finishimage08[lhCounter, lhCounter1, 1] +
                                    G_finishimage09[lhCounter, lhCounter1, 1] +
                                    G_finishimage10[lhCounter, lhCounter1, 1] +
                                    G_finishimage11[lhCounter, lhCounter1, 1] +
                                    G_finishimage12[lhCounter, lhCounter1, 1] +
                                    G_finishimage13[lhCounter, lhCounter1, 1] +
                                    G_finishimage14[lhCounter, lhCounter1, 1];

                        // Channel 2 likewise; after this loop G_finishimage02 to G_finishimage14
                        // are no longer read, and they go out of scope when the method returns.
                        G_finishimage01[lhCounter, lhCounter1, 2] =
                                    G_finishimage01[lhCounter, lhCounter1, 2] +
                                    G_finishimage02[lhCounter, lhCounter1, 2] +
                                    G_finishimage03[lhCounter, lhCounter1, 2] +
                                    G_finishimage04[lhCounter, lhCounter1, 2] +
                                    G_finishimage05[lhCounter, lhCounter1, 2] +
                                    G_finishimage06[lhCounter, lhCounter1, 2] +
                                    G_finishimage07[lhCounter, lhCounter1, 2] +
                                    G_finishimage08[lhCounter, lhCounter1, 2] +
                                    G_finishimage09[lhCounter, lhCounter1, 2] +
                                    G_finishimage10[lhCounter, lhCounter1, 2] +
                                    G_finishimage11[lhCounter, lhCounter1, 2] +
                                    G_finishimage12[lhCounter, lhCounter1, 2] +
                                    G_finishimage13[lhCounter, lhCounter1, 2] +
                                    G_finishimage14[lhCounter, lhCounter1, 2];
                    }
                }
                // Set only after the sum is complete, so whenever this method leaves the flag
                // true, G_finishimage01 holds the full total of all 14 bands.
                FieldCalculated = true;
            }
        }
    }
}
