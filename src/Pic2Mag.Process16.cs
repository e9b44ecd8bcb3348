/*
 * Splits one RGB image into sixteen vertical column bands, runs engine01 on each band in its own
 * thread, and adds the sixteen float results into one image. Only some pixels are copied into the
 * bands: a pixel must be neither pure black nor pure white, and it must match one of the first 372
 * rows of G_colorarray. All other pixels stay zero. The band boundaries are equal-width slices of
 * the image width, unless more than 350 pixels match; then boundary columns are chosen so each
 * band holds about one sixteenth of those pixels. Each band is written turned by 180 degrees, and
 * the summed output ends up in the field G_finishimage01. FieldCalculated gates the whole
 * computation, so it runs once and later calls skip it while the flag stays true.
 */
using System.Threading;

namespace FieldCalc01
{
    public partial class Pic2Mag
    {
        /// <summary>
        /// Reads G_inputimage00 and leaves the sum of all sixteen band outputs in G_finishimage01.
        /// When the computation runs, the calling thread blocks until all sixteen workers have
        /// joined. That wait includes at least 16 × 150 ms = 2.4 s of fixed sleeps, however small
        /// the image is.
        /// </summary>
        public void Process16()
        {
            // An invalid input ends the call before Preprocessing runs, so nothing is allocated,
            // cleared or marked as calculated.
            if (!ValidInput) return;
            // Preprocessing is handed 16, the band count used throughout this method. It runs on
            // every valid call, including calls where FieldCalculated is already true and
            // everything after it is skipped.
            Preprocessing(16);
            // k has two roles. In the boundary pass it is the running count of matching pixels,
            // and in the copy pass it is a per-pixel match flag. count2 holds the total number of
            // matching pixels in the whole image.
            int i, j, k, count2;
            // Width of one equal slice in columns, rounded down by integer division. A width of
            // 165 gives 10, so the default boundaries are 10, 20, … 150 and band 16 also takes the
            // 15 leftover columns 150 to 164. A width under 16 gives 0, which puts every default
            // boundary at column 0.
            int iterator = G_inputlenghtx/16;
            // Sixteen per-band input images. In each one, only the pixels assigned to that band
            // are non-zero.
            byte[,,] G_inputimage01, G_inputimage02, G_inputimage03, G_inputimage04, G_inputimage05, G_inputimage06, G_inputimage07, G_inputimage08, G_inputimage09, G_inputimage10, G_inputimage11, G_inputimage12, G_inputimage13, G_inputimage14, G_inputimage15, G_inputimage16;
            // Output arrays for bands 2 to 16 only. Band 1 writes straight into the field
            // G_finishimage01, which later also receives the sum of all sixteen bands.
            float[,,] G_finishimage02, G_finishimage03, G_finishimage04, G_finishimage05, G_finishimage06, G_finishimage07, G_finishimage08, G_finishimage09, G_finishimage10, G_finishimage11, G_finishimage12, G_finishimage13, G_finishimage14, G_finishimage15, G_finishimage16;
            // k1 to k15 are the first columns of bands 2 to 16. Band n covers columns from k(n−1)
            // up to, but not including, kn. Band 1 starts at column 0 and band 16 runs to the
            // right edge.
            int k1, k2, k3, k4, k5, k6, k7, k8, k9, k10, k11, k12, k13, k14, k15;
            // Largest valid x and y indices, used to mirror each copied pixel on both axes. With
            // width 100, source column 0 lands at column 99 and column 99 lands at column 0.
            int lx1 = G_inputlenghtx - 1, ly1 = G_inputlenghty - 1;
            // Allocation, band splitting, threading and summing all happen only while
            // FieldCalculated is false. The flag is set at the very end, so a call after a
            // completed one does no work past Preprocessing.
            if (!FieldCalculated)
            {
                // Every band array covers the full image, not just its own slice, because pixels
                // are written at mirrored coordinates that can fall anywhere in the width and
                // height.
                G_inputimage01 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                G_inputimage02 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                // Outputs are float arrays while band inputs are byte copies of G_inputimage00
                // pixels. The final step adds sixteen of these float outputs per channel into
                // G_finishimage01.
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
                G_inputimage15 = new byte[G_inputlenghtx,G_inputlenghty,3];
                G_finishimage15 = new float[G_inputlenghtx,G_inputlenghty,3];
                G_inputimage16 = new byte[G_inputlenghtx, G_inputlenghty, 3];
                G_finishimage16 = new float[G_inputlenghtx, G_inputlenghty, 3];
                // Clears all sixteen band inputs, the fifteen local outputs and G_finishimage01,
                // element by element. This loop is what resets G_finishimage01, which is not
                // reallocated here, before engine01 and the final sum write into it. That field
                // must already exist with at least width × height × 3 elements, or this loop
                // throws.
                for (i = 0; i < G_inputlenghtx; i++)
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        // One chained assignment sets all three channels of every output array to
                        // 0. Assignment associates right to left, so the literal 0 at the end of
                        // the chain reaches each element in turn.
                        G_finishimage01[i, j, 0] = G_finishimage01[i, j, 1] = G_finishimage01[i, j, 2] =
                            G_finishimage02[i, j, 0] = G_finishimage02[i, j, 1] = G_finishimage02[i, j, 2] =
                                G_finishimage03[i, j, 0] = G_finishimage03[i, j, 1] = G_finishimage03[i, j, 2] =
                                    G_finishimage04[i, j, 0] = G_finishimage04[i, j, 1] = G_finishimage04[i, j, 2] =
                                        G_finishimage05[i, j, 0] = G_finishimage05[i, j, 1] = G_finishimage05[i, j, 2] =
                                            G_finishimage06[i, j, 0] = G_finishimage06[i, j, 1] =
                                                G_finishimage06[i, j, 2] =
                                                    G_finishimage07[i, j, 0] = G_finishimage07[i, j, 1] =
                                                        G_finishimage07[i, j, 2] =
                                                            G_finishimage08[i, j, 0] = G_finishimage08[i, j, 1] =
                                                                G_finishimage08[i, j, 2] =
                                                                    G_finishimage09[i, j, 0] = G_finishimage09[i, j, 1] =
                                                                        G_finishimage09[i, j, 2] =
                                                                            G_finishimage10[i, j, 0] =
                                                                                G_finishimage10[i, j, 1] =
                                                                                    G_finishimage10[i, j, 2] =
                                                                                        G_finishimage11[i, j, 0] =
                                                                                            G_finishimage11[i, j, 1] =
                                                                                                G_finishimage11[i, j, 2
                                                                                                    ] =
                                                                                                    G_finishimage12[
                                                                                                        i, j, 0] =
                                                                                                        G_finishimage12
                                                                                                            [i, j, 1] =
                                                                                                            G_finishimage12
                                                                                                                [i, j, 2]
                                                                                                            =
                                                                                                            G_finishimage13
                                                                                                                [i, j, 0
                                                                                                                ] =
                                                                                                                G_finishimage13
                                                                                                                    [
                                                                                                                    i, j,
                                                                                                                    1] =
                                                                                                                    G_finishimage13
                                                                                                                        [
                                                                                                                        i,
                                                                                                                        j,2
                                                                                                                            ] =
                                                                                                                            G_finishimage14
                                                                                                                                [
                                                                                                                                i
                                                                                                                                    ,
                                                                                                                                j
                                                                                                                                    ,
                                                                                                                                0
                                                                                                                                    ] =
                                                                                                                                    G_finishimage14
                                                                                                                                        [
                                                                                                                                        i
                                                                                                                                            ,
                                                                                                                                        j
                                                                                                                                            ,
                                                                                                                                        1
                                                                                                                                            ] =
                                                                                                                                            G_finishimage14
                                                                                                                                                [
                                                                                                                                                i
                                                                                                                                                    ,
                                                                                                                                                j
                                                                                                                                                    ,
                                                                                                                                                2
                                                                                                                                                    ] =
                                                                                                                                                    G_finishimage15
                                                                                                                                                        [
                                                                                                                                                        i
                                                                                                                                                            ,
                                                                                                                                                        j
                                                                                                                                                            ,
                                                                                                                                                        0
                                                                                                                                                            ] =
                                                                                                                                                            G_finishimage15
                                                                                                                                                                [
                                                                                                                                                                i
                                                                                                                                                                    ,
                                                                                                                                                                j
                                                                                                                                                                    ,
                                                                                                                                                                1
                                                                                                                                                                    ] =
                                                                                                                                                                    G_finishimage15
                                                                                                                                                                        [
                                                                                                                                                                        i
                                                                                                                                                                            ,
                                                                                                                                                                        j
                                                                                                                                                                            ,
                                                                                                                                                                        2
                                                                                                                                                                            ] =
                                                                                                                                                                            G_finishimage16
                                                                                                                                                                                [
                                                                                                                                                                                i
                                                                                                                                                                                    ,
                                                                                                                                                                                j
                                                                                                                                                                                    ,
                                                                                                                                                                                0
                                                                                                                                                                                    ] =
                                                                                                                                                                                    G_finishimage16
                                                                                                                                                                                        [
                                                                                                                                                                                        i
                                                                                                                                                                                            ,
                                                                                                                                                                                        j
                                                                                                                                                                                            ,
                                                                                                                                                                                        1
                                                                                                                                                                                            ] =
                                                                                                                                                                                            G_finishimage16
                                                                                                                                                                                                [
                                                                                                                                                                                                i
                                                                                                                                                                                                    ,
                                                                                                                                                                                                j
                                                                                                                                                                                                    ,
                                                                                                                                                                                                2
                                                                                                                                                                                                    ] =
                                                                                                                                                                                                    0;
                        // Same clearing for the sixteen byte band images. A zero pixel here is
                        // black, and black is what stays wherever no matching pixel is copied.
                        G_inputimage01[i, j, 0] = G_inputimage01[i, j, 1] = G_inputimage01[i, j, 2] =
                            G_inputimage02[i, j, 0] = G_inputimage02[i, j, 1] = G_inputimage02[i, j, 2] =
                                G_inputimage03[i, j, 0] = G_inputimage03[i, j, 1] = G_inputimage03[i, j, 2] =
                                    G_inputimage04[i, j, 0] = G_inputimage04[i, j, 1] = G_inputimage04[i, j, 2] =
                                        G_inputimage05[i, j, 0] = G_inputimage05[i, j, 1] = G_inputimage05[i, j, 2] =
                                            G_inputimage06[i, j, 0] = G_inputimage06[i, j, 1] =
                                                G_inputimage06[i, j, 2] =
                                                    G_inputimage07[i, j, 0] = G_inputimage07[i, j, 1] =
                                                        G_inputimage07[i, j, 2] =
                                                            G_inputimage08[i, j, 0] = G_inputimage08[i, j, 1] =
                                                                G_inputimage08[i, j, 2] =
                                                                    G_inputimage09[i, j, 0] = G_inputimage09[i, j, 1] =
                                                                        G_inputimage09[i, j, 2] =
                                                                            G_inputimage10[i, j, 0] =
                                                                                G_inputimage10[i, j, 1] =
                                                                                    G_inputimage10[i, j, 2] =
                                                                                        G_inputimage11[i, j, 0] =
                                                                                            G_inputimage11[i, j, 1] =
                                                                                                G_inputimage11[i, j, 2
                                                                                                    ] =
                                                                                                    G_inputimage12[
                                                                                                        i, j, 0] =
                                                                                                        G_inputimage12[i
                                                                                                            , j, 1] =
                                                                                                            G_inputimage12
                                                                                                                [i, j, 2
                                                                                                                ] =
                                                                                                                G_inputimage13
                                                                                                                    [i, j,
                                                                                                                        0]
                                                                                                                    =
                                                                                                                    G_inputimage13
                                                                                                                        [i
                                                                                                                            ,
                                                                                                                            j
                                                                                                                            ,
                                                                                                                            1
                                                                                                                            ] =
                                                                                                                            G_inputimage13
                                                                                                                                [
                                                                                                                                i
                                                                                                                                    ,
                                                                                                                                j
                                                                                                                                    ,
                                                                                                                                2
                                                                                                                                    ] =
                                                                                                                                    G_inputimage14
                                                                                                                                        [
                                                                                                                                        i
                                                                                                                                            ,
                                                                                                                                        j
                                                                                                                                            ,
                                                                                                                                            0
                                                                                                                                            ] =
                                                                                                                                            G_inputimage14
                                                                                                                                                [
                                                                                                                                                i
                                                                                                                                                    ,
                                                                                                                                                j
                                                                                                                                                    ,
                                                                                                                                                1
                                                                                                                                                    ] =
                                                                                                                                                    G_inputimage14
                                                                                                                                                        [
                                                                                                                                                        i
                                                                                                                                                            ,
                                                                                                                                                        j
                                                                                                                                                            ,
                                                                                                                                                            2
                                                                                                                                                            ] =
                                                                                                                                                            G_inputimage15
                                                                                                                                                                [
                                                                                                                                                                i
                                                                                                                                                                    ,
                                                                                                                                                                j
                                                                                                                                                                    ,
                                                                                                                                                                    0
                                                                                                                                                                    ] =
                                                                                                                                                                    G_inputimage15
                                                                                                                                                                        [
                                                                                                                                                                        i
                                                                                                                                                                            ,
                                                                                                                                                                        j
                                                                                                                                                                            ,
                                                                                                                                                                            1
                                                                                                                                                                            ] =
                                                                                                                                                                            G_inputimage15
                                                                                                                                                                                [
                                                                                                                                                                                i
                                                                                                                                                                                    ,
                                                                                                                                                                                j
                                                                                                                                                                                    ,
                                                                                                                                                                                    2
                                                                                                                                                                                    ] =
                                                                                                                                                                                    G_inputimage16
                                                                                                                                                                                        [
                                                                                                                                                                                        i
                                                                                                                                                                                            ,
                                                                                                                                                                                        j
                                                                                                                                                                                            ,
                                                                                                                                                                                            0
                                                                                                                                                                                            ] =
                                                                                                                                                                                            G_inputimage16
                                                                                                                                                                                                [
                                                                                                                                                                                                i
                                                                                                                                                                                                    ,
                                                                                                                                                                                                j
                                                                                                                                                                                                    ,
                                                                                                                                                                                                    1
                                                                                                                                                                                                    ] =
                                                                                                                                                                                                        G_inputimage16
                                                                                                                                                                                                            [
                                                                                                                                                                                                            i
                                                                                                                                                                                                                ,
                                                                                                                                                                                                            j
                                                                                                                                                                                                                ,
                                                                                                                                                                                                                2
                                                                                                                                                                                                                ] =
                                                                                                                                                                                                                    0;
                    }
                //so i is x coord and j is y coord
                count2 = 0;
                // k must start at 0 because the boundary pass adds to it without resetting. The
                // counting pass in between does not touch k; it counts into count2.
                k = 0;
                // Default boundaries give equal slices of iterator columns each. They stay in
                // force unless the count check below replaces them; with width 160, iterator is 10
                // and k1 to k15 are 10, 20, … 150.
                k1 = iterator;
                k2 = 2 * iterator;
                k3 = 3 * iterator;
                k4 = 4 * iterator;
                k5 = 5 * iterator;
                k6 = 6 * iterator;
                k7 = 7 * iterator;
                k8 = 8 * iterator;
                k9 = 9 * iterator;
                k10 = 10 * iterator;
                k11 = 11 * iterator;
                k12 = 12 * iterator;
                k13 = 13 * iterator;
                k14 = 14 * iterator;
                k15 = 15 * iterator;
                // Counting pass over the whole image. G_inputimage00 must have at least width ×
                // height × 3 elements, and G_colorarray at least 372 rows of 3 entries. count2 can
                // reach at most width × height, since each pixel adds at most 1.
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    // Rows are scanned inside columns, so the visiting order is all rows of column
                    // 0, then all rows of column 1, and so on. The boundary pass depends on the
                    // same order.
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        // The first test rejects pure black (0,0,0); any pixel with a non-zero
                        // channel passes on.
                        if (G_inputimage00[i, j, 0] != 0 || G_inputimage00[i, j, 1] != 0 || G_inputimage00[i, j, 2] != 0)
                        {
                            // The second test rejects pure white. A pixel passes when any channel
                            // differs from 255, so (255,255,254) is still checked against the
                            // palette rows.
                            if (G_inputimage00[i, j, 0] != 255 || G_inputimage00[i, j, 1] != 255 || G_inputimage00[i, j, 2] != 255)
                            {
                                // Linear search through palette rows 0 to 371; a pixel matches
                                // only if all three channels equal the same row.
                                for (int m = 0; m < 372; m++)
                                {
                                    if (G_inputimage00[i, j, 0] == G_colorarray[m, 0] && G_inputimage00[i, j, 1] == G_colorarray[m, 1] && G_inputimage00[i, j, 2] == G_colorarray[m, 2])
                                    {
                                        // The break stops at the first matching row, so duplicate
                                        // rows in G_colorarray cannot count one pixel twice.
                                        count2++;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // With more than 350 matching pixels, the equal-width slices are replaced by
                // count-balanced boundaries. With 350 or fewer, including an image with no
                // matching pixels at all, the equal-width slices set above are kept.
                if (count2 > 350)
                {
                    // All boundaries restart at 0. Each one is then moved right for as long as the
                    // running count stays below its threshold. Since every threshold is at least
                    // 21 here, each boundary is moved at least while k is still small.
                    k1 = 0;
                    k2 = 0;
                    k3 = 0;
                    k4 = 0;
                    k5 = 0;
                    k6 = 0;
                    k7 = 0;
                    k8 = 0;
                    k9 = 0;
                    k10 = 0;
                    k11 = 0;
                    k12 = 0;
                    k13 = 0;
                    k14 = 0;
                    k15 = 0;
                    // Rescans in the same column-major order and with the same tests as the
                    // counting pass. After the last pixel, k therefore equals count2. If these
                    // tests ever differ from the counting pass, the thresholds no longer describe
                    // the real counts.
                    for (i = 0; i < G_inputlenghtx; i++)
                    {
                        for (j = 0; j < G_inputlenghty; j++)
                        {
                            // Same black test as the counting pass; it must stay identical for k
                            // to end at count2.
                            if (G_inputimage00[i, j, 0] != 0 || G_inputimage00[i, j, 1] != 0 || G_inputimage00[i, j, 2] != 0)
                            {
                                // Same white test as the counting pass.
                                if (G_inputimage00[i, j, 0] != 255 || G_inputimage00[i, j, 1] != 255 || G_inputimage00[i, j, 2] != 255)
                                {
                                    // Same palette search as the counting pass, again stopping at
                                    // the first matching row.
                                    for (int m = 0; m < 372; m++)
                                    {
                                        if (G_inputimage00[i, j, 0] == G_colorarray[m, 0] &&
                                            G_inputimage00[i, j, 1] == G_colorarray[m, 1] &&
                                            G_inputimage00[i, j, 2] == G_colorarray[m, 2])
                                        {
                                            // Here k keeps growing across the whole scan, so it is
                                            // a running total rather than the per-pixel flag used
                                            // in the copy pass.
                                            k++;
                                            break;
                                        }
                                    }
                                }
                            }
                            // This check runs after every pixel, matched or not. Boundary n moves
                            // to the current column while the running count is still below n ×
                            // (count2 / 16), so kn ends as the last column where the count was
                            // under that threshold. Example: count2 = 1600 gives a quota of 100.
                            // If the count is 95 after column 36 and passes 100 partway down
                            // column 37, k1 ends at 37. All of column 37 then goes to band 2,
                            // because bands test i >= k1. The kn != i part only skips rewriting an
                            // equal value.
                            if (k < count2 / 16 && k1 != i)
                                k1 = i;
                            // The quota count2 / 16 is rounded down before it is multiplied, so
                            // band 16 takes the remainder. With count2 = 351 the quota is 21 and
                            // the last threshold is 15 × 21 = 315, leaving about the final 36
                            // matching pixels for band 16. Because boundaries are whole columns,
                            // band sizes are only approximately equal.
                            if (k < 2 * (count2 / 16) && k2 != i)
                                k2 = i;
                            // Each threshold is larger than the one before, so whenever boundary n
                            // is updated, every later boundary is updated too. This keeps k1 ≤ k2
                            // ≤ … ≤ k15, and two equal boundaries leave the band between them
                            // empty.
                            if (k < 3 * (count2 / 16) && k3 != i)
                                k3 = i;
                            if (k < 4 * (count2 / 16) && k4 != i)
                                k4 = i;
                            if (k < 5 * (count2 / 16) && k5 != i)
                                k5 = i;
                            if (k < 6 * (count2 / 16) && k6 != i)
                                k6 = i;
                            if (k < 7 * (count2 / 16) && k7 != i)
                                k7 = i;
                            if (k < 8 * (count2 / 16) && k8 != i)
                                k8 = i;
                            if (k < 9 * (count2 / 16) && k9 != i)
                                k9 = i;
                            if (k < 10 * (count2 / 16) && k10 != i)
                                k10 = i;
                            if (k < 11 * (count2 / 16) && k11 != i)
                                k11 = i;
                            if (k < 12 * (count2 / 16) && k12 != i)
                                k12 = i;
                            if (k < 13 * (count2 / 16) && k13 != i)
                                k13 = i;
                            if (k < 14 * (count2 / 16) && k14 != i)
                                k14 = i;
                            // No boundary is computed for band 16; it takes every column from k15
                            // to the right edge.
                            if (k < 15 * (count2 / 16) && k15 != i)
                                k15 = i;
                        }
                    }
                }
                // Copy pass: each matching pixel goes to exactly one band, chosen by its source
                // column, and is written at the mirrored position.
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        // k is reset for every pixel, so here it is a 0-or-1 match flag. The tests
                        // below must stay identical to the counting pass, so that the copied
                        // pixels are the ones the boundaries were balanced on.
                        k = 0;
                        // Pure black is skipped, as in both earlier passes.
                        if (G_inputimage00[i, j, 0] != 0 || G_inputimage00[i, j, 1] != 0 || G_inputimage00[i, j, 2] != 0)
                        {
                            // Pure white is skipped, as in both earlier passes.
                            if (G_inputimage00[i, j, 0] != 255 || G_inputimage00[i, j, 1] != 255 || G_inputimage00[i, j, 2] != 255)
                            {
                                // Same 372-row palette search; the break leaves k at exactly 1 on
                                // a match.
                                for (int m = 0; m < 372; m++)
                                {
                                    if (G_inputimage00[i, j, 0] == G_colorarray[m, 0] && G_inputimage00[i, j, 1] == G_colorarray[m, 1] && G_inputimage00[i, j, 2] == G_colorarray[m, 2])
                                    {
                                        k++;
                                        break;
                                    }
                                }
                            }
                        }
                        // Pixels that fail the tests are not copied, leaving zero at their
                        // mirrored position in every band image.
                        if (k > 0)
                        {
                            // The band is chosen only by the source column i; the row j plays no
                            // part in the split. Because the boundaries never decrease, the
                            // else-if chain gives each column to exactly one band.
                            if (i < k1)
                            {
                                // The destination is mirrored on both axes, which is a 180-degree
                                // turn. With width 100 and height 50, the pixel at (10, 5) lands
                                // at (89, 44). Band 1's columns therefore appear at the right edge
                                // of its own image, even though the split was decided in source
                                // coordinates.
                                G_inputimage01[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage01[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage01[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= k1 && i < k2)
                            {
                                // Band 2 covers source columns k1 up to k2 − 1; if k1 equals k2,
                                // it receives no pixels.
                                G_inputimage02[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage02[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage02[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= k2 && i < k3)
                            {
                                // Band 3 covers source columns k2 up to k3 − 1, copied with the
                                // same 180-degree mirroring.
                                G_inputimage03[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage03[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage03[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= k3 && i < k4)
                            {
                                // Band 4 covers source columns k3 up to k4 − 1.
                                G_inputimage04[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage04[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage04[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= k4 && i < k5)
                            {
                                G_inputimage05[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage05[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage05[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= k5 && i < k6)
                            {
                                G_inputimage06[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage06[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage06[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= k6 && i < k7)
                            {
                                G_inputimage07[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage07[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage07[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= k7 && i < k8)
                            {
                                // Band 8 covers source columns k7 up to k8 − 1. In the equal-width
                                // case with iterator 10, that is columns 70 to 79, which land at
                                // columns lx1 − 79 to lx1 − 70 of its image.
                                G_inputimage08[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage08[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage08[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= k8 && i < k9)
                            {
                                // Band 9 covers source columns k8 up to k9 − 1.
                                G_inputimage09[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage09[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage09[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= k9 && i < k10)
                            {
                                G_inputimage10[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage10[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage10[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= k10 && i < k11)
                            {
                                G_inputimage11[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage11[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage11[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= k11 && i < k12)
                            {
                                G_inputimage12[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage12[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage12[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= k12 && i < k13)
                            {
                                G_inputimage13[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage13[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage13[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= k13 && i < k14)
                            {
                                G_inputimage14[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage14[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage14[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= k14 && i < k15)
                            {
                                // Band 15 covers source columns k14 up to k15 − 1.
                                G_inputimage15[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage15[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage15[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                            else if (i >= k15)
                            {
                                G_inputimage16[lx1 - i, ly1 - j, 0] = G_inputimage00[i, j, 0];
                                G_inputimage16[lx1 - i, ly1 - j, 1] = G_inputimage00[i, j, 1];
                                G_inputimage16[lx1 - i, ly1 - j, 2] = G_inputimage00[i, j, 2];
                            }
                        }
                    }
                }
                // Each thread runs engine01 on one band's input, that band's own output array and
                // the band number 1 to 16. The lambdas capture these local arrays, which are all
                // assigned before this point and not reassigned later. Band 1's thread receives
                // the field G_finishimage01 as its output.
                Thread thread1 = new Thread(() => engine01(G_inputimage01, G_finishimage01, 1));
                Thread thread2 = new Thread(() => engine01(G_inputimage02, G_finishimage02, 2));
                Thread thread3 = new Thread(() => engine01(G_inputimage03, G_finishimage03, 3));
                Thread thread4 = new Thread(() => engine01(G_inputimage04, G_finishimage04, 4));
                Thread thread5 = new Thread(() => engine01(G_inputimage05, G_finishimage05, 5));
                Thread thread6 = new Thread(() => engine01(G_inputimage06, G_finishimage06, 6));
                Thread thread7 = new Thread(() => engine01(G_inputimage07, G_finishimage07, 7));
                Thread thread8 = new Thread(() => engine01(G_inputimage08, G_finishimage08, 8));
                Thread thread9 = new Thread(() => engine01(G_inputimage09, G_finishimage09, 9));
                Thread thread10 = new Thread(() => engine01(G_inputimage10, G_finishimage10, 10));
                Thread thread11 = new Thread(() => engine01(G_inputimage11, G_finishimage11, 11));
                Thread thread12 = new Thread(() => engine01(G_inputimage12, G_finishimage12, 12));
                Thread thread13 = new Thread(() => engine01(G_inputimage13, G_finishimage13, 13));
                Thread thread14 = new Thread(() => engine01(G_inputimage14, G_finishimage14, 14));
                Thread thread15 = new Thread(() => engine01(G_inputimage15, G_finishimage15, 15));
                Thread thread16 = new Thread(() => engine01(G_inputimage16, G_finishimage16, 16));
                // All sixteen workers run at BelowNormal priority, so when the CPU is busy,
                // normal-priority threads in the process are scheduled ahead of them.
                thread1.Priority = ThreadPriority.BelowNormal;
                thread2.Priority = ThreadPriority.BelowNormal;
                thread3.Priority = ThreadPriority.BelowNormal;
                thread4.Priority = ThreadPriority.BelowNormal;
                thread5.Priority = ThreadPriority.BelowNormal;
                thread6.Priority = ThreadPriority.BelowNormal;
                thread7.Priority = ThreadPriority.BelowNormal;
                thread8.Priority = ThreadPriority.BelowNormal;
                thread9.Priority = ThreadPriority.BelowNormal;
                thread10.Priority = ThreadPriority.BelowNormal;
                thread11.Priority = ThreadPriority.BelowNormal;
                thread12.Priority = ThreadPriority.BelowNormal;
                thread13.Priority = ThreadPriority.BelowNormal;
                thread14.Priority = ThreadPriority.BelowNormal;
                thread15.Priority = ThreadPriority.BelowNormal;
                thread16.Priority = ThreadPriority.BelowNormal;
                // Workers are started one at a time, with a 150 ms pause after each start,
                // including the last. The first worker has been running about 2.25 s by the time
                // the sixteenth starts. Starting all of them costs this thread at least 2.4 s.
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
                thread9.Start();
                Thread.Sleep(150);
                thread10.Start();
                Thread.Sleep(150);
                thread11.Start();
                Thread.Sleep(150);
                thread12.Start();
                Thread.Sleep(150);
                thread13.Start();
                Thread.Sleep(150);
                thread14.Start();
                Thread.Sleep(150);
                thread15.Start();
                Thread.Sleep(150);
                thread16.Start();
                Thread.Sleep(150);
                // Join blocks until the given worker has finished. The order of the joins does not
                // change the result; it only decides which worker is waited on first. The summing
                // loop must not run before all sixteen have joined, or it could read outputs that
                // are still being written.
                thread1.Join();
                thread2.Join();
                thread3.Join();
                thread4.Join();
                thread5.Join();
                thread6.Join();
                thread7.Join();
                thread8.Join();
                thread9.Join();
                thread10.Join();
                thread11.Join();
                thread12.Join();
                thread13.Join();
                thread14.Join();
                thread15.Join();
                thread16.Join();
                // Adds the sixteen band outputs channel by channel into G_finishimage01, which
                // already holds band 1's output. Afterwards G_finishimage01 holds the total, and
                // the other fifteen arrays keep their own band results.
                for (i = 0; i < G_inputlenghtx; i++)
                {
                    for (j = 0; j < G_inputlenghty; j++)
                    {
                        // The right-hand side reads G_finishimage01 before the assignment writes
                        // it, so band 1's value is counted exactly once in the total for channel
                        // 0.
                        G_finishimage01[i, j, 0] = G_finishimage01[i, j, 0] + G_finishimage02[i, j, 0] +
                                                   G_finishimage03[i, j, 0] + G_finishimage04[i, j, 0] +
                                                   G_finishimage05[i, j, 0] + G_finishimage06[i, j, 0] +
                                                   G_finishimage07[i, j, 0] + G_finishimage08[i, j, 0] +
                                                   G_finishimage09[i, j, 0] + G_finishimage10[i, j, 0] +
                                                   G_finishimage11[i, j, 0] + G_finishimage12[i, j, 0] +
                                                   G_finishimage13[i, j, 0] + G_finishimage14[i, j, 0] +
                                                   G_finishimage15[i, j, 0] + G_finishimage16[i, j, 0];
                        // Channel 1 is summed the same way, over the same sixteen arrays at the
                        // same position.
                        G_finishimage01[i, j, 1] = G_finishimage01[i, j, 1] + G_finishimage02[i, j, 1] +
                                                   G_finishimage03[i, j, 1] + G_finishimage04[i, j, 1] +
                                                   G_finishimage05[i, j, 1] + G_finishimage06[i, j, 1] +
                                                   G_finishimage07[i, j, 1] + G_finishimage08[i, j, 1] +
                                                   G_finishimage09[i, j, 1] + G_finishimage10[i, j, 1] +
                                                   G_finishimage11[i, j, 1] + G_finishimage12[i, j, 1] +
                                                   G_finishimage13[i, j, 1] + G_finishimage14[i, j, 1] +
                                                   G_finishimage15[i, j, 1] + G_finishimage16[i, j, 1];
                        // Channel 2 completes the per-pixel total. Each of the three channels is
                        // summed on its own, with no mixing between channels.
                        G_finishimage01[i, j, 2] = G_finishimage01[i, j, 2] + G_finishimage02[i, j, 2] +
                                                   G_finishimage03[i, j, 2] + G_finishimage04[i, j, 2] +
                                                   G_finishimage05[i, j, 2] + G_finishimage06[i, j, 2] +
                                                   G_finishimage07[i, j, 2] + G_finishimage08[i, j, 2] +
                                                   G_finishimage09[i, j, 2] + G_finishimage10[i, j, 2] +
                                                   G_finishimage11[i, j, 2] + G_finishimage12[i, j, 2] +
                                                   G_finishimage13[i, j, 2] + G_finishimage14[i, j, 2] +
                                                   G_finishimage15[i, j, 2] + G_finishimage16[i, j, 2];
                    }
                }
                // Set only after all threads have joined and the sum is complete. While it stays
                // true, later calls return after Preprocessing without recomputing or touching
                // G_finishimage01.
                FieldCalculated = true;
            }
        }
    }
}
