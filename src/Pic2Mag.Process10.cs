/*
 * Splits the kept pixels of G_inputimage00 into ten vertical bands of columns, runs engine01 on
 * each band on its own thread, and adds the ten float results into G_finishimage01. A pixel is
 * kept when it is neither pure black nor pure white and its RGB matches one of the first 372 rows
 * of G_colorarray. The band edges are equal column widths unless more than 250 pixels are kept; in
 * that case they move so that each band holds about a tenth of the kept pixels. The work runs only
 * while FieldCalculated is false, and the flag is set once the sum is stored.
 */
using System.Linq;

namespace FieldCalc01
{
    public partial class Pic2Mag
    {
        /// <summary>
        /// The calling thread is blocked for the whole run, which is at least the 1.5 seconds of
        /// staggered start delays plus the time of the slowest engine01 call, because every worker
        /// is joined before the method returns.
        /// </summary>
        public void Process10()
        {
            // When the input is invalid, the method returns before anything runs, so
            // G_finishimage01, FieldCalculated and all other fields keep their current values.
            if (!ValidInput)
               return;
            // Preprocessing(10) runs on every call that passes the ValidInput check, before
            // FieldCalculated is tested. It therefore also runs when the rest of the body is
            // skipped because the field was already calculated.
            Preprocessing(10);
            // Only the per-band arrays are locals. G_inputimage00, the source picture, and
            // G_finishimage01 are fields, so band 1 writes its result straight into the array that
            // later holds the total of all bands.
            byte[, ,] G_inputimage01;//input image sub image 01
            byte[, ,] G_inputimage02;//input image sub image 02
            float[, ,] G_finishimage02;//finished site image sub image 02
            byte[, ,] G_inputimage03;//input image sub image 03
            float[, ,] G_finishimage03;//finished image sub image 03
            byte[, ,] G_inputimage04;//input image sub image 04
            float[, ,] G_finishimage04;//finished site image sub image 04
            byte[, ,] G_inputimage05;//input image sub image 05
            float[, ,] G_finishimage05;//finished site image sub image 05
            byte[, ,] G_inputimage06;//input image sub image 06
            float[, ,] G_finishimage06;//finished sub image 06
            byte[, ,] G_inputimage07;//input image sub image 07
            float[, ,] G_finishimage07;//finished image sub image 07
            byte[, ,] G_inputimage08;//input image sub image 08
            float[, ,] G_finishimage08;//finished image sub image 08
            byte[, ,] G_inputimage09;//input image sub image 09
            float[, ,] G_finishimage09;//finished image sub image 09
            byte[, ,] G_inputimage10;//input image sub image 10
            float[, ,] G_finishimage10;//finished image sub image 10
            int point;
            // This is the default band width for the equal-width split. Integer division
            // truncates, so for a width of 1005 csplit is 100, the splits sit at 100, 200 up to
            // 900, and band 10 takes the last 105 columns. For a width below 10, csplit is 0 and
            // every column falls in band 10, unless the balanced split below replaces these
            // values.
            int csplit = (G_inputlenghtx / 10);
            int xsplit01, xsplit02, xsplit03, xsplit04, xsplit05, xsplit06, xsplit07, xsplit08, xsplit09;
            // These values mirror coordinates when kept pixels are copied into the sub images:
            // column x is written to G_lenghtxminusone - x and row y to G_lenghtyminusone - y.
            int G_lenghtxminusone = G_inputlenghtx - 1;
            int G_lenghtyminusone = G_inputlenghty - 1;
            //Image00.
            if (!FieldCalculated)
            {
                // Every sub image is allocated at full picture size rather than band size. The
                // copy pass can then keep picture coordinates, and each engine01 call sees its
                // band at its mirrored picture position with zeros everywhere else.
                G_inputimage01 = new byte[G_inputlenghtx, G_inputlenghty, 3];//input image sub image 01
                G_inputimage02 = new byte[G_inputlenghtx, G_inputlenghty, 3];//input image sub image 02
                G_finishimage02 = new float[G_inputlenghtx, G_inputlenghty, 3];//finished site image sub image 02
                G_inputimage03 = new byte[G_inputlenghtx, G_inputlenghty, 3];//input image sub image 03
                G_finishimage03 = new float[G_inputlenghtx, G_inputlenghty, 3];//finished image sub image 03
                G_inputimage04 = new byte[G_inputlenghtx, G_inputlenghty, 3];//input image sub image 04
                G_finishimage04 = new float[G_inputlenghtx, G_inputlenghty, 3];//finished site image sub image 04
                G_inputimage05 = new byte[G_inputlenghtx, G_inputlenghty, 3];//input image sub image 05
                G_finishimage05 = new float[G_inputlenghtx, G_inputlenghty, 3];//finished site image sub image 05
                G_inputimage06 = new byte[G_inputlenghtx, G_inputlenghty, 3];//input image sub image 06
                G_finishimage06 = new float[G_inputlenghtx, G_inputlenghty, 3];//finished site image sub image 06
                G_inputimage07 = new byte[G_inputlenghtx, G_inputlenghty, 3];//input image sub image 07
                G_finishimage07 = new float[G_inputlenghtx, G_inputlenghty, 3];//finished site image sub image 07
                G_inputimage08 = new byte[G_inputlenghtx, G_inputlenghty, 3];//input image sub image 08
                G_finishimage08 = new float[G_inputlenghtx, G_inputlenghty, 3];//finished site image sub image 08
                G_inputimage09 = new byte[G_inputlenghtx, G_inputlenghty, 3];//input image sub image 09
                G_finishimage09 = new float[G_inputlenghtx, G_inputlenghty, 3];//finished site image sub image 09
                G_inputimage10 = new byte[G_inputlenghtx, G_inputlenghty, 3];//input image sub image 10
                G_finishimage10 = new float[G_inputlenghtx, G_inputlenghty, 3];//finished site image sub image 10
                //Set the finished images and the input sub images to zero.
                for (var x = 0; x < G_inputlenghtx; x++)
                {
                    for (var y = 0; y < G_inputlenghty; y++)
                    {
                        // G_finishimage01 is a field that is not allocated in this method, and the
                        // final sum adds into it. Clearing it here keeps earlier contents out of
                        // the total.
                        G_finishimage01[x, y, 0] = 0;
                        G_finishimage01[x, y, 1] = 0;
                        G_finishimage01[x, y, 2] = 0;
                        G_finishimage02[x, y, 0] = 0;
                        G_finishimage02[x, y, 1] = 0;
                        G_finishimage02[x, y, 2] = 0;
                        G_finishimage03[x, y, 0] = 0;
                        G_finishimage03[x, y, 1] = 0;
                        G_finishimage03[x, y, 2] = 0;
                        G_finishimage04[x, y, 0] = 0;
                        G_finishimage04[x, y, 1] = 0;
                        G_finishimage04[x, y, 2] = 0;
                        G_finishimage05[x, y, 0] = 0;
                        G_finishimage05[x, y, 1] = 0;
                        G_finishimage05[x, y, 2] = 0;
                        G_finishimage06[x, y, 0] = 0;
                        G_finishimage06[x, y, 1] = 0;
                        G_finishimage06[x, y, 2] = 0;
                        G_finishimage07[x, y, 0] = 0;
                        G_finishimage07[x, y, 1] = 0;
                        G_finishimage07[x, y, 2] = 0;
                        G_finishimage08[x, y, 0] = 0;
                        G_finishimage08[x, y, 1] = 0;
                        G_finishimage08[x, y, 2] = 0;
                        G_finishimage09[x, y, 0] = 0;
                        G_finishimage09[x, y, 1] = 0;
                        G_finishimage09[x, y, 2] = 0;
                        G_finishimage10[x, y, 0] = 0;
                        G_finishimage10[x, y, 1] = 0;
                        G_finishimage10[x, y, 2] = 0;

                        G_inputimage01[x, y, 0] = 0;
                        G_inputimage01[x, y, 1] = 0;
                        G_inputimage01[x, y, 2] = 0;
                        G_inputimage02[x, y, 0] = 0;
                        G_inputimage02[x, y, 1] = 0;
                        G_inputimage02[x, y, 2] = 0;
                        G_inputimage03[x, y, 0] = 0;
                        G_inputimage03[x, y, 1] = 0;
                        G_inputimage03[x, y, 2] = 0;
                        G_inputimage04[x, y, 0] = 0;
                        G_inputimage04[x, y, 1] = 0;
                        G_inputimage04[x, y, 2] = 0;
                        G_inputimage05[x, y, 0] = 0;
                        G_inputimage05[x, y, 1] = 0;
                        G_inputimage05[x, y, 2] = 0;
                        G_inputimage06[x, y, 0] = 0;
                        G_inputimage06[x, y, 1] = 0;
                        G_inputimage06[x, y, 2] = 0;
                        G_inputimage07[x, y, 0] = 0;
                        G_inputimage07[x, y, 1] = 0;
                        G_inputimage07[x, y, 2] = 0;
                        G_inputimage08[x, y, 0] = 0;
                        G_inputimage08[x, y, 1] = 0;
                        G_inputimage08[x, y, 2] = 0;
                        G_inputimage09[x, y, 0] = 0;
                        G_inputimage09[x, y, 1] = 0;
                        G_inputimage09[x, y, 2] = 0;
                        G_inputimage10[x, y, 0] = 0;
                        G_inputimage10[x, y, 1] = 0;
                        G_inputimage10[x, y, 2] = 0;
                    }
                }
                // palettecount ends up as the count of kept pixels in the whole picture.
                // runningcount is used as a running count in the split pass and as a per-pixel flag
                // in the copy pass.
                var palettecount = 0;
                var runningcount = 0;
                // These are the equal-width defaults, at multiples of csplit. They stand when 250
                // or fewer pixels are kept.
                xsplit01 = csplit;
                xsplit02 = (2 * csplit);
                xsplit03 = (3 * csplit);
                xsplit04 = (4 * csplit);
                xsplit05 = (5 * csplit);
                xsplit06 = (6 * csplit);
                xsplit07 = (7 * csplit);
                xsplit08 = (8 * csplit);
                xsplit09 = (9 * csplit);

                // The first pass only counts kept pixels across the whole picture. The palette
                // search stops at the first match, so a colour listed more than once in
                // G_colorarray still adds only one per pixel.
                for (var x = 0; x < G_inputlenghtx; x++)
                {
                    for (var y = 0; y < G_inputlenghty; y++)
                    {
                        // Pure black (0,0,0) is rejected before the palette search, and pure white
                        // (255,255,255) is rejected by the next test. Neither is ever kept, even
                        // if G_colorarray contains it. The & operator compares all three channels;
                        // it does not short-circuit.
                        if (!(G_inputimage00[x, y, 0] == 0 & G_inputimage00[x, y, 1] == 0 & G_inputimage00[x, y, 2] == 0))
                        {
                            if (!(G_inputimage00[x, y, 0] == 255 & G_inputimage00[x, y, 1] == 255 & G_inputimage00[x, y, 2] == 255))
                            {
                                // The bound of 372 is fixed in the code. Only rows 0 to 371 of
                                // G_colorarray are searched, so the array needs at least that many
                                // rows, and any rows past 371 are ignored.
                                for (point = 0; point < 372; point++)
                                {
                                    if ((G_inputimage00[x, y, 0] == G_colorarray[point, 0] & G_inputimage00[x, y, 1] == G_colorarray[point, 1] & G_inputimage00[x, y, 2] == G_colorarray[point, 2]))
                                    {
                                        palettecount = palettecount + 1;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // Above 250 kept pixels, the equal-width defaults are replaced by count-balanced
                // splits. At 250 or fewer the multiples of csplit stay, so a sparse or lopsided
                // picture can leave some bands with no kept pixels. For example, if every kept
                // pixel sits in the left tenth, band 1 gets them all.
                if (palettecount > 250)
                {
                    // The splits restart from 0 instead of the defaults. At x = 0 the running
                    // count is still 0, which is below every threshold, since the smallest
                    // threshold is at least 25 here. So each split is first set by the scan and
                    // then only follows the current column while its threshold has not been
                    // reached.
                    xsplit01 = 0;
                    xsplit02 = 0;
                    xsplit03 = 0;
                    xsplit04 = 0;
                    xsplit05 = 0;
                    xsplit06 = 0;
                    xsplit07 = 0;
                    xsplit08 = 0;
                    xsplit09 = 0;
                    // The scan runs column by column with x as the outer loop, so runningcount is
                    // the number of kept pixels in all earlier columns plus the part of column x
                    // scanned so far.
                    for (var x = 0; x < G_inputlenghtx; x++)
                    {
                        for (var y = 0; y < G_inputlenghty; y++)
                        {
                            if (!(G_inputimage00[x, y, 0] == 0 & G_inputimage00[x, y, 1] == 0 & G_inputimage00[x, y, 2] == 0))
                            {
                                if (!(G_inputimage00[x, y, 0] == 255 & G_inputimage00[x, y, 1] == 255 & G_inputimage00[x, y, 2] == 255))
                                {
                                    // This repeats the same keep test as the counting pass, so
                                    // runningcount counts exactly the pixels that were included in
                                    // palettecount.
                                    for (point = 0; point < 372; point++)
                                    {
                                        if ((G_inputimage00[x, y, 0] == G_colorarray[point, 0] & G_inputimage00[x, y, 1] == G_colorarray[point, 1] & G_inputimage00[x, y, 2] == G_colorarray[point, 2]))
                                        {
                                            runningcount = runningcount + 1;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Each split ends as the last column at which the running count was
                            // still below K*(palettecount/10). That is the column holding the next
                            // kept pixel, and since band K takes x below its split, that column
                            // starts band K+1. For example, with palettecount = 1000 the threshold
                            // for xsplit01 is 100, so band 1 holds the columns before the one that
                            // contains the 100th kept pixel. Because palettecount/10 is truncated,
                            // palettecount = 257 gives thresholds 25, 50, up to 225, and band 10
                            // takes the remaining 32 pixels. These checks run for every pixel, kept
                            // or not.
                            if ((runningcount < (palettecount / 10)))
                                if (xsplit01 != x)
                                    xsplit01 = x;
                            if ((runningcount < (2 * (palettecount / 10))))
                                if (xsplit02 != x)
                                    xsplit02 = x;
                            if ((runningcount < (3 * (palettecount / 10))))
                                if (xsplit03 != x)
                                    xsplit03 = x;
                            if ((runningcount < (4 * (palettecount / 10))))
                                if (xsplit04 != x)
                                    xsplit04 = x;
                            if ((runningcount < (5 * (palettecount / 10))))
                                if (xsplit05 != x)
                                    xsplit05 = x;
                            if ((runningcount < (6 * (palettecount / 10))))
                                if (xsplit06 != x)
                                    xsplit06 = x;
                            if ((runningcount < (7 * (palettecount / 10))))
                                if (xsplit07 != x)
                                    xsplit07 = x;
                            if ((runningcount < (8 * (palettecount / 10))))
                                if (xsplit08 != x)
                                    xsplit08 = x;
                            // The thresholds grow with K, and a count below a smaller threshold is
                            // also below every larger one, so xsplit01 through xsplit09 never
                            // decrease. Two splits can land on the same column, for example when
                            // one column holds many kept pixels, and that leaves the band between
                            // them empty.
                            if ((runningcount < (9 * (palettecount / 10))))
                                if (xsplit09 != x)
                                    xsplit09 = x;
                        }
                    }
                }

                // The third pass repeats the keep test for each pixel and copies each kept pixel
                // into exactly one band's sub image. Pixels that are not kept stay zero in all ten
                // sub images.
                for (var x = 0; x < G_inputlenghtx; x++)
                {
                    for (var y = 0; y < G_inputlenghty; y++)
                    {
                        // runningcount is reset for each pixel here, so it acts as a 0 or 1 flag
                        // that marks whether this pixel is kept.
                        runningcount = 0;
                        if (!(G_inputimage00[x, y, 0] == 0 & G_inputimage00[x, y, 1] == 0 & G_inputimage00[x, y, 2] == 0))
                        {
                            if (!(G_inputimage00[x, y, 0] == 255 & G_inputimage00[x, y, 1] == 255 & G_inputimage00[x, y, 2] == 255))
                            {
                                for (point = 0; point < 372; point++)
                                {
                                    if ((G_inputimage00[x, y, 0] == G_colorarray[point, 0] & G_inputimage00[x, y, 1] == G_colorarray[point, 1] & G_inputimage00[x, y, 2] == G_colorarray[point, 2]))
                                    {
                                        runningcount = runningcount + 1;
                                        break;
                                    }
                                }
                            }
                        }

                        if ((runningcount > 0))
                        {
                            // Band 1 takes x below xsplit01, band K takes x from the previous
                            // split up to but not including its own, and band 10 takes every x
                            // from xsplit09 on. Because the splits never decrease, these ranges do
                            // not overlap and every kept pixel lands in one band.
                            if ((x < xsplit01))
                            {
                                // Only the write index is mirrored, in both axes, which turns the
                                // picture by 180 degrees; the read uses plain x and y. For a 100
                                // by 50 picture, source (0, 0) goes to (99, 49) and source (10, 5)
                                // goes to (89, 44).
                                G_inputimage01[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 0] = G_inputimage00[x, y, 0];
                                G_inputimage01[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 1] = G_inputimage00[x, y, 1];
                                G_inputimage01[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 2] = G_inputimage00[x, y, 2];
                            }
                            else if ((x >= xsplit01 & x < xsplit02))
                            {
                                G_inputimage02[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 0] = G_inputimage00[x, y, 0];
                                G_inputimage02[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 1] = G_inputimage00[x, y, 1];
                                G_inputimage02[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 2] = G_inputimage00[x, y, 2];
                            }
                            else if ((x >= xsplit02 & x < xsplit03))
                            {
                                G_inputimage03[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 0] = G_inputimage00[x, y, 0];
                                G_inputimage03[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 1] = G_inputimage00[x, y, 1];
                                G_inputimage03[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 2] = G_inputimage00[x, y, 2];
                            }
                            else if ((x >= xsplit03 & x < xsplit04))
                            {
                                G_inputimage04[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 0] = G_inputimage00[x, y, 0];
                                G_inputimage04[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 1] = G_inputimage00[x, y, 1];
                                G_inputimage04[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 2] = G_inputimage00[x, y, 2];
                            }
                            else if ((x >= xsplit04 & x < xsplit05))
                            {
                                G_inputimage05[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 0] = G_inputimage00[x, y, 0];
                                G_inputimage05[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 1] = G_inputimage00[x, y, 1];
                                G_inputimage05[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 2] = G_inputimage00[x, y, 2];
                            }
                            else if ((x >= xsplit05 & x < xsplit06))
                            {
                                G_inputimage06[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 0] = G_inputimage00[x, y, 0];
                                G_inputimage06[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 1] = G_inputimage00[x, y, 1];
                                G_inputimage06[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 2] = G_inputimage00[x, y, 2];
                            }
                            else if ((x >= xsplit06 & x < xsplit07))
                            {
                                G_inputimage07[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 0] = G_inputimage00[x, y, 0];
                                G_inputimage07[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 1] = G_inputimage00[x, y, 1];
                                G_inputimage07[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 2] = G_inputimage00[x, y, 2];
                            }
                            else if ((x >= xsplit07 & x < xsplit08))
                            {
                                G_inputimage08[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 0] = G_inputimage00[x, y, 0];
                                G_inputimage08[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 1] = G_inputimage00[x, y, 1];
                                G_inputimage08[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 2] = G_inputimage00[x, y, 2];
                            }
                            else if ((x >= xsplit08 & x < xsplit09))
                            {
                                G_inputimage09[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 0] = G_inputimage00[x, y, 0];
                                G_inputimage09[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 1] = G_inputimage00[x, y, 1];
                                G_inputimage09[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 2] = G_inputimage00[x, y, 2];
                            }
                            else if ((x >= xsplit09))
                            {
                                G_inputimage10[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 0] = G_inputimage00[x, y, 0];
                                G_inputimage10[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 1] = G_inputimage00[x, y, 1];
                                G_inputimage10[(G_lenghtxminusone - x), (G_lenghtyminusone - y), 2] = G_inputimage00[x, y, 2];
                            }
                        }
                    }
                }

                //        Threads for sub images 01 to 10
                System.Threading.Thread ThreadA = new System.Threading.Thread(delegate()
                {
                    // Each thread receives its own input array, its own finish array and its band
                    // number from 1 to 10, so no two threads are handed the same array. The
                    // delegates capture the local arrays, and all of them are assigned before the
                    // first thread starts.
                    engine01(G_inputimage01, G_finishimage01, 1);
                });
                System.Threading.Thread ThreadB = new System.Threading.Thread(delegate()
                {
                    engine01(G_inputimage02, G_finishimage02, 2);
                });
                System.Threading.Thread ThreadC = new System.Threading.Thread(delegate()
                {
                    engine01(G_inputimage03, G_finishimage03, 3);
                });
                System.Threading.Thread ThreadD = new System.Threading.Thread(delegate()
                {
                    engine01(G_inputimage04, G_finishimage04, 4);
                });
                System.Threading.Thread ThreadE = new System.Threading.Thread(delegate()
                {
                    engine01(G_inputimage05, G_finishimage05, 5);
                });
                System.Threading.Thread ThreadF = new System.Threading.Thread(delegate()
                {
                    engine01(G_inputimage06, G_finishimage06, 6);
                });
                System.Threading.Thread ThreadG = new System.Threading.Thread(delegate()
                {
                    engine01(G_inputimage07, G_finishimage07, 7);
                });
                System.Threading.Thread ThreadH = new System.Threading.Thread(delegate()
                {
                    engine01(G_inputimage08, G_finishimage08, 8);
                });
                System.Threading.Thread ThreadI = new System.Threading.Thread(delegate()
                {
                    engine01(G_inputimage09, G_finishimage09, 9);
                });
                System.Threading.Thread ThreadJ = new System.Threading.Thread(delegate()
                {
                    engine01(G_inputimage10, G_finishimage10, 10);
                });
                // All ten workers run at below-normal priority, so other work on the machine is
                // scheduled ahead of them while they compute.
                ThreadA.Priority = System.Threading.ThreadPriority.BelowNormal;
                ThreadB.Priority = System.Threading.ThreadPriority.BelowNormal;
                ThreadC.Priority = System.Threading.ThreadPriority.BelowNormal;
                ThreadD.Priority = System.Threading.ThreadPriority.BelowNormal;
                ThreadE.Priority = System.Threading.ThreadPriority.BelowNormal;
                ThreadF.Priority = System.Threading.ThreadPriority.BelowNormal;
                ThreadG.Priority = System.Threading.ThreadPriority.BelowNormal;
                ThreadH.Priority = System.Threading.ThreadPriority.BelowNormal;
                ThreadI.Priority = System.Threading.ThreadPriority.BelowNormal;
                ThreadJ.Priority = System.Threading.ThreadPriority.BelowNormal;
                // The starts are spaced 150 ms apart, and there is one more sleep after the tenth
                // start. Even if every engine01 call returned at once, about 1.5 seconds pass
                // before the first join.
                ThreadA.Start();
                System.Threading.Thread.Sleep(150);
                ThreadB.Start();
                System.Threading.Thread.Sleep(150);
                ThreadC.Start();
                System.Threading.Thread.Sleep(150);
                ThreadD.Start();
                System.Threading.Thread.Sleep(150);
                ThreadE.Start();
                System.Threading.Thread.Sleep(150);
                ThreadF.Start();
                System.Threading.Thread.Sleep(150);
                ThreadG.Start();
                System.Threading.Thread.Sleep(150);
                ThreadH.Start();
                System.Threading.Thread.Sleep(150);
                ThreadI.Start();
                System.Threading.Thread.Sleep(150);
                ThreadJ.Start();
                System.Threading.Thread.Sleep(150);
                // All ten joins must finish before the sum below, because the sum reads every
                // finish array. The order of the joins does not change the result, since the code
                // reaches the sum only after the last worker has ended.
                ThreadA.Join();
                ThreadB.Join();
                ThreadC.Join();
                ThreadD.Join();
                ThreadE.Join();
                ThreadF.Join();
                ThreadG.Join();
                ThreadH.Join();
                ThreadI.Join();
                ThreadJ.Join();
                // This adds the ten band results channel by channel at each picture position, as
                // plain float addition with no clamping or scaling. G_finishimage01 is both band
                // 1's result and the destination, so its own value is read inside each expression
                // before the total overwrites it.
                for (var x = 0; x < G_inputlenghtx; x++)
                {
                    for (var y = 0; y < G_inputlenghty; y++)
                    {
                        G_finishimage01[x, y, 0] = G_finishimage01[x, y, 0] + G_finishimage02[x, y, 0] + G_finishimage03[x, y, 0] + G_finishimage04[x, y, 0] + G_finishimage05[x, y, 0] + G_finishimage06[x, y, 0] + G_finishimage07[x, y, 0] + G_finishimage08[x, y, 0] + G_finishimage09[x, y, 0] + G_finishimage10[x, y, 0];
                        G_finishimage01[x, y, 1] = G_finishimage01[x, y, 1] + G_finishimage02[x, y, 1] + G_finishimage03[x, y, 1] + G_finishimage04[x, y, 1] + G_finishimage05[x, y, 1] + G_finishimage06[x, y, 1] + G_finishimage07[x, y, 1] + G_finishimage08[x, y, 1] + G_finishimage09[x, y, 1] + G_finishimage10[x, y, 1];
                        G_finishimage01[x, y, 2] = G_finishimage01[x, y, 2] + G_finishimage02[x, y, 2] + G_finishimage03[x, y, 2] + G_finishimage04[x, y, 2] + G_finishimage05[x, y, 2] + G_finishimage06[x, y, 2] + G_finishimage07[x, y, 2] + G_finishimage08[x, y, 2] + G_finishimage09[x, y, 2] + G_finishimage10[x, y, 2];
                    }
                }
                // The flag is set only after the sum is complete. Later calls then skip everything
                // after Preprocessing(10), and G_finishimage01 keeps this total until something
                // else changes it.
                FieldCalculated = true;
            }
        }
    }
}
