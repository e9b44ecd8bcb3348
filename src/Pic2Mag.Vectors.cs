/*
 * Renders the field stored in G_finishimage01 as vector plots in G_magimage01, reading channels 0
 * and 1 as the x and y components. Each of the three drawing methods clears G_magimage01 to black
 * and draws either centred arrows on a regular grid or randomly seeded field lines. Each then sets
 * StandardVectorsCalculated and copies input pixels whose colour appears in G_colorarray over the
 * result, shifted by the registration offset. ComboPlot layers the contour image over that vector
 * image and needs both of its flags set. CleanImage snaps unmatched input colours to black or
 * white, and Shuffle orders the field-line seeds.
 */
namespace FieldCalc01
{
    public partial class Pic2Mag
    {
        /// <summary>
        /// Draws one arrow, centred on each grid node where the field is nonzero, then overlays the
        /// input's table-coloured pixels. gridspacing must be positive: it is used as a modulus, so
        /// zero throws DivideByZeroException. It also scales arrow length and sample count relative
        /// to a spacing of 32.
        /// </summary>
        public void StandardVectors(int gridspacing)
        {
            // Returns before touching any buffer or flag, so the previous image and
            // StandardVectorsCalculated stay as they were.
            if (this.ValidInput == false) return;

            int x, y, step, ix, iy, row;
            // Ten-pixel margin: arrow ends and drawn pixels must lie strictly inside it, so no
            // index comes near the array edges.
            int lengthxminus10 = G_inputlenghtx - 10;
            int lengthyminus10 = G_inputlenghty - 10;

            // Clears every channel to black. The drawing below writes only to pure black pixels,
            // so this reset is what makes every node drawable again on a repeat call.
            for (x = 0; x < G_inputlenghtx; x++)
            {
                for (y = 0; y < G_inputlenghty; y++)
                {
                    G_magimage01[x, y, 0] = 0;
                    G_magimage01[x, y, 1] = G_magimage01[x, y, 0];
                    G_magimage01[x, y, 2] = G_magimage01[x, y, 0];
                }
            }

            for (x = 0; x < G_inputlenghtx; x++)
            {
                // Only nodes where both coordinates are multiples of gridspacing get an arrow;
                // with gridspacing 16 these are (0,0), (0,16), (16,0) and so on.
                for (y = 0; y < G_inputlenghty; y++)
                    if ((x % gridspacing == 0) && (y % gridspacing == 0))
                    {
                        float length;
                        // Only the direction of the field is used; the magnitude is divided out
                        // below, so every arrow has the same length.
                        float fx = G_finishimage01[x, y, 0];
                        float fy = G_finishimage01[x, y, 1];
                        length = (float)System.Math.Sqrt(fx * fx + fy * fy);
                        // A zero field has no direction, so that node is skipped rather than
                        // dividing by zero.
                        if (length != 0.0f)
                        {
                            // Half-length of the arrow, scaled from a reference spacing of 32.
                            // Example: gridspacing 16 and a field pointing along +x gives dx = 9 *
                            // 0.5 = 4.5, so the arrow spans x - 4.5 to x + 4.5.
                            float dx = 9.0f * fx / length * (gridspacing / 32.0f);
                            float dy = 9.0f * fy / length * (gridspacing / 32.0f);
                            // (px,py) is the tip and (mx,my) the tail, placed symmetrically about
                            // the node.
                            float px = dx + x;
                            float py = dy + y;
                            float mx = x - dx;
                            float my = y - dy;

                            // Number of sample points along the arrow; with gridspacing 32 this is
                            // 21 steps over an 18-pixel span, and with gridspacing 1 it truncates to
                            // 0, so no arrow is drawn.
                            int linesteps = (int)(21.0f * (gridspacing / 32.0f));
                            // Splits the samples into a tail half and a tip half. With gridspacing
                            // 16, linesteps is 10 and the split is 5, so steps 0 to 4 form the
                            // tail and steps 5 to 9 the tip. Step 5 lands exactly on the node,
                            // since 0.5*px + 0.5*mx equals x.
                            int arrowheadsplit = linesteps / 2;

                            // The whole arrow is dropped, not clipped, when either end falls
                            // inside the margin.
                            if (px > 10.0f && px < lengthxminus10 && py > 10.0f && py < lengthyminus10 && mx > 10.0f && mx < lengthxminus10 && my > 10.0f && my < lengthyminus10)
                            {
                                for (step = 0; step < linesteps; step++)
                                {
                                    // Linear interpolation from the tail (mx,my) at step = 0
                                    // towards the tip (px,py); step stops one short of
                                    // linesteps, so the tip pixel itself is never drawn.
                                    ix = (int)System.Math.Round((px * step / linesteps) + mx * (1.0f - (float)step / linesteps));
                                    iy = (int)System.Math.Round((py * step / linesteps) + my * (1.0f - (float)step / linesteps));
                                    // Rounding can move a sample by up to half a pixel, so each
                                    // drawn pixel is checked against the margin again.
                                    if (ix > 10 && ix < lengthxminus10 && iy > 10 && iy < lengthyminus10)
                                    {
                                        // Tail-half samples set channel 2 to 255. The all-black
                                        // test means a pixel already drawn by an earlier arrow
                                        // keeps its colour, so where arrows overlap, the node with
                                        // the lower x (then lower y) wins.
                                        if ((G_magimage01[ix, iy, 0] == 0) && (G_magimage01[ix, iy, 1] == 0) && (G_magimage01[ix, iy, 2] == 0) && (step < arrowheadsplit)) G_magimage01[ix, iy, 2] = 255;
                                        // Tip-half samples set channel 0 to 255, so the two halves
                                        // differ in colour and show which way the arrow points.
                                        if ((G_magimage01[ix, iy, 0] == 0) && (G_magimage01[ix, iy, 1] == 0) && (G_magimage01[ix, iy, 2] == 0) && (step >= arrowheadsplit)) G_magimage01[ix, iy, 0] = 255;
                                    }
                                }
                            }
                        }
                    }
            }

            // Set after drawing and before the overlay; ComboPlot refuses to run until this flag
            // is set.
            StandardVectorsCalculated = true; 

            // Overlay pass: each input pixel that is neither pure black nor pure white, and
            // exactly matches a row of G_colorarray, is copied into the vector image shifted by
            // G_X_Registration and G_Y_Registration. It overwrites any arrow pixel there.
            for (x = 0; x < G_inputlenghtx; x++)
            {
                for (y = 0; y < G_inputlenghty; y++)
                    if ((((G_inputimage00[x, y, 0] != 0) || (G_inputimage00[x, y, 1] != 0) || (G_inputimage00[x, y, 2] != 0))) && (((G_inputimage00[x, y, 0] != 255) || (G_inputimage00[x, y, 1] != 255) || (G_inputimage00[x, y, 2] != 255))))
                    {
                        // Linear search through the 372 table rows; the first match ends the
                        // search, and colours found in no row are not copied.
                        for (row = 0; row < 372; row++)
                            if ((G_inputimage00[x, y, 0] == G_colorarray[row, 0]) && (G_inputimage00[x, y, 1] == G_colorarray[row, 1]) && (G_inputimage00[x, y, 2] == G_colorarray[row, 2]))
                            {
                                // This break also ends the row search, so a pixel that the offset
                                // pushes outside the image is simply dropped.
                                if ((x + G_X_Registration < 0) || (x + G_X_Registration >= G_inputlenghtx) || (y + G_Y_Registration < 0) || (y + G_Y_Registration >= G_inputlenghty)) break; //out of bounds                                        
                                G_magimage01[x + G_X_Registration, y + G_Y_Registration, 0] = G_inputimage00[x, y, 0]; //copy text to superimaged image
                                G_magimage01[x + G_X_Registration, y + G_Y_Registration, 1] = G_inputimage00[x, y, 1];
                                G_magimage01[x + G_X_Registration, y + G_Y_Registration, 2] = G_inputimage00[x, y, 2];
                                break;
                            }
                    }
            }

        } 

