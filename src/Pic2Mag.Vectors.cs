namespace FieldCalc01
{
    public partial class Pic2Mag
    {
        /// <summary>
        /// Draws one short two-colour arrow per grid point into G_magimage01, pointing along the
        /// field stored in G_finishimage01, then overlays the coloured source pixels. gridspacing
        /// must be at least 1, since it is used as a modulus.
        /// </summary>
        public void StandardVectors(int gridspacing)
        {
            if (this.ValidInput == false) return;

            int es, fs, qw, we, ad, sd;
            int lenghtxminus10 = G_inputlenghtx - 10;
            int lenghtyminus10 = G_inputlenghty - 10;
            int gridspace = gridspacing;

            for (fs = 0; fs < G_inputlenghtx; fs++)
            {
                for (qw = 0; qw < G_inputlenghty; qw++)
                {
                    // The whole output is reset to black first, because the drawing steps below
                    // only paint pixels that are still black.
                    G_magimage01[fs, qw, 0] = 0;
                    G_magimage01[fs, qw, 1] = G_magimage01[fs, qw, 0];
                    G_magimage01[fs, qw, 2] = G_magimage01[fs, qw, 0];
                }
            }

            for (fs = 0; fs < G_inputlenghtx; fs++)
            {
                for (qw = 0; qw < G_inputlenghty; qw++)
                    if ((fs % gridspace == 0) && (qw % gridspace == 0))
                    {
                        float length01;
                        float it1 = G_finishimage01[fs, qw, 0];
                        float jt1 = G_finishimage01[fs, qw, 1];
                        length01 = (float)System.Math.Sqrt((double)(it1 * it1 + jt1 * jt1));
                        // Zero-field points get no arrow; this also avoids dividing by zero when
                        // normalising.
                        if (length01 != 0.0f)
                        {
                            // Half-length of the arrow, scaled from a reference spacing of 32.
                            // Example: gridspace 16 and a field pointing along +x gives r9x = 9 *
                            // 0.5 = 4.5, so the arrow spans fs - 4.5 to fs + 4.5.
                            float r9x = 9.0f * it1 / length01 * (gridspace / 32.0f);
                            float r9y = 9.0f * jt1 / length01 * (gridspace / 32.0f);
                            float mr9x = -r9x;
                            float mr9y = -r9y;
                            float px = r9x + fs;
                            float py = r9y + qw;
                            float mx = mr9x + fs;
                            float my = mr9y + qw;

                            // Number of sample points along the arrow; with gridspace 32 this is
                            // 21 steps over an 18-pixel span, and with gridspace 1 it truncates to
                            // 0, so no arrow is drawn.
                            int lenghtofgridspaceline = (int)(21.0f * (gridspace / 32.0f));
                            int arrowheadsplit = lenghtofgridspaceline / 2;

                            // Both ends must lie strictly inside a 10-pixel margin; an arrow with
                            // either end in the margin is skipped entirely rather than clipped.
                            if (px > 10.0f && px < lenghtxminus10 && py > 10.0f && py < lenghtyminus10 && mx > 10.0f && mx < lenghtxminus10 && my > 10.0f && my < lenghtyminus10)
                            {
                                for (we = 0; we < lenghtofgridspaceline; we++)
                                {
                                    // Linear interpolation from the tail (mx,my) at we = 0 towards
                                    // the tip (px,py); we stops one short of
                                    // lenghtofgridspaceline, so the tip pixel itself is never
                                    // drawn.
                                    es = (int)System.Math.Round((px * we / lenghtofgridspaceline) + mx * (1.0f - (float)we / (float)lenghtofgridspaceline));
                                    ad = (int)System.Math.Round((py * we / lenghtofgridspaceline) + my * (1.0f - (float)we / (float)lenghtofgridspaceline));
                                    if (es > 10 && es < lenghtxminus10 && ad > 10 && ad < lenghtyminus10)
                                    {
                                        // A pixel is written only while it is still black, so the
                                        // first arrow to reach a pixel keeps it and later,
                                        // overlapping arrows never overwrite it. Steps before
                                        // arrowheadsplit (the tail half, starting at mx,my) go to
                                        // channel 2, the rest (the head half) to channel 0, so the
                                        // arrow's direction shows as a colour change rather than a
                                        // drawn head.
                                        if ((G_magimage01[es, ad, 0] == 0) && (G_magimage01[es, ad, 1] == 0) && (G_magimage01[es, ad, 2] == 0) && (we < arrowheadsplit)) G_magimage01[es, ad, 2] = 255;
                                        if ((G_magimage01[es, ad, 0] == 0) && (G_magimage01[es, ad, 1] == 0) && (G_magimage01[es, ad, 2] == 0) && (we >= arrowheadsplit)) G_magimage01[es, ad, 0] = 255;
                                    }
                                }
                            }
                        }
                    }
            }

            // Set before the overlay pass so ComboPlot can run once the arrows exist.
            StandardVectorsCalculated = true; 

            for (fs = 0; fs < G_inputlenghtx; fs++)
            {
                // Only pixels that are neither pure black nor pure white are considered, and only
                // those matching one of the 372 G_colorarray entries are copied, shifted by the
                // registration offsets.
                for (qw = 0; qw < G_inputlenghty; qw++)
                    if ((((G_inputimage00[fs, qw, 0] != 0) || (G_inputimage00[fs, qw, 1] != 0) || (G_inputimage00[fs, qw, 2] != 0))) && (((G_inputimage00[fs, qw, 0] != 255) || (G_inputimage00[fs, qw, 1] != 255) || (G_inputimage00[fs, qw, 2] != 255))))
                    {
                        for (sd = 0; sd < 372; sd++)
                            if ((G_inputimage00[fs, qw, 0] == G_colorarray[sd, 0]) && (G_inputimage00[fs, qw, 1] == G_colorarray[sd, 1]) && (G_inputimage00[fs, qw, 2] == G_colorarray[sd, 2]))
                            {
                                // A shifted position outside the image drops that pixel instead of
                                // indexing past the array.
                                if ((fs + G_X_Registration < 0) || (fs + G_X_Registration >= G_inputlenghtx) || (qw + G_Y_Registration < 0) || (qw + G_Y_Registration >= G_inputlenghty)) break; //out of bounds                                        
                                G_magimage01[fs + G_X_Registration, qw + G_Y_Registration, 0] = G_inputimage00[fs, qw, 0]; //copy text to superimaged image
                                G_magimage01[fs + G_X_Registration, qw + G_Y_Registration, 1] = G_inputimage00[fs, qw, 1];
                                G_magimage01[fs + G_X_Registration, qw + G_Y_Registration, 2] = G_inputimage00[fs, qw, 2];
                                break;
                            }
                    }
            }

        } 

        /// <summary>
        /// Traces field lines from grid points taken in shuffled order, stepping 9 pixels along the
        /// field for up to lengthofvector steps forwards and then again backwards from the same
        /// start. A step is plotted only where its whole 5x5 neighbourhood is still black, which
        /// keeps lines from crowding each other; the random order stops the lines from always
        /// favouring one corner.
        /// </summary>
        public void StandardVectorsStreamElectric(int gridspacing, int lengthofvector)
        {
            if (this.ValidInput == false) return;

            int fr, ff, qw, we, ad, sd, fr1, ff1, itxa1, itya1, itya2, ct1, ct2;
            int vectorlength = lengthofvector;
            int lenghtxminus10 = G_inputlenghtx - 10;
            int lenghtyminus10 = G_inputlenghty - 10;
            int gridspace = gridspacing;
            float length01, it1, jt1;
            int[] rangex = new int[G_inputlenghtx];
            int[] rangey = new int[G_inputlenghty];

            for (fr = 0; fr < G_inputlenghtx; fr++)
            {
                for (ff = 0; ff < G_inputlenghty; ff++)
                {
                    G_magimage01[fr, ff, 0] = 0;
                    G_magimage01[fr, ff, 1] = G_magimage01[fr, ff, 0];
                    G_magimage01[fr, ff, 2] = G_magimage01[fr, ff, 0];
                }
            }

            for (fr = 0; fr < G_inputlenghtx; fr++)
                rangex[fr] = fr;
            for (fr = 0; fr < G_inputlenghty; fr++)
                rangey[fr] = fr;

            // Shuffling the coordinate lists randomises which grid points seed lines first; later
            // seeds near existing lines are then suppressed by the 5x5 emptiness test.
            Shuffle(rangex);
            Shuffle(rangey);

            for (fr = 0; fr < G_inputlenghtx; fr++)
            {
                for (ff = 0; ff < G_inputlenghty; ff++)
                    if ((rangex[fr] % gridspace == 0) && (rangey[ff] % gridspace == 0))
                    {
                        fr1 = rangex[fr];
                        ff1 = rangey[ff];
                        // The 10-pixel margin guarantees the 5x5 test at offsets -2..2 stays
                        // inside the array.
                        if ((fr1 <= lenghtxminus10) && (ff1 <= lenghtyminus10) && (fr1 >= 10) && (ff1 >= 10))
                        {
                            itxa1 = 0;
                            for (qw = -2; qw < 3; qw++)
                                for (ad = -2; ad < 3; ad++)
                                    if ((G_magimage01[fr1 + qw, ff1 + ad, 0] == 0) && (G_magimage01[fr1 + qw, ff1 + ad, 1] == 0) && (G_magimage01[fr1 + qw, ff1 + ad, 2] == 0))
                                        itxa1++;
                            if (itxa1 == 25)
                            {
                                G_magimage01[fr1, ff1, 0] = 128;
                                G_magimage01[fr1, ff1, 1] = 0;
                                G_magimage01[fr1, ff1, 2] = 128;
                            }
                        }

                        // ct1/ct2 hold the sign of the field at the previous step; the loop stops
                        // when both components flip sign at once, since the line has then stepped
                        // over a point where the field reverses, such as a source or sink.
                        itya1 = 0;
                        ct1 = itya1;
                        itya2 = itya1;
                        ct2 = itya1;

                        // Forward trace along the field direction.
                        for (we = 0; we < vectorlength; we++)
                        {
                            ct1 = itya1;
                            ct2 = itya2;
                            it1 = G_finishimage01[fr1, ff1, 0];
                            jt1 = G_finishimage01[fr1, ff1, 1];
                            length01 = (float)System.Math.Sqrt((double)(it1 * it1 + jt1 * jt1));
                            itya1 = System.Math.Sign(it1);
                            itya2 = System.Math.Sign(jt1);
                            if (length01 != 0.0f)
                            {
                                fr1 = (int)System.Math.Round((9.0f * it1 / length01)) + fr1;
                                ff1 = (int)System.Math.Round((9.0f * jt1 / length01)) + ff1;
                                // Checked after moving and before the 5x5 test, so the
                                // neighbourhood reads stay in range.
                                if ((fr1 > lenghtxminus10) || (ff1 > lenghtyminus10) || (fr1 < 10) || (ff1 < 10) || itya1 == (-ct1) && itya2 == (-ct2))
                                    break;
                                itxa1 = 0;
                                for (qw = -2; qw < 3; qw++)
                                    for (ad = -2; ad < 3; ad++)
                                        if ((G_magimage01[fr1 + qw, ff1 + ad, 0] == 0) && (G_magimage01[fr1 + qw, ff1 + ad, 1] == 0) && (G_magimage01[fr1 + qw, ff1 + ad, 2] == 0))
                                            itxa1++;
                                if (itxa1 == 25)
                                {
                                    // Forward points use 255 in channel 0 and backward points use
                                    // 128, so the two halves of a line are told apart by colour.
                                    G_magimage01[fr1, ff1, 0] = 255;
                                    G_magimage01[fr1, ff1, 1] = 0;
                                    G_magimage01[fr1, ff1, 2] = 128;
                                }
                            }
                        }

                        // Restart from the seed point for the backward trace.
                        fr1 = rangex[fr];
                        ff1 = rangey[ff];

                        itya1 = 0;
                        ct1 = itya1;
                        itya2 = itya1;
                        ct2 = itya1;

                        for (we = 0; we < vectorlength; we++)
                        {
                            ct1 = itya1;
                            ct2 = itya2;
                            it1 = G_finishimage01[fr1, ff1, 0];
                            jt1 = G_finishimage01[fr1, ff1, 1];
                            length01 = (float)System.Math.Sqrt((double)(it1 * it1 + jt1 * jt1));
                            itya1 = System.Math.Sign(it1);
                            itya2 = System.Math.Sign(jt1);
                            if (length01 != 0.0f)
                            {
                                // Same step as the forward trace with its sign reversed, so this
                                // half follows the field against its direction.
                                fr1 = -(int)System.Math.Round((9.0f * it1 / length01)) + fr1;
                                ff1 = -(int)System.Math.Round((9.0f * jt1 / length01)) + ff1;
                                if ((fr1 > lenghtxminus10) || (ff1 > lenghtyminus10) || (fr1 < 10) || (ff1 < 10) || itya1 == (-ct1) && itya2 == (-ct2))
                                    break;
                                itxa1 = 0;
                                for (qw = -2; qw < 3; qw++)
                                    for (ad = -2; ad < 3; ad++)
                                        if ((G_magimage01[fr1 + qw, ff1 + ad, 0] == 0) && (G_magimage01[fr1 + qw, ff1 + ad, 1] == 0) && (G_magimage01[fr1 + qw, ff1 + ad, 2] == 0))
                                            itxa1++;
                                if (itxa1 == 25)
                                {
                                    G_magimage01[fr1, ff1, 0] = 128;
                                    G_magimage01[fr1, ff1, 1] = 0;
                                    G_magimage01[fr1, ff1, 2] = 128;
                                }
                            }
                        }

                    }
            }

            StandardVectorsCalculated = true;

            for (fr = 0; fr < G_inputlenghtx; fr++)
            {
                for (ff = 0; ff < G_inputlenghty; ff++)
                    if ((((G_inputimage00[fr, ff, 0] != 0) || (G_inputimage00[fr, ff, 1] != 0) || (G_inputimage00[fr, ff, 2] != 0))) && (((G_inputimage00[fr, ff, 0] != 255) || (G_inputimage00[fr, ff, 1] != 255) || (G_inputimage00[fr, ff, 2] != 255))))
                    {
                        for (we = 0; we < 372; we++)
                            if ((G_inputimage00[fr, ff, 0] == G_colorarray[we, 0]) && (G_inputimage00[fr, ff, 1] == G_colorarray[we, 1]) && (G_inputimage00[fr, ff, 2] == G_colorarray[we, 2]))
                            {
                                if ((fr + G_X_Registration < 0) || (fr + G_X_Registration >= G_inputlenghtx) || (ff + G_Y_Registration < 0) || (ff + G_Y_Registration >= G_inputlenghty)) break; //out of bounds                                        
                                G_magimage01[fr + G_X_Registration, ff + G_Y_Registration, 0] = G_inputimage00[fr, ff, 0]; //copy text to superimaged image
                                G_magimage01[fr + G_X_Registration, ff + G_Y_Registration, 1] = G_inputimage00[fr, ff, 1];
                                G_magimage01[fr + G_X_Registration, ff + G_Y_Registration, 2] = G_inputimage00[fr, ff, 2];
                                break;
                            }
                    }
            }
        }   

        /// <summary>
        /// Same arrows as StandardVectors, but coloured with the 128/255 purple pair used by the
        /// electric field-line plots.
        /// </summary>
        public void StandardVectorsElectric(int gridspacing)
        {
            if (this.ValidInput == false) return;

            int es, fs, qw, we, ad, sd;
            int lenghtxminus10 = G_inputlenghtx - 10;
            int lenghtyminus10 = G_inputlenghty - 10;
            int gridspace = gridspacing;

            for (fs = 0; fs < G_inputlenghtx; fs++)
            {
                for (qw = 0; qw < G_inputlenghty; qw++)
                {
                    G_magimage01[fs, qw, 0] = 0;
                    G_magimage01[fs, qw, 1] = G_magimage01[fs, qw, 0];
                    G_magimage01[fs, qw, 2] = G_magimage01[fs, qw, 0];
                }
            }

            for (fs = 0; fs < G_inputlenghtx; fs++)
            {
                for (qw = 0; qw < G_inputlenghty; qw++)
                    if ((fs % gridspace == 0) && (qw % gridspace == 0))
                    {
                        float length01;
                        float it1 = G_finishimage01[fs, qw, 0];
                        float jt1 = G_finishimage01[fs, qw, 1];
                        length01 = (float)System.Math.Sqrt((double)(it1 * it1 + jt1 * jt1));
                        if (length01 != 0.0f)
                        {
                            float r9x = 9.0f * it1 / length01 * (gridspace / 32.0f);
                            float r9y = 9.0f * jt1 / length01 * (gridspace / 32.0f);
                            float mr9x = -r9x;
                            float mr9y = -r9y;
                            float px = r9x + fs;
                            float py = r9y + qw;
                            float mx = mr9x + fs;
                            float my = mr9y + qw;

                            int lenghtofgridspaceline = (int)(21.0f * (gridspace / 32.0f));
                            int arrowheadsplit = lenghtofgridspaceline / 2;

                            if (px > 10.0f && px < lenghtxminus10 && py > 10.0f && py < lenghtyminus10 && mx > 10.0f && mx < lenghtxminus10 && my > 10.0f && my < lenghtyminus10)
                            {
                                for (we = 0; we < lenghtofgridspaceline; we++)
                                {
                                    es = (int)System.Math.Round((px * we / lenghtofgridspaceline) + mx * (1.0f - (float)we / (float)lenghtofgridspaceline));
                                    ad = (int)System.Math.Round((py * we / lenghtofgridspaceline) + my * (1.0f - (float)we / (float)lenghtofgridspaceline));
                                    if (es > 10 && es < lenghtxminus10 && ad > 10 && ad < lenghtyminus10)
                                    {
                                        if ((G_magimage01[es, ad, 0] == 0) && (G_magimage01[es, ad, 1] == 0) && (G_magimage01[es, ad, 2] == 0) && (we < arrowheadsplit)) { G_magimage01[es, ad, 0] = 128; G_magimage01[es, ad, 1] = 0; G_magimage01[es, ad, 2] = 128; }
                                        if ((G_magimage01[es, ad, 0] == 0) && (G_magimage01[es, ad, 1] == 0) && (G_magimage01[es, ad, 2] == 0) && (we >= arrowheadsplit)) { G_magimage01[es, ad, 0] = 255; G_magimage01[es, ad, 1] = 0; G_magimage01[es, ad, 2] = 128; }
                                    }

                                }
                            }
                        }
                    }
            }

            StandardVectorsCalculated = true;

            for (fs = 0; fs < G_inputlenghtx; fs++)
            {
                for (qw = 0; qw < G_inputlenghty; qw++)
                    if ((((G_inputimage00[fs, qw, 0] != 0) || (G_inputimage00[fs, qw, 1] != 0) || (G_inputimage00[fs, qw, 2] != 0))) && (((G_inputimage00[fs, qw, 0] != 255) || (G_inputimage00[fs, qw, 1] != 255) || (G_inputimage00[fs, qw, 2] != 255))))
                    {
                        for (sd = 0; sd < 372; sd++)
                            if ((G_inputimage00[fs, qw, 0] == G_colorarray[sd, 0]) && (G_inputimage00[fs, qw, 1] == G_colorarray[sd, 1]) && (G_inputimage00[fs, qw, 2] == G_colorarray[sd, 2]))
                            {
                                if ((fs + G_X_Registration < 0) || (fs + G_X_Registration >= G_inputlenghtx) || (qw + G_Y_Registration < 0) || (qw + G_Y_Registration >= G_inputlenghty)) break; //out of bounds                                        
                                G_magimage01[fs + G_X_Registration, qw + G_Y_Registration, 0] = G_inputimage00[fs, qw, 0]; //copy text to superimaged image
                                G_magimage01[fs + G_X_Registration, qw + G_Y_Registration, 1] = G_inputimage00[fs, qw, 1];
                                G_magimage01[fs + G_X_Registration, qw + G_Y_Registration, 2] = G_inputimage00[fs, qw, 2];
                                break;
                            }
                    }
            }

        } 

        /// <summary>
        /// Builds two composites: G_comboplot01 shows contours with the field plot filling the
        /// black contour pixels, and G_comboplot02 is the same with the remaining black turned
        /// white. It does nothing until both the contours and the vectors have been calculated.
        /// </summary>
        public void ComboPlot()
        {
            if (this.ValidInput == false) return;

            if (IsopotentialsCalculated == true && StandardVectorsCalculated == true)
            {
                for (int fs = 0; fs < G_inputlenghtx; fs++)
                {
                    for (int qw = 0; qw < G_inputlenghty; qw++)
                    {
                        G_comboplot01[fs, qw, 0] = G_contourimage01[fs, qw, 0];
                        G_comboplot01[fs, qw, 1] = G_contourimage01[fs, qw, 1];
                        G_comboplot01[fs, qw, 2] = G_contourimage01[fs, qw, 2];

                        // The contour colour wins wherever it is not black; the vector image shows
                        // through only on black contour pixels.
                        if (G_comboplot01[fs, qw, 0] == 0 && G_comboplot01[fs, qw, 1] == 0 && G_comboplot01[fs, qw, 2] == 0)
                        {
                            G_comboplot01[fs, qw, 0] = G_magimage01[fs, qw, 0];
                            G_comboplot01[fs, qw, 1] = G_magimage01[fs, qw, 1];
                            G_comboplot01[fs, qw, 2] = G_magimage01[fs, qw, 2];
                        }

                        G_comboplot02[fs, qw, 0] = G_comboplot01[fs, qw, 0];
                        G_comboplot02[fs, qw, 1] = G_comboplot01[fs, qw, 1];
                        G_comboplot02[fs, qw, 2] = G_comboplot01[fs, qw, 2];

                        if (G_comboplot02[fs, qw, 0] == 0 && G_comboplot02[fs, qw, 1] == 0 && G_comboplot02[fs, qw, 2] == 0)
                        {
                            G_comboplot02[fs, qw, 0] = 255;
                            G_comboplot02[fs, qw, 1] = 255;
                            G_comboplot02[fs, qw, 2] = 255;
                        }
                    }
                }

                ComboPlotCalculated = true;

            }
        } 

        /// <summary>
        /// Snaps every pixel that is not an exact G_colorarray entry, and not already pure black or
        /// white, to whichever of black or white was more common in the original image; a tie goes
        /// to white. The counts are taken in a full pass before any pixel changes, so the snapping
        /// cannot shift the majority.
        /// </summary>
        public void CleanImage()
        {
            if (this.ValidInput == false) return;

            int fp, fi, gt, jf;
            int iblack = 0, iext = 0;

            for (fp = 0; fp < G_inputlenghtx; fp++)
            {
                for (fi = 0; fi < G_inputlenghty; fi++)
                {
                    if ((G_inputimage00[fp, fi, 0] == 0) && (G_inputimage00[fp, fi, 1] == 0) && (G_inputimage00[fp, fi, 2] == 0))
                        iblack++;
                    else if ((G_inputimage00[fp, fi, 0] == 255) && (G_inputimage00[fp, fi, 1] == 255) && (G_inputimage00[fp, fi, 2] == 255))
                        iext++;
                }
            }

            for (fp = 0; fp < G_inputlenghtx; fp++)
            {
                for (fi = 0; fi < G_inputlenghty; fi++)
                {
                    jf = 0;
                    // Pure black and pure white skip the lookup and keep jf at 0, so they are also
                    // rewritten to the majority background colour.
                    if ((G_inputimage00[fp, fi, 0] != 0 || G_inputimage00[fp, fi, 1] != 0 || G_inputimage00[fp, fi, 2] != 0) && (G_inputimage00[fp, fi, 0] != 255 || G_inputimage00[fp, fi, 1] != 255 || G_inputimage00[fp, fi, 2] != 255))
                        for (gt = 0; gt < 372; gt++)
                            if ((G_inputimage00[fp, fi, 0] == G_colorarray[gt, 0]) && (G_inputimage00[fp, fi, 1] == G_colorarray[gt, 1]) && (G_inputimage00[fp, fi, 2] == G_colorarray[gt, 2]))
                            {
                                jf++;

                                G_inputimage00[fp, fi, 0] = G_inputimage00[fp, fi, 0];
                                G_inputimage00[fp, fi, 1] = G_inputimage00[fp, fi, 1];
                                G_inputimage00[fp, fi, 2] = G_inputimage00[fp, fi, 2];
                                
                                break;
                            }

                    if (jf == 0)
                    {
                        if (iblack > iext)
                        {
                            G_inputimage00[fp, fi, 0] = 0;
                            G_inputimage00[fp, fi, 1] = 0;
                            G_inputimage00[fp, fi, 2] = 0;
                        }
                        else
                        {
                            G_inputimage00[fp, fi, 0] = 255;
                            G_inputimage00[fp, fi, 1] = 255;
                            G_inputimage00[fp, fi, 2] = 255;
                        }
                    }

                }
            }
        } 

        /// <summary>
        /// Fisher–Yates shuffle in place; each index is swapped with a random one from itself to
        /// the end, so every ordering is equally likely given a uniform _random.
        /// </summary>
        private void Shuffle<T>(T[] array)
        {
            int n = array.Length;
            for (int i = 0; i < n; i++)
            {
                int r = i + _random.Next(n - i);

                T t = array[r];
                array[r] = array[i];
                array[i] = t;
            }
        }
    } 

}
