/*
 * Turns the accumulated three-component field in G_finishimage01 into drawable images, and keeps a
 * running total of it on disk for each Z layer. The contour methods first reduce each pixel to one
 * scalar in G_scalarfield. They then colour pixels of G_contourimage01 whose scalar lies in a
 * relative band around evenly spaced levels, cycling yellow, green and cyan. StandardVectorsStream
 * instead traces short streamlines of the first two components into G_magimage01. Every drawing
 * method ends by copying matching marked pixels of G_inputimage00 on top, shifted by
 * G_X_Registration and G_Y_Registration. WriteProjectFile adds a stored layer total into
 * G_finishimage01 and writes the sum back, and the two clear methods zero the arrays and reset the
 * Calculated flags that the drawing methods set.
 */
using System;
using System.Timers;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace FieldCalc01
{
    public partial class Pic2Mag
    {
        #region Methods

        /// <summary>
        /// Contour variant driven by an outer pass loop. Each pass widens the relative band by
        /// 0.005 and revisits every level, stopping once numberofpixels * 10000 pixels are coloured
        /// or the band reaches 0.15. A coloured pixel is never recoloured, so it keeps the first
        /// level and band that caught it. Within a pass, lower levels are tried first.
        /// </summary>
        public void ContourImageNotUsed(int numberofcontours, int numberofpixels)
        {
            if (!ValidInput) //No valid dataset has yet been loaded
            { return; }

            //Initialize Image data array

            int mx, my, contour, row;

            // Pixel budget for the pass loop; for example, numberofpixels = 3 allows 30000
            // coloured pixels. It is only checked between passes, so the last pass can colour more
            // than this.
            int numberofpixelsxk = numberofpixels * 10000;

            // Clears all three channels of the contour image. The claim test below treats a pixel
            // as free only while every channel is below 1, so this reset is what makes pixels
            // claimable again on a new call.
            for (mx = 0; mx < G_inputlenghtx; mx++   )
            {
                for (my = 0; my < G_inputlenghty; my++   )
                {
                    G_contourimage01[mx,my,0 ] = 0;
                    G_contourimage01[mx, my, 1] = G_contourimage01[mx,my, 0];
                    G_contourimage01[mx, my, 2] = G_contourimage01[mx,my, 0];

                }
            }

            // Starts the range search at opposite extremes so that the first pixel sets both cmin
            // and cmax.
            cmax = float.MinValue;
            cmin = float.MaxValue;

            for (mx = 0; mx < G_inputlenghtx; mx++)
            {
                for (my = 0; my < G_inputlenghty; my++)
                {
                    // Square root of the Euclidean magnitude of the three components, which is the
                    // fourth root of the sum of squares. Components (3, 4, 0) give magnitude 5 and
                    // a scalar of about 2.236, so the result is never negative.
                    G_scalarfield[mx, my] = (float)Math.Sqrt(Math.Sqrt((G_finishimage01[mx, my, 0] * G_finishimage01[mx, my, 0]) + (G_finishimage01[mx, my, 1] * G_finishimage01[mx, my, 1]) + (G_finishimage01[mx, my, 2] * G_finishimage01[mx, my, 2])));

                    if (G_scalarfield[mx, my] < cmin) cmin = G_scalarfield[mx, my];
                    if (G_scalarfield[mx, my] > cmax) cmax = G_scalarfield[mx, my];
                }
            }


            ScalarFieldCalculated = true;

            // Lowers cmin by 1% so the lowest level sits just below the smallest positive scalar
            // and its band can catch it; for example, 1.0 becomes 0.99. A cmin of 0 stays 0.
            cmin = cmin - (cmin * 0.01f);

            // Spacing between levels. Levels run from cmin up to cmin + cspace * numberofcontours,
            // which equals cmax, so numberofcontours + 1 levels are visited. With cmin 0.99, cmax
            // 2.0 and 10 contours the spacing is 0.101. A numberofcontours of 0 makes this a float
            // division by zero.
            float cspace = ((cmax - cmin) / numberofcontours);

           
            // Half-width of the band as a fraction of the level. It starts at 0, and the first
            // pass raises it to 0.005 before any test.
            float percentvariation = 0.0f;

            // Cycles 0, 1, 2 over the levels and is reset to -1 at the start of each pass, so a
            // given level gets the same colour in every pass.
            int contourcolor = -1;

            int drawncount = 0;


            // Identity index arrays. The pixel loops read the image through them, so the visiting
            // order follows whatever order Shuffle leaves in them.
            int[] Arrayx01 = new int[G_inputlenghtx];
            int[] Arrayy01 = new int[G_inputlenghty];

            for (mx = 0; mx < G_inputlenghtx; mx++)
            {
                Arrayx01[mx] = mx;
            }

            for (mx = 0; mx < G_inputlenghty; mx++)
            {
                Arrayy01[mx] = mx;
            }
            // Passes continue until the budget is met or the band reaches 0.15. When the budget is
            // never met this gives about 30 passes.
            while (drawncount < numberofpixelsxk && percentvariation < 0.15f)
            {
                percentvariation = percentvariation + 0.005f; contourcolor = -1;

                for (contour = 0; contour < (numberofcontours + 1); contour++)
                {

                    contourcolor = contourcolor + 1;

                    if (contourcolor > 2) { contourcolor = 0; }
                     this.Shuffle<int>(Arrayx01);
                    this.Shuffle<int>(Arrayy01);

                    for (mx = 0; mx < G_inputlenghtx; mx++)
                    {
                        for (my = 0; my < G_inputlenghty; my++)
                        {

                            // A pixel is claimed when its scalar lies strictly inside level * (1 -
                            // p) to level * (1 + p) and it is still black. For level 1.0 and p =
                            // 0.05 the window is 0.95 to 1.05. The window scales with the level,
                            // so a level of exactly 0 gives an empty open interval and catches
                            // nothing.
                            if ((G_scalarfield[Arrayx01[mx], Arrayy01[my]] > ((cmin + (cspace * contour)) * (1 - percentvariation))) && (G_scalarfield[Arrayx01[mx], Arrayy01[my]] < ((cmin + (cspace * contour)) * (1 + percentvariation))) && (G_contourimage01[Arrayx01[mx], Arrayy01[my], 0] < 1) && (G_contourimage01[Arrayx01[mx], Arrayy01[my], 1] < 1) && (G_contourimage01[Arrayx01[mx], Arrayy01[my], 2] < 1))
                            {
                                drawncount++;
                                G_contourimage01[Arrayx01[mx], Arrayy01[my], contourcolor] = 255; //x y color // [0]=Red, [1]=Green, [2]=Blue, and white = 255, so mix of colors allowed.
                                // Red and blue claims also set green, so levels come out yellow
                                // (colour 0), green (1) and cyan (2). The pixel was black on
                                // entry, so channel 1 is still 0 here.
                                if (contourcolor == 0 || contourcolor == 2)
                                {
                                    if (G_contourimage01[Arrayx01[mx], Arrayy01[my], 1] != 255)
                                    {
                                        G_contourimage01[Arrayx01[mx], Arrayy01[my], 1] = 255;
                                    }
                                }

                            }
                        }
                    }
                }
            }

            // Set before the overlay runs; both clear methods reset it.
            IsopotentialsCalculated = true;

            // Overlay pass: each input pixel that is neither pure black nor pure white, and that
            // equals one of the first 372 rows of G_colorarray, is copied into the contour image
            // at its registered position. This draws the marks over the contours, and G_colorarray
            // needs at least 372 rows.
            for (mx = 0; mx < G_inputlenghtx; mx++)
            {
                for (my = 0; my < G_inputlenghty; my++)
                {

                    if (((G_inputimage00[mx, my, 0] != 0) || (G_inputimage00[mx, my, 1] != 0) || (G_inputimage00[mx, my, 2] != 0)))
                    {
                        if (((G_inputimage00[mx, my, 0] != 255) || (G_inputimage00[mx, my, 1] != 255) || (G_inputimage00[mx, my, 2] != 255)))
                        {
                            for (row = 0; row < 372; row++)
                            {
                                if (G_inputimage00[mx, my, 0] == G_colorarray[row, 0] && G_inputimage00[mx, my, 1] == G_colorarray[row, 1] && G_inputimage00[mx, my, 2] == G_colorarray[row, 2])
                                {
                                    // A shifted position outside the image skips this pixel, and
                                    // the break also ends the row search. For example, with
                                    // G_X_Registration = -3, input pixels in columns 0 to 2 are
                                    // not drawn.
                                    if (((mx + G_X_Registration) < 0) || ((mx + G_X_Registration) > G_inputlenghtx - 1) || ((my + G_Y_Registration) < 0) || ((my + G_Y_Registration) > G_inputlenghty - 1))
                                    {
                                        break;
                                    }

                                    G_contourimage01[mx + G_X_Registration, my + G_Y_Registration, 0] = G_inputimage00[mx, my, 0];
                                    G_contourimage01[mx + G_X_Registration, my + G_Y_Registration, 1] = G_inputimage00[mx, my, 1];
                                    G_contourimage01[mx + G_X_Registration, my + G_Y_Registration, 2] = G_inputimage00[mx, my, 2];
                                    // Stops at the first matching row, since any later row with
                                    // the same colour would copy the same values.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return;
        }


        /// <summary>
        /// Contour variant without passes. Every pixel is tested against each level with bands of
        /// half-width areacount * 0.007, for areacount = 1 to numberofpixels, so the widest band is
        /// numberofpixels * 0.007; a value of 5 gives ±3.5%. Levels are processed in ascending
        /// order, so where bands of neighbouring levels overlap, the lower level claims the pixel
        /// even when the upper one is closer.
        /// </summary>
        public void ContourImage (int numberofcontours, int numberofpixels)
        {
            if (!ValidInput) //No valid dataset has yet been loaded
            { return; }

            //Initialize Image data array

            int mx = 0;

            // Same reset and square-root-of-magnitude scalar as ContourImageNotUsed. The contour
            // image must be black before the claim test below can colour anything.
            for (mx = 0; mx < G_inputlenghtx; mx++)
            {
                for (int my = 0; my < G_inputlenghty; my++)
                {
                    G_contourimage01[mx, my, 0] = 0;
                    G_contourimage01[mx, my, 1] = G_contourimage01[mx, my, 0];
                    G_contourimage01[mx, my, 2] = G_contourimage01[mx, my, 0];
                }
            }

            cmax = float.MinValue;
            cmin = float.MaxValue;

            for (mx = 0; mx < G_inputlenghtx; mx++)
            {
                for (int my = 0; my < G_inputlenghty; my++)
                {
                    G_scalarfield[mx, my] = (float)Math.Sqrt(Math.Sqrt((G_finishimage01[mx, my, 0] * G_finishimage01[mx, my, 0]) + (G_finishimage01[mx, my, 1] * G_finishimage01[mx, my, 1]) + (G_finishimage01[mx, my, 2] * G_finishimage01[mx, my, 2])));

                    if (G_scalarfield[mx, my] < cmin) cmin = G_scalarfield[mx, my];
                    if (G_scalarfield[mx, my] > cmax) cmax = G_scalarfield[mx, my];
                }
            }


            // Set as soon as G_scalarfield holds fresh values, before any contour is drawn.
            ScalarFieldCalculated = true;
            //contourcalc 

            cmin = cmin - (cmin * 0.01f);

            // Example: a cmin of 0.99 after the 1% reduction, a cmax of 2.0 and 8 contours give a
            // spacing of about 0.126 and 9 levels, the last one equal to cmax.
            float contourspace = ((cmax - cmin) / numberofcontours);

            int contourcolor = -1;

            int totalcontourpixels = 0;



            int[] Arrayx01 = new int[G_inputlenghtx];
            int[] Arrayy01 = new int[G_inputlenghty];

            for (mx = 0; mx < G_inputlenghtx; mx++)
            {
                Arrayx01[mx] = mx;
            }

            for (mx = 0; mx < G_inputlenghty; mx++)
            {
                Arrayy01[mx] = mx;
            }

            {  //set color, 0 = Red, 1 = Green, 2 = Blue, switch for every contour
                {
                    // Starts at -1 so that the first increment gives colour 0 to level 0.
                    contourcolor = -1;


                    int iterationcount = 0;

                    // Runs over numberofcontours + 1 levels so both ends of the range get a level.
                    // With three colours, level k gets colour k mod 3.
                    for (iterationcount = 0; iterationcount < numberofcontours + 1; iterationcount++)
                    {//3 colors, 3*n number of contours

                        contourcolor = contourcolor + 1;

                        if (contourcolor > 2)
                        {
                            contourcolor = 0;
                        }
                        // Reshuffled for each level, so each level's scan runs in its own order.
                        this.Shuffle<int>(Arrayx01);
                        this.Shuffle<int>(Arrayy01);




                        for (mx = 0; mx < G_inputlenghtx; mx++)
                        {
                            for (int my = 0; my < G_inputlenghty; my++)
                            {
                                // Tries bands of 0.007, 0.014 and so on, up to numberofpixels *
                                // 0.007. The bands are nested, and a claimed pixel fails the
                                // all-black test afterwards, so the outcome equals a single test
                                // with the widest band. A numberofpixels of 0 or less tests no
                                // band and draws no contours.
                                for (int areacount = 1; areacount < (numberofpixels + 1); areacount++)
                                {
                                    float percentvariation = areacount * 0.007f;


                                    if ((G_scalarfield[Arrayx01[mx], Arrayy01[my]] > ((cmin + (contourspace * iterationcount)) * (1 - percentvariation))) && (G_scalarfield[Arrayx01[mx], Arrayy01[my]] < ((cmin + (contourspace * iterationcount)) * (1 + percentvariation))) && (G_contourimage01[Arrayx01[mx], Arrayy01[my], 0] < 1) && (G_contourimage01[Arrayx01[mx], Arrayy01[my], 1] < 1) && (G_contourimage01[Arrayx01[mx], Arrayy01[my], 2] < 1))
                                    {
                                        totalcontourpixels++;
                                        G_contourimage01[Arrayx01[mx], Arrayy01[my], contourcolor] = 255; //255 for ALL colors
                                        // As in the other variants, red and blue levels also light
                                        // green, giving yellow and cyan.
                                        if (contourcolor == 0 || contourcolor == 2)
                                        {
                                            if (G_contourimage01[Arrayx01[mx], Arrayy01[my], 1] != 255)
                                            {
                                                G_contourimage01[Arrayx01[mx], Arrayy01[my], 1] = 255;

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }




            // Set after drawing, before the overlay, as in the other variants.
            IsopotentialsCalculated = true;

            // Same registered overlay as ContourImageNotUsed. It runs after the contours so marked
            // pixels stay visible on top of them.
            for (int x = 0; x < G_inputlenghtx; x++)
            {
                for (int y = 0; y < G_inputlenghty; y++)
                {

                    if (((G_inputimage00[x, y, 0] != 0) || (G_inputimage00[x, y, 1] != 0) || (G_inputimage00[x, y, 2] != 0)))
                    {
                        if (((G_inputimage00[x, y, 0] != 255) || (G_inputimage00[x, y, 1] != 255) || (G_inputimage00[x, y, 2] != 255)))
                        {
                            for (int colorcheck = 0; colorcheck < 372; colorcheck++)
                            {
                                if (G_inputimage00[x, y, 0] == G_colorarray[colorcheck, 0] && G_inputimage00[x, y, 1] == G_colorarray[colorcheck, 1] && G_inputimage00[x, y, 2] == G_colorarray[colorcheck, 2])
                                {
                                    if (((x + G_X_Registration) < 0) || ((x + G_X_Registration) > G_inputlenghtx - 1) || ((y + G_Y_Registration) < 0) || ((y + G_Y_Registration) > G_inputlenghty - 1))
                                    {
                                        break;
                                    }

                                    G_contourimage01[x + G_X_Registration, y + G_Y_Registration, 0] = G_inputimage00[x, y, 0];
                                    G_contourimage01[x + G_X_Registration, y + G_Y_Registration, 1] = G_inputimage00[x, y, 1];
                                    G_contourimage01[x + G_X_Registration, y + G_Y_Registration, 2] = G_inputimage00[x, y, 2];
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return;
        }
        /// <summary>
        /// Log-scaled contour variant. After the same square-root magnitude, scalars in (0, 1]
        /// become -ln(s) and all others become 0. Contours are then drawn as in ContourImage, but
        /// with a finer band step of 0.0009 per areacount.
        /// </summary>
        public void ContourImageLog(int numberofcontours, int numberofpixels)
        {
            if (!ValidInput) //No valid dataset has yet been loaded
            { return; }

            //Initialize Image data array

            int mx = 0;

            for (mx = 0; mx < G_inputlenghtx; mx++)
            {
                for (int my = 0; my < G_inputlenghty; my++)
                {
                    G_contourimage01[mx, my, 0] = 0;
                    G_contourimage01[mx, my, 1] = G_contourimage01[mx, my, 0];
                    G_contourimage01[mx, my, 2] = G_contourimage01[mx, my, 0];
                }
            }

            cmax = float.MinValue;
            cmin = float.MaxValue;

            for (mx = 0; mx < G_inputlenghtx; mx++)
            {
                for (int my = 0; my < G_inputlenghty; my++)
                {
                    // Example: components (0.0625, 0, 0) give 0.25, which -ln maps to about 1.386.
                    // A scalar of exactly 1 maps to 0, and scalars above 1 or equal to 0 are also
                    // set to 0, so large magnitudes and empty pixels end up with the same value.
                    G_scalarfield[mx, my] = (float)Math.Sqrt(Math.Sqrt((G_finishimage01[mx, my, 0] * G_finishimage01[mx, my, 0]) + (G_finishimage01[mx, my, 1] * G_finishimage01[mx, my, 1]) + (G_finishimage01[mx, my, 2] * G_finishimage01[mx, my, 2])));


                    //Key line below:
                    if (G_scalarfield[mx, my] > 0 && G_scalarfield[mx, my] <= 1.0f)
                    { G_scalarfield[mx, my] = (float)-Math.Log(G_scalarfield[mx, my]); }
                    else
                    { G_scalarfield[mx, my] = 0; }

                    // Any pixel mapped to 0 pulls cmin to 0. Level 0 then has an empty band, so
                    // those pixels stay black.
                    if (G_scalarfield[mx, my] < cmin) cmin = G_scalarfield[mx, my];
                    if (G_scalarfield[mx, my] > cmax) cmax = G_scalarfield[mx, my];
                }
            }


            ScalarFieldCalculated = true;
            //contourcalc 

            cmin = cmin - (cmin * 0.01f);

            float contourspace = ((cmax - cmin) / numberofcontours);

            int contourcolor = -1;

            int totalcontourpixels = 0;



            int[] Arrayx01 = new int[G_inputlenghtx];
            int[] Arrayy01 = new int[G_inputlenghty];

            for (mx = 0; mx < G_inputlenghtx; mx++)
            {
                Arrayx01[mx] = mx;
            }

            for (mx = 0; mx < G_inputlenghty; mx++)
            {
                Arrayy01[mx] = mx;
            }

            {  //set color, 0 = Red, 1 = Green, 2 = Blue, switch for every contour
                {
                    contourcolor = -1;

                    int iterationcount;
                    // Raising numberofpixels by one lets the strict comparison below run areacount
                    // from 1 to the original numberofpixels. For example, 10 gives a widest band
                    // of ±0.9%.
                    numberofpixels++;
                    for (iterationcount = 0; iterationcount < numberofcontours + 1; iterationcount++)
                    {//3 colors, 3*n number of contours

                        contourcolor++;

                        if (contourcolor > 2)
                        {
                            contourcolor = 0;
                        }
                        this.Shuffle<int>(Arrayx01);
                        this.Shuffle<int>(Arrayy01);




                        for (mx = 0; mx < G_inputlenghtx; mx++)
                        {
                            for (int my = 0; my < G_inputlenghty; my++)
                            {
                                for (int areacount = 1; areacount < numberofpixels; areacount++)
                                {
                                    float percentvariation = areacount * 0.0009f;

                                    // Same claim test as ContourImage, applied to the log-scaled
                                    // levels.
                                    if ((G_scalarfield[Arrayx01[mx], Arrayy01[my]] > ((cmin + (contourspace * iterationcount)) * (1 - percentvariation))) && (G_scalarfield[Arrayx01[mx], Arrayy01[my]] < ((cmin + (contourspace * iterationcount)) * (1 + percentvariation))) && (G_contourimage01[Arrayx01[mx], Arrayy01[my], 0] < 1) && (G_contourimage01[Arrayx01[mx], Arrayy01[my], 1] < 1) && (G_contourimage01[Arrayx01[mx], Arrayy01[my], 2] < 1))
                                    {
                                        totalcontourpixels++;
                                        G_contourimage01[Arrayx01[mx], Arrayy01[my], contourcolor] = 255; //255 for ALL colors
                                        if (contourcolor == 0 || contourcolor == 2)
                                        {
                                            if (G_contourimage01[Arrayx01[mx], Arrayy01[my], 1] != 255)
                                            {
                                                G_contourimage01[Arrayx01[mx], Arrayy01[my], 1] = 255;

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            // Marks contours as done before the overlay.
            IsopotentialsCalculated = true;

            // Same registered overlay as the other contour variants.
            for (mx = 0; mx < G_inputlenghtx; mx++)
            {
                for (int my = 0; my < G_inputlenghty; my++)
                {

                    if (((G_inputimage00[mx, my, 0] != 0) || (G_inputimage00[mx, my, 1] != 0) || (G_inputimage00[mx, my, 2] != 0)))
                    {
                        if (((G_inputimage00[mx, my, 0] != 255) || (G_inputimage00[mx, my, 1] != 255) || (G_inputimage00[mx, my, 2] != 255)))
                        {
                            for (int colorcheck = 0; colorcheck < 372; colorcheck++)
                            {
                                if (G_inputimage00[mx, my, 0] == G_colorarray[colorcheck, 0] && G_inputimage00[mx, my, 1] == G_colorarray[colorcheck, 1] && G_inputimage00[mx, my, 2] == G_colorarray[colorcheck, 2])
                                {
                                    if (((mx + G_X_Registration) < 0) || ((mx + G_X_Registration) > G_inputlenghtx - 1) || ((my + G_Y_Registration) < 0) || ((my + G_Y_Registration) > G_inputlenghty - 1))
                                    {
                                        break;
                                    }

                                    G_contourimage01[mx + G_X_Registration, my + G_Y_Registration, 0] = G_inputimage00[mx, my, 0];
                                    G_contourimage01[mx + G_X_Registration, my + G_Y_Registration, 1] = G_inputimage00[mx, my, 1];
                                    G_contourimage01[mx + G_X_Registration, my + G_Y_Registration, 2] = G_inputimage00[mx, my, 2];
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return;
        }
		
		
		
		/// <summary>
		/// Adds the current G_finishimage01 into the stored sum for one Z layer and writes the
		/// total back. The file holds an Int32 width, an Int32 height, the Int32 version 109, then
		/// width * height * 3 singles, row by row with x fastest as the df3 export reads them, then
		/// the file name string and three trailer strings.
		/// </summary>
		public void WriteProjectFile(int ProjectZLayer)

        {
            if (!ValidInput) //No valid dataset has yet been loaded
            { return; } //If no data to write, return to calling code without continuing method

            // Names the file after G_SaveName with the layer number offset by 5000; for example,
            // layer 3 gives a _Z5003.dat suffix.
            string filexy0 = Convert.ToString(G_SaveName) + "_Z" + Convert.ToString(ProjectZLayer + 5000) + ".dat";

            // Resolved against PathToProject01, so a given layer always maps to one file for a
            // given project path.
            string fileupdatemod = Path.GetFullPath(Path.Combine(PathToProject01, filexy0));
            
            int mx = 0;
            int my = 0;
            float Xval = 0;
            // Version tag written after the two dimensions. A file holding any other value here is
            // not added in.
            int versionnumber = 109;

            

            string fileEnd;

            float Rval, Gval, Bval;
            int filex, filey;

            // The first use of a layer creates a file whose value block is all zeros. The
            // read-and-add below then starts from zero, and the first call simply stores the
            // current G_finishimage01.
            if (!File.Exists(fileupdatemod))
            {
                using (BinaryWriter writer = new BinaryWriter(File.Open(fileupdatemod, FileMode.Create)))
                {
                    writer.Write(G_inputlenghtx);
                    writer.Write(G_inputlenghty);
                    writer.Write(versionnumber);
                    for (mx = 0; mx < G_inputlenghtx; mx++)
                    {
                        for (my = 0; my < G_inputlenghty; my++)
                        {
                            writer.Write(Xval); //Red
                            writer.Write(Xval);//Green
                            writer.Write(Xval); //Blue
                        }
                    }

                    // BinaryWriter writes strings with a length prefix. The file name written
                    // right after the value block is what the later ReadString compares against.
                    writer.Write(filexy0);
                    writer.Write("    Pic2Mag FieldCalc Version 1.09, All Rights Reserved, Jordan Example 07/17/2020    ");
                    writer.Write("    (planck time)*(ampere)/((elementary charge)*(fine structure constant)^(coth(7^(19/49)/pi^4)/4))=1    ");
                    writer.Write("    thank you god from this unworthy vessel. amen    ");
                    writer.Close();
                }
            }
            
            Thread.Sleep(100);

            // Opens the file read-only with shared read access. The reader is closed before the
            // file is recreated below with FileMode.Create, which truncates it.
            using (BinaryReader reader = new BinaryReader(File.Open(fileupdatemod, FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                
                filex = reader.ReadInt32();
                filey = reader.ReadInt32();

                // Stored values are added only when the version and both dimensions match the
                // current image; otherwise G_finishimage01 is left as it is.
                if (reader.ReadInt32() == versionnumber && filex == G_inputlenghtx && filey == G_inputlenghty)
                {
                    for (my = 0; my < G_inputlenghty; my++)
                    {
                        for (mx = 0; mx < G_inputlenghtx; mx++)
                        {
                            Rval = reader.ReadSingle();
                            Gval = reader.ReadSingle();
                            Bval = reader.ReadSingle();
                            // The sum goes into G_finishimage01 itself, so after this call the
                            // in-memory field holds the layer total rather than only the current
                            // contribution.
                            G_finishimage01[mx, my, 0] = Rval + G_finishimage01[mx, my, 0];
                            G_finishimage01[mx, my, 1] = Gval + G_finishimage01[mx, my, 1];
                            G_finishimage01[mx, my, 2] = Bval + G_finishimage01[mx, my, 2];
                        }
                    }
                }
               
                // After a full value block, this reads the file name that was written after it.
                // The rewrite below happens only when it equals filexy0.
                fileEnd = reader.ReadString();

                reader.Close();

            }
            
            Thread.Sleep(100);

            // Rewrites the whole file with the summed field and the same header and trailer, so
            // each call adds one more contribution to the stored total. For example, a stored 2.0
            // plus a current 0.5 at a pixel leaves 2.5, both in G_finishimage01 and on disk.
            if (fileEnd == filexy0)
            {
                using (BinaryWriter writer = new BinaryWriter(File.Open(fileupdatemod, FileMode.Create)))
                {

                    writer.Write(G_inputlenghtx);
                    writer.Write(G_inputlenghty);
                    writer.Write(versionnumber);


                    for (my = 0; my < G_inputlenghty; my++)
                    {
                        for (mx = 0; mx < G_inputlenghtx; mx++)
                        {
                            writer.Write(G_finishimage01[mx, my, 0]); //Red
                            writer.Write(G_finishimage01[mx, my, 1]);//Green
                            writer.Write(G_finishimage01[mx, my, 2]); //Blue

                        }
                    }

                    writer.Write(filexy0);
                    writer.Write("    Pic2Mag FieldCalc Version 1.09, All Rights Reserved, Jordan Example 07/17/2020    ");
                    writer.Write("    (planck time)*(ampere)/((elementary charge)*(fine structure constant)^(coth(7^(19/49)/pi^4)/4))=1    ");
                    writer.Write("    thank you god from this unworthy vessel. amen    ");
                   
                    writer.Close();
                }
            }
            
            return;
        }

        /// <summary>
        /// Pass-loop variant on log-scaled values. It takes the plain magnitude (no outer square
        /// root) before -ln, leaves cmin unadjusted, and widens the band by 0.004 * numberofpixels
        /// per pass up to 0.25. It uses the same budget of numberofpixels * 10000 coloured pixels.
        /// For example, numberofpixels 5 gives steps of 0.02 and at most 13 passes.
        /// </summary>
        public void ContourImageLogNotUsed(int numberofcontours, int numberofpixels)
        {
            if (!ValidInput) //No valid dataset has yet been loaded
            { return; }

            //Initialize Image data array

            int mx, my, contour;
            int numberofpixelsxk = numberofpixels * 10000;

            for (mx = 0; mx < G_inputlenghtx; mx++)
            {
                for (my = 0; my < G_inputlenghty; my++)
                {
                    G_contourimage01[mx, my, 0] = 0;
                    G_contourimage01[mx, my, 1] = G_contourimage01[mx, my, 0];
                    G_contourimage01[mx, my, 2] = G_contourimage01[mx, my, 0];
                }
            }

            cmax = float.MinValue;
            cmin = float.MaxValue;

            for (mx = 0; mx < G_inputlenghtx; mx++)
            {
                for (my = 0; my < G_inputlenghty; my++)
                {
                    // Plain magnitude here: components (0.3, 0.4, 0) give 0.5, which -ln maps to
                    // about 0.693. Values above 1 or equal to 0 become 0, as in ContourImageLog.
                    G_scalarfield[mx, my] = (float)Math.Sqrt((G_finishimage01[mx, my, 0] * G_finishimage01[mx, my, 0]) + (G_finishimage01[mx, my, 1] * G_finishimage01[mx, my, 1]) + (G_finishimage01[mx, my, 2] * G_finishimage01[mx, my, 2]));

                    if (G_scalarfield[mx, my] > 0 && G_scalarfield[mx, my] <= 1.0f)
                    { G_scalarfield[mx, my] = (float)(-Math.Log(G_scalarfield[mx, my])); }
                    else
                    { G_scalarfield[mx, my] = 0; }

                    if (G_scalarfield[mx, my] < cmin) cmin = G_scalarfield[mx, my];
                    if (G_scalarfield[mx, my] > cmax) cmax = G_scalarfield[mx, my];
                }
            }


            // This variant has no 1% lowering of cmin, so the lowest level equals the smallest
            // scalar itself.
            ScalarFieldCalculated = true;
            //contourcalc 

            float cspace = ((cmax - cmin) / numberofcontours);

            float percentvariation = 0.0f;

            int contourcolor = -1;

            int drawncount = 0;
            // Band growth per pass scales with numberofpixels; for example, 5 gives 0.02 per pass.
            float bandstep = 0.004f * numberofpixels;


            int[] Arrayx01 = new int[G_inputlenghtx];
            int[] Arrayy01 = new int[G_inputlenghty];

            for (mx = 0; mx < G_inputlenghtx; mx++)
            {
                Arrayx01[mx] = mx;
            }

            for (mx = 0; mx < G_inputlenghty; mx++)
            {
                Arrayy01[mx] = mx;
            }
            // Same stopping rule as ContourImageNotUsed but with a 0.25 cap, and the budget is
            // again only checked between passes.
            while (drawncount < numberofpixelsxk && percentvariation < 0.25f)
            {
                percentvariation += bandstep;

                contourcolor = -1;
                for (contour = 0; contour < (numberofcontours + 1); contour++)
                {

                    contourcolor++;

                    if (contourcolor > 2) contourcolor = 0;

                    this.Shuffle<int>(Arrayx01);
                    this.Shuffle<int>(Arrayy01);

                    for (mx = 0; mx < G_inputlenghtx; mx++)
                    {
                        for (my = 0; my < G_inputlenghty; my++)
                        {
                            // Same claim test as the other variants. With p = 0.1, a level of 2.0
                            // accepts scalars strictly between 1.8 and 2.2.
                            if ((G_scalarfield[Arrayx01[mx], Arrayy01[my]] > ((cmin + (cspace * contour)) * (1 - percentvariation))) && (G_scalarfield[Arrayx01[mx], Arrayy01[my]] < ((cmin + (cspace * contour)) * (1 + percentvariation))) && (G_contourimage01[Arrayx01[mx], Arrayy01[my], 0] < 1) && (G_contourimage01[Arrayx01[mx], Arrayy01[my], 1] < 1) && (G_contourimage01[Arrayx01[mx], Arrayy01[my], 2] < 1))
                            {
                                drawncount++;
                                G_contourimage01[Arrayx01[mx], Arrayy01[my], contourcolor] = 255; ; //x y color // [0]=Red, [1]=Green, [2]=Blue, and white = 255, so mix of colors allowed.
                                if (contourcolor == 0 || contourcolor == 2)
                                {
                                    if (G_contourimage01[Arrayx01[mx], Arrayy01[my], 1] != 255)
                                    {
                                        G_contourimage01[Arrayx01[mx], Arrayy01[my], 1] = 255;
                                    }
                                }

                            }
                        }
                    }
                }
            }

            IsopotentialsCalculated = true;

            // Same registered overlay, drawn after the contours.
            for (mx = 0; mx < G_inputlenghtx; mx++)
            {
                for (my = 0; my < G_inputlenghty; my++)
                {

                    if (((G_inputimage00[mx, my, 0] != 0) || (G_inputimage00[mx, my, 1] != 0) || (G_inputimage00[mx, my, 2] != 0)))
                    {
                        if (((G_inputimage00[mx, my, 0] != 255) || (G_inputimage00[mx, my, 1] != 255) || (G_inputimage00[mx, my, 2] != 255)))
                        {
                            for (int colorcheck = 0; colorcheck < 372; colorcheck++)
                            {
                                if (G_inputimage00[mx, my, 0] == G_colorarray[colorcheck, 0] && G_inputimage00[mx, my, 1] == G_colorarray[colorcheck, 1] && G_inputimage00[mx, my, 2] == G_colorarray[colorcheck, 2])
                                {
                                    if (((mx + G_X_Registration) < 0) || ((mx + G_X_Registration) > G_inputlenghtx - 1) || ((my + G_Y_Registration) < 0) || ((my + G_Y_Registration) > G_inputlenghty - 1))
                                    {
                                        break;
                                    }

                                    G_contourimage01[mx + G_X_Registration, my + G_Y_Registration, 0] = G_inputimage00[mx, my, 0];
                                    G_contourimage01[mx + G_X_Registration, my + G_Y_Registration, 1] = G_inputimage00[mx, my, 1];
                                    G_contourimage01[mx + G_X_Registration, my + G_Y_Registration, 2] = G_inputimage00[mx, my, 2];
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return;
        }

        /// <summary>
        /// This method clears the accumulator and the image arrays as well as related flags
        /// </summary>

        public void ClearAccumulator()
        {
            if (!ValidInput) //No valid dataset has yet been loaded
            { return; }

            // Resets every Calculated flag, so no result counts as computed until the field and
            // images are rebuilt.
            FieldCalculated = false;


            IsopotentialsCalculated = false;
            StandardVectorsCalculated = false;
            ScalarFieldCalculated = false; ;

            ComboPlotCalculated = false;


            int xx = 0;
            int yy = 0;

            // Zeroes every per-pixel array over the current image size, including the scalar field
            // and both combo plots.
            for (xx = 0; xx < this.G_inputlenghtx; xx++)
            {
                for (yy = 0; yy < this.G_inputlenghty; yy++)
                {
                    G_scalarfield[xx, yy] = 0.0f;
                    G_finishimage01[xx, yy, 0] = 0;
                    G_finishimage01[xx, yy, 1] = G_finishimage01[xx, yy, 0];
                    G_finishimage01[xx, yy, 2] = G_finishimage01[xx, yy, 0];
                    G_contourimage01[xx, yy, 0] = 0;
                    G_contourimage01[xx, yy, 1] = G_contourimage01[xx, yy, 0];
                    G_contourimage01[xx, yy, 2] = G_contourimage01[xx, yy, 0];

                    // Unlike ClearAccumulatorButNotInput, this also blanks G_inputimage00, which
                    // removes the marked pixels that the overlay passes draw.
                    G_inputimage00[xx, yy, 0] = 0;
                    G_inputimage00[xx, yy, 1] = G_inputimage00[xx, yy, 0];
                    G_inputimage00[xx, yy, 2] = G_inputimage00[xx, yy, 0];

                    G_magimage01[xx, yy, 0] = 0;
                    G_magimage01[xx, yy, 1] = G_magimage01[xx, yy, 0];
                    G_magimage01[xx, yy, 2] = G_magimage01[xx, yy, 0];

                    G_comboplot01[xx, yy, 0] = 0;
                    G_comboplot01[xx, yy, 1] = G_comboplot01[xx, yy, 0];
                    G_comboplot01[xx, yy, 2] = G_comboplot01[xx, yy, 0];

                    G_comboplot02[xx, yy, 0] = 0;
                    G_comboplot02[xx, yy, 1] = G_comboplot02[xx, yy, 0];
                    G_comboplot02[xx, yy, 2] = G_comboplot02[xx, yy, 0];

                }
            }

            return;
        }
        /// <summary>
        /// Same as ClearAccumulator but keeps G_inputimage00, so the drawing can be recalculated
        /// without reloading.
        /// </summary>
        public void ClearAccumulatorButNotInput()
        {
            if (!ValidInput) //No valid dataset has yet been loaded
            { return; }

            // Resets the same flags as ClearAccumulator.
            FieldCalculated = false;


            IsopotentialsCalculated = false;
            StandardVectorsCalculated = false;
            ScalarFieldCalculated = false;

            ComboPlotCalculated = false;


            int xx = 0;
            int yy = 0;

            // Same zeroing as ClearAccumulator except for G_inputimage00, so the overlay passes
            // still find the marks afterwards.
            for (xx = 0; xx < this.G_inputlenghtx; xx++)
            {
                for (yy = 0; yy < this.G_inputlenghty; yy++)
                {
                    G_scalarfield[xx, yy] = 0.0f;
                    G_finishimage01[xx, yy, 0] = 0;
                    G_finishimage01[xx, yy, 1] = G_finishimage01[xx, yy, 0];
                    G_finishimage01[xx, yy, 2] = G_finishimage01[xx, yy, 0];
                    G_contourimage01[xx, yy, 0] = 0;
                    G_contourimage01[xx, yy, 1] = G_contourimage01[xx, yy, 0];
                    G_contourimage01[xx, yy, 2] = G_contourimage01[xx, yy, 0];
                    G_magimage01[xx, yy, 0] = 0;
                    G_magimage01[xx, yy, 1] = G_magimage01[xx, yy, 0];
                    G_magimage01[xx, yy, 2] = G_magimage01[xx, yy, 0];
                    G_comboplot01[xx, yy, 0] = 0;
                    G_comboplot01[xx, yy, 1] = G_comboplot01[xx, yy, 0];
                    G_comboplot01[xx, yy, 2] = G_comboplot01[xx, yy, 0];

                    G_comboplot02[xx, yy, 0] = 0;
                    G_comboplot02[xx, yy, 1] = G_comboplot02[xx, yy, 0];
                    G_comboplot02[xx, yy, 2] = G_comboplot02[xx, yy, 0];
                }
            }

            return;
        }

        /// <summary>
        /// Draws streamlines of the field's first two components into G_magimage01. From each grid
        /// point whose coordinates are multiples of gridspacing, it steps about 9 pixels at a time
        /// along the normalized (R, G) direction for up to lengthofvector steps, then does the same
        /// against that direction. A point is drawn only where its 5 x 5 neighbourhood is still
        /// black, which keeps traces apart. Forward points are red; the seed and backward points
        /// are blue. gridspacing must be nonzero because it is used with %.
        /// </summary>
        public void StandardVectorsStream(int gridspacing, int lengthofvector) //This is a computionally expensive method, grid subsection permits small scale calculations
        {
            if (!ValidInput) //No valid dataset has yet been loaded
            { return; }

            int x = 0, y = 0;
            int px, py, blackcount, row;
            

            // Largest coordinate a trace may reach. Together with the lower bound of 10, this
            // keeps the ±2 neighbourhood test inside the arrays. Going by the code, maxrow bounds
            // x and maxcolumn bounds y.
            int maxrow = (this.G_inputlenghtx) - 10;
            int maxcolumn = (this.G_inputlenghty) - 10;


            //Blank output image array


            for (x = 0; x < G_inputlenghtx; x++)
            {
                for (y = 0; y < G_inputlenghty; y++)
                {
                    // Blanks the vector image. The neighbourhood test below relies on untouched
                    // pixels being exactly (0, 0, 0).
                    G_magimage01[x, y, 0] = 0;
                    G_magimage01[x, y, 1] = G_magimage01[x, y, 0];
                    G_magimage01[x, y, 2] = G_magimage01[x, y, 0];
                }
            }

            //We always randomize the indicies to let the image fill in with partial grid passes if started 
            //set randomize array up

            int[] Arrayx01 = new int[G_inputlenghtx];
            int[] Arrayy01 = new int[G_inputlenghty];


            for (x = 0; x < G_inputlenghtx; x++)
            {
                Arrayx01[x] = x;
            }

            for (y = 0; y < G_inputlenghty; y++)
            {
                Arrayy01[y] = y;
            }

            // Shuffled once for the whole run. Grid membership is tested on the stored index
            // values, so the grid stays regular, while the order in which seeds are traced, and so
            // which trace claims space first, follows the array order.
            this.Shuffle<int>(Arrayx01);
            this.Shuffle<int>(Arrayy01);

            for (x = 0; x < G_inputlenghtx; x++)
            {
                for (y = 0; y < G_inputlenghty; y++)
                {
                    // Example: gridspacing 20 selects pixels whose x and y are 0, 20, 40 and so
                    // on. Seeds outside the 10-pixel margin are not marked, but their traces still
                    // run.
                    if (Arrayx01[x] % gridspacing == 0 && Arrayy01[y] % gridspacing == 0)
                    {
                        px = Arrayx01[x];
                        py = Arrayy01[y];


                        if (px <= maxrow && py <= maxcolumn && px >= 10 && py >= 10) //margin of 10 to prevent edge hits
                        {
                            blackcount = 0;
                            for (int i = -2; i < 3; i++)
                            {
                                for (int k = -2; k < 3; k++)
                                {
                                    if (G_magimage01[px + i, py + k, 0] == 0 && G_magimage01[px + i, py + k, 1] == 0 && G_magimage01[px + i, py + k, 2] == 0)
                                    {
                                        blackcount++;
                                    }
                                }
                            }

                            // The seed is marked blue only if no earlier trace has drawn within 2
                            // pixels of it.
                            if (blackcount == 25) //5 X 5 neighbourhood empty
                            {
                                G_magimage01[px, py, 0] = 0;
                                G_magimage01[px, py, 1] = 0;
                                G_magimage01[px, py, 2] = 255;


                            }

                        }



                        // Sign history for the reversal test: a trace stops when both components
                        // flip sign from one step to the next, such as (+, +) to (-, -), or when
                        // one flips while the other stays 0. On the first step the last signs are
                        // 0. Because dd is nonzero, at least one current sign is nonzero, so the
                        // first step never stops on this test.
                        int signx = 0;
                        int lastsignx = 0;
                        int signy = 0;
                        int lastsigny = 0;

                        for (int j = 0; j < lengthofvector; j++)
                        {
                            float dd = 0;
                            float dx = 0;
                            float dy = 0;



                            lastsignx = signx;
                            lastsigny = signy;

                            // The direction comes from channels 0 and 1 of the accumulated field
                            // at the current point; channel 2 is not used for tracing.
                            dx = (G_finishimage01[px, py, 0]);

                            dy = (G_finishimage01[px, py, 1]);

                            dd = (float)Math.Sqrt((dx * dx) + (dy * dy));

                            signx = Math.Sign(dx);

                            signy = Math.Sign(dy);

                            // A zero vector leaves px and py unchanged, so every remaining step
                            // reads the same point and does nothing.
                            if (dd != 0)
                            {
                                // Unit direction times 9, rounded to whole pixels with
                                // Math.Round's default round-half-to-even. For example, (3, 4)
                                // gives dd 5 and a move of (5, 7), from 5.4 and 7.2.
                                px = (int)Math.Round(9 * dx / dd) + px;
                                py = (int)Math.Round(9 * dy / dd) + py;

                                // Bounds are checked before the neighbourhood test reads px ± 2
                                // and py ± 2, so that test stays inside the arrays.
                                if (px > maxrow || py > maxcolumn || px < 10 || py < 10 || (signx == -lastsignx && signy == -lastsigny))
                                {
                                    break;
                                }

                                blackcount = 0;
                                for (int i = -2; i < 3; i++)
                                {
                                    for (int k = -2; k < 3; k++)
                                    {
                                        if (G_magimage01[px + i, py + k, 0] == 0 && G_magimage01[px + i, py + k, 1] == 0 && G_magimage01[px + i, py + k, 2] == 0)
                                        {
                                            blackcount++;
                                        }
                                    }
                                }

                                // Forward points are red and drawn only in empty space. A trace
                                // that runs into an earlier drawing keeps stepping but does not
                                // draw there.
                                if (blackcount == 25)
                                {
                                    G_magimage01[px, py, 0] = 255;
                                    G_magimage01[px, py, 1] = 0;
                                    G_magimage01[px, py, 2] = 0;
                                }
                            }
                        }

                        // Restarts from the seed with cleared sign history for the backward trace.
                        px = Arrayx01[x];
                        py = Arrayy01[y];
                        signx = 0;
                        lastsignx = 0;
                        signy = 0;
                        lastsigny = 0;

                        for (int j = 0; j < lengthofvector; j++)
                        {

                            float dd = 0;
                            float dx = 0;
                            float dy = 0;


                            lastsignx = signx;
                            lastsigny = signy;

                            dx = (G_finishimage01[px, py, 0]);

                            dy = (G_finishimage01[px, py, 1]);

                            dd = (float)Math.Sqrt((dx * dx) + (dy * dy));

                            signx = Math.Sign(dx);

                            signy = Math.Sign(dy);

                            if (dd != 0)
                            {
                                px = -(int)Math.Round(9 * dx / dd) + px; //step against the field direction
                                py = -(int)Math.Round(9 * dy / dd) + py;
                                if (px > maxrow || py > maxcolumn || px < 10 || py < 10 || (signx == -lastsignx && signy == -lastsigny))
                                {
                                    break;
                                }

                                blackcount = 0;
                                for (int i = -2; i < 3; i++)
                                {
                                    for (int k = -2; k < 3; k++)
                                    {
                                        if (G_magimage01[px + i, py + k, 0] == 0 && G_magimage01[px + i, py + k, 1] == 0 && G_magimage01[px + i, py + k, 2] == 0)
                                        {
                                            blackcount++;
                                        }
                                    }
                                }

                                // Backward points are blue, like the seed.
                                if (blackcount == 25)
                                {
                                    G_magimage01[px, py, 0] = 0;
                                    G_magimage01[px, py, 1] = 0;
                                    G_magimage01[px, py, 2] = 255;
                                }

                            }
                        }
                    }
                }
            }

            // Set once every seed has been traced, before the overlay.
            StandardVectorsCalculated = true;



            // Same registered overlay as the contour methods, but drawn onto G_magimage01.
            for (x = 0; x < G_inputlenghtx; x++)
            {
                for (y = 0; y < G_inputlenghty; y++)
                {

                    if (((G_inputimage00[x, y, 0] != 0) || (G_inputimage00[x, y, 1] != 0) || (G_inputimage00[x, y, 2] != 0)))
                    {
                        if (((G_inputimage00[x, y, 0] != 255) || (G_inputimage00[x, y, 1] != 255) || (G_inputimage00[x, y, 2] != 255)))
                        {
                            for (row = 0; row < 372; row++)
                            {
                                if (G_inputimage00[x, y, 0] == G_colorarray[row, 0] && G_inputimage00[x, y, 1] == G_colorarray[row, 1] && G_inputimage00[x, y, 2] == G_colorarray[row, 2])
                                {
                                    if (((x + G_X_Registration) < 0) || ((x + G_X_Registration) > G_inputlenghtx - 1) || ((y + G_Y_Registration) < 0) || ((y + G_Y_Registration) > this.G_inputlenghty - 1))
                                    {
                                        break;
                                    }

                                    G_magimage01[x + G_X_Registration, y + G_Y_Registration, 0] = G_inputimage00[x, y, 0];
                                    G_magimage01[x + G_X_Registration, y + G_Y_Registration, 1] = G_inputimage00[x, y, 1];
                                    G_magimage01[x + G_X_Registration, y + G_Y_Registration, 2] = G_inputimage00[x, y, 2];
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return;
        }
        #endregion
    }
}