        /// <summary>
        /// Draws field lines instead of arrows. From each grid node it walks along the field in
        /// 9-pixel steps, first forwards and then backwards, for at most lengthofvector steps in
        /// each direction. It places dots only where the surrounding 5x5 block is still black.
        /// gridspacing must be positive because it is used as a modulus.
        /// </summary>
        public void StandardVectorsStreamElectric(int gridspacing, int lengthofvector)
        {
            if (this.ValidInput == false) return;

            int x, y, dx, dy, step, row, px, py, blackcount, signx, signy, lastsignx, lastsigny;
            int lengthxminus10 = G_inputlenghtx - 10;
            int lengthyminus10 = G_inputlenghty - 10;
            float length, fx, fy;
            // Index lists 0..n-1 that are shuffled below. Dots go only into empty space, so lines
            // traced earlier claim room and later ones thin out; the random order spreads that
            // effect evenly, and the picture differs from call to call.
            int[] rangex = new int[G_inputlenghtx];
            int[] rangey = new int[G_inputlenghty];

            // The reset to black is required by the 5x5 emptiness test below.
            for (x = 0; x < G_inputlenghtx; x++)
            {
                for (y = 0; y < G_inputlenghty; y++)
                {
                    G_magimage01[x, y, 0] = 0;
                    G_magimage01[x, y, 1] = G_magimage01[x, y, 0];
                    G_magimage01[x, y, 2] = G_magimage01[x, y, 0];
                }
            }

            for (x = 0; x < G_inputlenghtx; x++)
                rangex[x] = x;
            for (y = 0; y < G_inputlenghty; y++)
                rangey[y] = y;

            // Columns and rows are shuffled separately; every node is still visited exactly once.
            Shuffle(rangex);
            Shuffle(rangey);

            for (x = 0; x < G_inputlenghtx; x++)
            {
                for (y = 0; y < G_inputlenghty; y++)
                    if ((rangex[x] % gridspacing == 0) && (rangey[y] % gridspacing == 0))
                    {
                        // px and py start at the seed node and then move as the walking position.
                        px = rangex[x];
                        py = rangey[y];
                        // The seed dot is placed only when the node is at least 10 pixels from
                        // every edge, which keeps the 5x5 block, reaching 2 pixels out, inside the
                        // array. The walks below start either way.
                        if ((px <= lengthxminus10) && (py <= lengthyminus10) && (px >= 10) && (py >= 10))
                        {
                            // Counts black pixels in the 5x5 block centred on the point. Only 25
                            // out of 25, a fully empty block, allows a dot, so a new dot never
                            // lands within 2 pixels in x and y of an existing mark.
                            blackcount = 0;
                            for (dx = -2; dx < 3; dx++)
                                for (dy = -2; dy < 3; dy++)
                                    if ((G_magimage01[px + dx, py + dy, 0] == 0) && (G_magimage01[px + dx, py + dy, 1] == 0) && (G_magimage01[px + dx, py + dy, 2] == 0))
                                        blackcount++;
                            if (blackcount == 25)
                            {
                                G_magimage01[px, py, 0] = 128;
                                G_magimage01[px, py, 1] = 0;
                                G_magimage01[px, py, 2] = 128;
                            }
                        }

                        // lastsignx and lastsigny hold the sign of the field at the previous step; the
                        // loop stops when both components flip sign at once, since the line has then
                        // stepped over a point where the field reverses, such as a source or sink.
                        signx = 0;
                        lastsignx = signx;
                        signy = signx;
                        lastsigny = signx;

                        // Forward walk: each step reads the field at the current point before
                        // moving. A zero field leaves the point in place, so the remaining steps
                        // add nothing.
                        for (step = 0; step < lengthofvector; step++)
                        {
                            lastsignx = signx;
                            lastsigny = signy;
                            fx = G_finishimage01[px, py, 0];
                            fy = G_finishimage01[px, py, 1];
                            length = (float)System.Math.Sqrt(fx * fx + fy * fy);
                            signx = System.Math.Sign(fx);
                            signy = System.Math.Sign(fy);
                            if (length != 0.0f)
                            {
                                // Moves one rounded unit step scaled to 9 pixels. For example, a
                                // field of (3,4) has length 5 and moves the point by (round(5.4),
                                // round(7.2)) = (5,7).
                                px = (int)System.Math.Round((9.0f * fx / length)) + px;
                                py = (int)System.Math.Round((9.0f * fy / length)) + py;
                                // The margin is checked before the 5x5 block is read, so its
                                // indices stay inside the array. Since && binds tighter than ||,
                                // the sign flip is one stand-alone reason to stop.
                                if ((px > lengthxminus10) || (py > lengthyminus10) || (px < 10) || (py < 10) || signx == (-lastsignx) && signy == (-lastsigny))
                                    break;
                                blackcount = 0;
                                for (dx = -2; dx < 3; dx++)
                                    for (dy = -2; dy < 3; dy++)
                                        if ((G_magimage01[px + dx, py + dy, 0] == 0) && (G_magimage01[px + dx, py + dy, 1] == 0) && (G_magimage01[px + dx, py + dy, 2] == 0))
                                            blackcount++;
                                if (blackcount == 25)
                                {
                                    // Forward dots use 255,0,128, while the seed and backward dots
                                    // use 128,0,128, so the two directions from a seed differ in
                                    // colour.
                                    G_magimage01[px, py, 0] = 255;
                                    G_magimage01[px, py, 1] = 0;
                                    G_magimage01[px, py, 2] = 128;
                                }
                            }
                        }

                        // Returns to the seed for the backward walk. The sign history is reset so
                        // the first step cannot stop on the sign test: a zero sign in both
                        // components means zero length, which skips the test.
                        px = rangex[x];
                        py = rangey[y];

                        signx = 0;
                        lastsignx = signx;
                        signy = signx;
                        lastsigny = signx;

                        for (step = 0; step < lengthofvector; step++)
                        {
                            lastsignx = signx;
                            lastsigny = signy;
                            fx = G_finishimage01[px, py, 0];
                            fy = G_finishimage01[px, py, 1];
                            length = (float)System.Math.Sqrt(fx * fx + fy * fy);
                            signx = System.Math.Sign(fx);
                            signy = System.Math.Sign(fy);
                            if (length != 0.0f)
                            {
                                // The same step, negated, walks against the field; the margin and
                                // sign checks mirror the forward walk.
                                px = -(int)System.Math.Round((9.0f * fx / length)) + px;
                                py = -(int)System.Math.Round((9.0f * fy / length)) + py;
                                if ((px > lengthxminus10) || (py > lengthyminus10) || (px < 10) || (py < 10) || signx == (-lastsignx) && signy == (-lastsigny))
                                    break;
                                blackcount = 0;
                                for (dx = -2; dx < 3; dx++)
                                    for (dy = -2; dy < 3; dy++)
                                        if ((G_magimage01[px + dx, py + dy, 0] == 0) && (G_magimage01[px + dx, py + dy, 1] == 0) && (G_magimage01[px + dx, py + dy, 2] == 0))
                                            blackcount++;
                                if (blackcount == 25)
                                {
                                    G_magimage01[px, py, 0] = 128;
                                    G_magimage01[px, py, 1] = 0;
                                    G_magimage01[px, py, 2] = 128;
                                }
                            }
                        }

                    }
            }

            // Set before the overlay, as in StandardVectors.
            StandardVectorsCalculated = true;

            // The same colour-table overlay as in StandardVectors, drawn over the field lines.
            for (x = 0; x < G_inputlenghtx; x++)
            {
                for (y = 0; y < G_inputlenghty; y++)
                    if ((((G_inputimage00[x, y, 0] != 0) || (G_inputimage00[x, y, 1] != 0) || (G_inputimage00[x, y, 2] != 0))) && (((G_inputimage00[x, y, 0] != 255) || (G_inputimage00[x, y, 1] != 255) || (G_inputimage00[x, y, 2] != 255))))
                    {
                        for (row = 0; row < 372; row++)
                            if ((G_inputimage00[x, y, 0] == G_colorarray[row, 0]) && (G_inputimage00[x, y, 1] == G_colorarray[row, 1]) && (G_inputimage00[x, y, 2] == G_colorarray[row, 2]))
                            {
                                if ((x + G_X_Registration < 0) || (x + G_X_Registration >= G_inputlenghtx) || (y + G_Y_Registration < 0) || (y + G_Y_Registration >= G_inputlenghty)) break; //out of bounds                                        
                                G_magimage01[x + G_X_Registration, y + G_Y_Registration, 0] = G_inputimage00[x, y, 0]; //copy text to superimaged image
                                G_magimage01[x + G_X_Registration, y + G_Y_Registration, 1] = G_inputimage00[x, y, 1];
                                G_magimage01[x + G_X_Registration, y + G_Y_Registration, 2] = G_inputimage00[x, y, 2];
                                break;
                            }
                    }
            }
        }   

        /// <summary>
        /// Draws the same grid arrows as StandardVectors, but sets all three channels of each drawn
        /// pixel. The tail half gets 128,0,128 and the tip half 255,0,128, matching the colours of
        /// the field-line plot.
        /// </summary>
        public void StandardVectorsElectric(int gridspacing)
        {
            if (this.ValidInput == false) return;

            int x, y, step, ix, iy, row;
            int lengthxminus10 = G_inputlenghtx - 10;
            int lengthyminus10 = G_inputlenghty - 10;

            for (x = 0; x < G_inputlenghtx; x++)
            {
                for (y = 0; y < G_inputlenghty; y++)
                {
                    G_magimage01[x, y, 0] = 0;
                    G_magimage01[x, y, 1] = G_magimage01[x, y, 0];
                    G_magimage01[x, y, 2] = G_magimage01[x, y, 0];
                }
            }

            for (x = 0; x < G_inputlenghtx; x++)
            {
                for (y = 0; y < G_inputlenghty; y++)
                    if ((x % gridspacing == 0) && (y % gridspacing == 0))
                    {
                        float length;
                        float fx = G_finishimage01[x, y, 0];
                        float fy = G_finishimage01[x, y, 1];
                        length = (float)System.Math.Sqrt(fx * fx + fy * fy);
                        if (length != 0.0f)
                        {
                            // Half-length as in StandardVectors: 9 pixels at gridspacing 32, 4.5
                            // at gridspacing 16.
                            float dx = 9.0f * fx / length * (gridspacing / 32.0f);
                            float dy = 9.0f * fy / length * (gridspacing / 32.0f);
                            float px = dx + x;
                            float py = dy + y;
                            float mx = x - dx;
                            float my = y - dy;

                            int linesteps = (int)(21.0f * (gridspacing / 32.0f));
                            int arrowheadsplit = linesteps / 2;

                            if (px > 10.0f && px < lengthxminus10 && py > 10.0f && py < lengthyminus10 && mx > 10.0f && mx < lengthxminus10 && my > 10.0f && my < lengthyminus10)
                            {
                                for (step = 0; step < linesteps; step++)
                                {
                                    ix = (int)System.Math.Round((px * step / linesteps) + mx * (1.0f - (float)step / linesteps));
                                    iy = (int)System.Math.Round((py * step / linesteps) + my * (1.0f - (float)step / linesteps));
                                    if (ix > 10 && ix < lengthxminus10 && iy > 10 && iy < lengthyminus10)
                                    {
                                        // Only pure black pixels are drawn, so earlier arrows keep
                                        // their pixels where arrows overlap.
                                        if ((G_magimage01[ix, iy, 0] == 0) && (G_magimage01[ix, iy, 1] == 0) && (G_magimage01[ix, iy, 2] == 0) && (step < arrowheadsplit)) { G_magimage01[ix, iy, 0] = 128; G_magimage01[ix, iy, 1] = 0; G_magimage01[ix, iy, 2] = 128; }
                                        if ((G_magimage01[ix, iy, 0] == 0) && (G_magimage01[ix, iy, 1] == 0) && (G_magimage01[ix, iy, 2] == 0) && (step >= arrowheadsplit)) { G_magimage01[ix, iy, 0] = 255; G_magimage01[ix, iy, 1] = 0; G_magimage01[ix, iy, 2] = 128; }
                                    }

                                }
                            }
                        }
                    }
            }

            // Set after drawing and before the overlay, which ComboPlot requires.
            StandardVectorsCalculated = true;

            // Same overlay pass as in StandardVectors.
            for (x = 0; x < G_inputlenghtx; x++)
            {
                for (y = 0; y < G_inputlenghty; y++)
                    if ((((G_inputimage00[x, y, 0] != 0) || (G_inputimage00[x, y, 1] != 0) || (G_inputimage00[x, y, 2] != 0))) && (((G_inputimage00[x, y, 0] != 255) || (G_inputimage00[x, y, 1] != 255) || (G_inputimage00[x, y, 2] != 255))))
                    {
                        for (row = 0; row < 372; row++)
                            if ((G_inputimage00[x, y, 0] == G_colorarray[row, 0]) && (G_inputimage00[x, y, 1] == G_colorarray[row, 1]) && (G_inputimage00[x, y, 2] == G_colorarray[row, 2]))
                            {
                                if ((x + G_X_Registration < 0) || (x + G_X_Registration >= G_inputlenghtx) || (y + G_Y_Registration < 0) || (y + G_Y_Registration >= G_inputlenghty)) break; //out of bounds                                        
                                G_magimage01[x + G_X_Registration, y + G_Y_Registration, 0] = G_inputimage00[x, y, 0]; //copy text to superimaged image
                                G_magimage01[x + G_X_Registration, y + G_Y_Registration, 1] = G_inputimage00[x, y, 1];
                                G_magimage01[x + G_X_Registration, y + G_Y_Registration, 2] = G_inputimage00[x, y, 2];
                                break;
                            }
                    }
            }

        } 

        /// <summary>
        /// Builds two composites from the contour image and the vector image. It does nothing
        /// unless both IsopotentialsCalculated and StandardVectorsCalculated are set, and only then
        /// sets ComboPlotCalculated.
        /// </summary>
        public void ComboPlot()
        {
            if (this.ValidInput == false) return;

            if (IsopotentialsCalculated == true && StandardVectorsCalculated == true)
            {
                for (int x = 0; x < G_inputlenghtx; x++)
                {
                    for (int y = 0; y < G_inputlenghty; y++)
                    {
                        // Contour pixels take priority; the vector image shows through only where
                        // the contour pixel is pure black.
                        G_comboplot01[x, y, 0] = G_contourimage01[x, y, 0];
                        G_comboplot01[x, y, 1] = G_contourimage01[x, y, 1];
                        G_comboplot01[x, y, 2] = G_contourimage01[x, y, 2];

                        if (G_comboplot01[x, y, 0] == 0 && G_comboplot01[x, y, 1] == 0 && G_comboplot01[x, y, 2] == 0)
                        {
                            G_comboplot01[x, y, 0] = G_magimage01[x, y, 0];
                            G_comboplot01[x, y, 1] = G_magimage01[x, y, 1];
                            G_comboplot01[x, y, 2] = G_magimage01[x, y, 2];
                        }

                        // G_comboplot02 is the same composite with every pixel that is still black
                        // turned white, giving a white-background version.
                        G_comboplot02[x, y, 0] = G_comboplot01[x, y, 0];
                        G_comboplot02[x, y, 1] = G_comboplot01[x, y, 1];
                        G_comboplot02[x, y, 2] = G_comboplot01[x, y, 2];

                        if (G_comboplot02[x, y, 0] == 0 && G_comboplot02[x, y, 1] == 0 && G_comboplot02[x, y, 2] == 0)
                        {
                            G_comboplot02[x, y, 0] = 255;
                            G_comboplot02[x, y, 1] = 255;
                            G_comboplot02[x, y, 2] = 255;
                        }
                    }
                }

                ComboPlotCalculated = true;

            }
        } 

        /// <summary>
        /// Rewrites G_inputimage00 in place: each pixel whose colour is not a row of G_colorarray
        /// becomes pure black or pure white, whichever was more common in the image.
        /// </summary>
        public void CleanImage()
        {
            if (this.ValidInput == false) return;

            int x, y, row, matched;
            int iblack = 0, iwhite = 0;

            // Counts are taken in a full pass before any pixel changes, so the rewrite cannot
            // shift the majority partway through. Only exact pure black and pure white are
            // counted.
            for (x = 0; x < G_inputlenghtx; x++)
            {
                for (y = 0; y < G_inputlenghty; y++)
                {
                    if ((G_inputimage00[x, y, 0] == 0) && (G_inputimage00[x, y, 1] == 0) && (G_inputimage00[x, y, 2] == 0))
                        iblack++;
                    else if ((G_inputimage00[x, y, 0] == 255) && (G_inputimage00[x, y, 1] == 255) && (G_inputimage00[x, y, 2] == 255))
                        iwhite++;
                }
            }

            for (x = 0; x < G_inputlenghtx; x++)
            {
                for (y = 0; y < G_inputlenghty; y++)
                {
                    matched = 0;
                    // Pure black and pure white skip the lookup and keep matched at 0, so they are
                    // also rewritten to the majority background colour.
                    if ((G_inputimage00[x, y, 0] != 0 || G_inputimage00[x, y, 1] != 0 || G_inputimage00[x, y, 2] != 0) && (G_inputimage00[x, y, 0] != 255 || G_inputimage00[x, y, 1] != 255 || G_inputimage00[x, y, 2] != 255))
                        for (row = 0; row < 372; row++)
                            if ((G_inputimage00[x, y, 0] == G_colorarray[row, 0]) && (G_inputimage00[x, y, 1] == G_colorarray[row, 1]) && (G_inputimage00[x, y, 2] == G_colorarray[row, 2]))
                            {
                                matched++;
                                break;
                            }

                    // Table colours are left untouched; every other pixel, including pure black
                    // and white ones, is set to the majority colour.
                    if (matched == 0)
                    {
                        // Ties go to white; for example, 500 black and 500 white pixels cause
                        // unmatched pixels to become 255,255,255.
                        if (iblack > iwhite)
                        {
                            G_inputimage00[x, y, 0] = 0;
                            G_inputimage00[x, y, 1] = 0;
                            G_inputimage00[x, y, 2] = 0;
                        }
                        else
                        {
                            G_inputimage00[x, y, 0] = 255;
                            G_inputimage00[x, y, 1] = 255;
                            G_inputimage00[x, y, 2] = 255;
                        }
                    }

                }
            }
        } 

        /// <summary>
        /// Shuffles the array in place by swapping each position i with position r, which is i plus
        /// a random offset. With the offset drawn from 0 to n-i-1, each ordering is equally likely.
        /// An empty array leaves the loop unrun, and the generator is the shared _random field.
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
