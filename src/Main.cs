/*
 * Runs the main window of a magnetic field calculator. A 1280x1280 drawing of coloured magnets is
 * kept both as a displayed bitmap and as pic2mag.G_inputimage00, and WriteBitMap and UploadBitmap
 * copy pixels between the two. The field is computed by pic2mag on a BackgroundWorker while a
 * timer reports elapsed time and progress. Results land in G_finishimage01, and the plot methods
 * fill further arrays that are painted onto the displayed bitmap. LoadDisplay swaps in each new
 * displayed bitmap and disposes the ones it replaces. The pic2mag flags set the order: a field
 * before any plot, both plots before the combination, and all three before saving images.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.IO;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Media;
using System.Drawing.Drawing2D;
using System.Threading;
using Microsoft.Win32;
using System.Security.Principal;
using FieldCalc01.Properties;


namespace FieldCalc01 {


    public partial class Main : System.Windows.Forms.Form {

        /// <summary>
        /// The bitmap last handed to LoadDisplay, so it is normally the same object as
        /// viewer.Image. The next LoadDisplay disposes it, so code that needs its pixels later must
        /// copy it first, as ResetDrawFlag does.
        /// </summary>
        public Bitmap LoadedImage;                                                                         //Main Image
        /// <summary>
        /// Scratch bitmap. The plot handlers set it to LoadedImage and paint a result array
        /// straight into it, so at those points TempImage and LoadedImage are one object.
        /// </summary>
        public Bitmap TempImage;                                                                           //Temporary Image
        /// <summary>
        /// Snapshot of the drawing taken by SaveUndoBMP just before a shape is painted. Only one
        /// level is kept: each new shape replaces the snapshot and disposes the old one.
        /// </summary>
        public Bitmap UndoImage;
        /// <summary>
        /// Centred coordinates of the last queried point, with y positive upward. For example, a
        /// click at the viewer centre gives 0,0. Both values are written to and read from the
        /// exported data file.
        /// </summary>
        public int trackX, trackY;                                                                         //Current Mouse Position Coordinates
        /// <summary>
        /// These six values mirror the track bars. Main_Load pushes them into the bars, the
        /// ValueChanged handlers copy them back, and ExportData and ImportData store them in this
        /// fixed order.
        /// </summary>
        public int trackNumberPotentiallines = 100;                                                        //Default Physical Parameters
        public int trackPotentialWidth = 4;                                                                //Default Physical Parameters
        public int trackGridSize = 24;                                                                     //Default Physical Parameters
        public int trackDiscSize = 12;                                                                     //Default Physical Parameters
        /// <summary>
        /// Thickness in millimetres as shown on the SqaureSize bar. pic2mag receives this value
        /// minus one as G_Thickness.
        /// </summary>
        public int tracknumberlayers = 1;                                                                  //Default Physical Parameters
        public int trackMagneticDistance = 3;                                                              //Default Physical Parameters
        /// <summary>
        /// Count of ViewerMouseMove_Event runs that have started and not yet finished. The handler
        /// uses it to skip the preview when several runs overlap.
        /// </summary>
        public int movehandlersrunning;                                                                    //variable for Mouse Move Event
        /// <summary>
        /// Current paint colour as R, G, B in 0..255. The colour painted into the drawing is what
        /// each palette button stands for. Pure black (0,0,0) is the background colour and gets its
        /// own handling in SetDrawColor and in the move preview.
        /// </summary>
        public int[] paintcolorRGB = new int[3];                                                           //Drawing Colors
        /// <summary>
        /// drawdisctrigger and drawsquaretrigger select the drawing mode, and at most one is true
        /// at a time. drawundosave is set to true before each undo snapshot and cleared inside
        /// SaveUndoBMP.
        /// </summary>
        public bool drawsquaretrigger,drawdisctrigger, drawundosave;                                       //Flags for Mouse Draw Events
        /// <summary>
        /// Index of the built-in test image shown by a right-click on Create Drawing. It cycles
        /// from 1 to 15.
        /// </summary>
        public int testimagenumber;                                                                        //Resets Process Timer When Loading Images
        public bool slideshow = true;                                                                      //Flag to Exit App from 3d Window
        /// <summary>
        /// 1280 also appears as a literal in the Pic2Mag array, in messages and in the import length
        /// check, and 640, the centre, in many handlers; all of these must change together.
        /// </summary>
        public readonly int displaysize = 1280;

        /// <summary>
        /// Seconds of the running calculation, counted in 5-second steps by ProcessingTimerTick.
        /// ProcessingFinished reports it and then resets it to zero.
        /// </summary>
        private long processingtimer;

        /// <summary>
        /// Must be 1, 2, 4 or 6, because ProcessingDoWork only dispatches those counts.
        /// CalculateField refreshes it from the combo box before each run.
        /// </summary>
        private int numberofthreads = 4;

        //Bit Maps are saved as Pic2Mag arrays behind the scenes for faster multithreading

        private Pic2Mag pic2mag = new Pic2Mag(new byte[1280, 1280, 3], 3, 1);                              //Initialize G_inputimage00, distance 3, thickness 1



        /// <summary>
        /// InitializeComponent must run first so the controls exist. ClearAccumulator then resets
        /// pic2mag before Main_Load reads its centre values for the diagnostics labels.
        /// </summary>
        public Main() {
            InitializeComponent();
            pic2mag.ClearAccumulator();
        }



        
        /// <summary>
        /// Loads a PNG and makes it the current drawing. The file must be 24 or 32 bits per pixel
        /// and larger than 100x100. Any other size is letterboxed into 1280x1280 on black before it
        /// goes into pic2mag.
        /// </summary>
        private void OpenFile(object sender, System.EventArgs e) {

            // Leaves any active disc or square mode, so no preview stays painted on the display
            // while the dialog is open.
            ResetDrawFlag();

            try {

                OpenFileDialog ofd = new OpenFileDialog();
                
                ofd.Filter = "PNG|*.png";
                ofd.ValidateNames = true;
                ofd.Multiselect = false;
                using (ofd) {
                  ofd.Title = "Load Pic2Mag Image";
                  if (ofd.ShowDialog() == DialogResult.OK) {
                    Bitmap extrinsic = new Bitmap(ofd.FileName);
                    labelDiag_Time.Text = "Time -> open";
                    

                    // Bits per pixel of the loaded file. Only 24 and 32 pass; indexed or 16-bit
                    // formats get the message below.
                    int w = Image.GetPixelFormatSize(extrinsic.PixelFormat);
                
                    if ((w==24) || (w==32)) {
                         
                        // Both sides must exceed 100 pixels. A 100x400 image fails this test and
                        // falls through to the message at the else branch.
                        if ((extrinsic.Width>100)&&(extrinsic.Height>100)) {


                            //============= Resizes Extrinsic Picture to 1280x1280 ==============
                            if ((extrinsic.Width != displaysize) || (extrinsic.Height != displaysize)) {
                            
                                    // Scales the image to fit while keeping its aspect ratio. For
                                    // a 1920x1080 file, ratio = min(1280/1920, 1280/1080) =
                                    // 0.6667, giving 1280x720, which is drawn at y = (1280-720)/2
                                    // = 280 between black bars.
                                    float maxWidth = displaysize, maxHeight = displaysize;

                                    SolidBrush brush = new SolidBrush(Color.Black);
                                    Bitmap originalImage = new Bitmap(extrinsic);

                                    float ratio = Math.Min(maxWidth / originalImage.Width, maxHeight / originalImage.Height);

                                    Bitmap resizedImage = new Bitmap(
                                        (int)maxWidth, (int)maxHeight,
                                        PixelFormat.Format24bppRgb
                                    );

                                    using (Graphics g = Graphics.FromImage(resizedImage)) {
                                        // Nearest-neighbour scaling with no smoothing keeps every
                                        // output pixel one of the source colours. This way,
                                        // resizing creates no blended colours along magnet edges.
                                        g.InterpolationMode = InterpolationMode.NearestNeighbor;
                                        g.SmoothingMode = SmoothingMode.None;

                                        int newWidth = (int)(originalImage.Width * ratio);
                                        int newHeight = (int)(originalImage.Height * ratio);

                                        // Fills the whole canvas with black first, so the
                                        // letterbox margins take the background colour.
                                        g.FillRectangle(brush, new RectangleF(0, 0, maxWidth, maxHeight));
                                        g.DrawImage(
                                            originalImage,
                                            (((int)maxWidth - newWidth) / 2), (((int)maxHeight - newHeight) / 2),
                                            newWidth, newHeight
                                        );
                                    }

                                        // The resized bitmap replaces extrinsic, and the
                                        // file-backed bitmap and its copy are disposed now that
                                        // they are no longer needed.
                                        Image original = extrinsic;
                                        extrinsic = resizedImage;
                                            if (original != null && original != extrinsic)
                                            original.Dispose();  
                                        originalImage.Dispose();

                                    brush.Dispose();
                                    
                            };

                            // Holds both for a file already at 1280x1280 and for one just resized,
                            // so every accepted file reaches this block.
                            if ((extrinsic.Width == displaysize) && (extrinsic.Height == displaysize)) {
                                using (WaitCursor w10 = new WaitCursor()) {
                                     
                                    // Discards any previous field so results from the last drawing
                                    // cannot be mixed with the new one.
                                    pic2mag.ClearAccumulator();
                                    // Copies the bitmap into the array. CleanImage then works on
                                    // the array, and WriteBitMap paints the array as CleanImage
                                    // left it back onto the bitmap, so the display shows exactly
                                    // what a calculation will read.
                                    this.UploadBitmap(extrinsic, pic2mag.G_inputimage00);
                                    pic2mag.CleanImage();
                                    this.WriteBitMap(extrinsic, pic2mag.G_inputimage00);
                                    // A 32-bit copy is shown: libgdiplus under Mono draws no
                                    // 24-bit bitmap on the screen.
                                    this.LoadDisplay(new Bitmap(extrinsic));
                                    // LoadDisplay received a copy, so the 24-bit bitmap can be
                                    // released here.
                                    extrinsic.Dispose();
                                }
                            };
                                                            
                        }

                        else {
                            MessageBox.Show("Looking for 1280x1280 - 24 Bit or 32 Bit Color PNG Files", "Pic2Mag's Field Calculator");
                        }
                    
                    }
                
                    else {
                        MessageBox.Show("Looking for 1280x1280 - 24 Bit or 32 Bit Color PNG Files", "Pic2Mag's Field Calculator");
                    };
                                       
                  };
                };  //ofd disposed
                
            }

            catch (Exception ex) {
                // Any exception, such as an unreadable file or a GDI+ failure, is only reported;
                // the form stays open and usable.
                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }




    
        /// <summary>
        /// Fills the thread choices, sets the track bar ranges and defaults, and initialises the
        /// diagnostics labels. It then loads the title screen as the first drawing and sets button
        /// colours, icons, texts and tooltips.
        /// </summary>
        private void Main_Load(object sender, EventArgs e) {

            //=========================== Setup Calculation Thread Numbers ===========================

            ThreadNumber.Items.Add("  1 Threads");
            // CalculateField compares the selected item against these exact strings, including the
            // two leading spaces. Any change to a text must be made in both places.
            ThreadNumber.Items.Add("  2 Threads");
            ThreadNumber.Items.Add("  4 Threads");
            ThreadNumber.Items.Add("  6 Threads");

            // Preselects four threads, matching the initial value of numberofthreads.
            ThreadNumber.SelectedItem = "  4 Threads";
            ThreadNumber.BackColor = Color.PowderBlue;

            //========================== Default Physical Parameters ==========================

            tracknumber.Minimum = 50;
            // Setting Value to a new number raises ValueChanged. The handler then runs and writes
            // the bar's label, so those labels need no separate initialisation here.
            tracknumber.Maximum = 150;
            tracknumber.TickFrequency = 10;
            tracknumber.Value = trackNumberPotentiallines;

            trackwidth.Minimum = 1;
            trackwidth.Maximum = 10;
            trackwidth.TickFrequency = 1;
            trackwidth.LargeChange = 2;
            trackwidth.Value = trackPotentialWidth;

            // Range 10..50. This value becomes the grid argument passed to StandardVectors and
            // StandardVectorsStream.
            GridSize.Minimum = 10;
            GridSize.Maximum = 50;
            GridSize.TickFrequency = 5;
            GridSize.Value = trackGridSize;

            // Range 4..80 pixels. The same value sets both the disc diameter and the square side
            // when drawing.
            DiscSize.Minimum = 4;
            DiscSize.Maximum = 80;
            DiscSize.TickFrequency = 8;
            DiscSize.SmallChange = 2;
            DiscSize.LargeChange = 4;
            DiscSize.Value = trackDiscSize;

            // Range 1..120 mm of thickness. SquareSize_Event resets every calculated result
            // whenever the value really changes.
            SqaureSize.Minimum = 1;
            SqaureSize.Maximum = 120;
            SqaureSize.TickFrequency = 12;
            SqaureSize.SmallChange = 1;
            SqaureSize.LargeChange = 5;
            SqaureSize.Value = tracknumberlayers;

            // Range 1..30 mm. MagnetDistance_Event only acts when the value differs from
            // trackMagneticDistance, and at load it starts equal at 3, so the label is filled
            // explicitly further down.
            MagnetDistance.Minimum = 1;
            MagnetDistance.Maximum = 30;
            MagnetDistance.TickFrequency = 5;
            MagnetDistance.Value = trackMagneticDistance;


            //========================== Default Diagnostics ==========================

            labelDiag_I.Text = "I:" + (pic2mag.G_finishimage01[640, 640, 0]).ToString("0.####E+0");
            labelDiag_J.Text = "J:" + (pic2mag.G_finishimage01[640, 640, 1]).ToString("0.####E+0");
            labelDiag_K.Text = "K:" + (pic2mag.G_finishimage01[640, 640, 2]).ToString("0.####E+0");

            labelDiag_I.BackColor = Color.Aqua;
            labelDiag_J.BackColor = Color.Aqua;
            labelDiag_K.BackColor = Color.Aqua;
            labelDiag_Time.Text = "Time -> 00:00";
            labelDiag_Time.BackColor = Color.Aqua;

            labelXY.Text = "X:0 Y:0";
            textBoxXY.Text = "X,Y";
            labelXY.BackColor = Color.Aqua;
            textBoxXY.BackColor = Color.Aqua;

            // Written here because MagnetDistance_Event does nothing while the bar and
            // trackMagneticDistance hold the same value.
            labelMagnetDistance.Text = "Distance " + trackMagneticDistance.ToString() + "mm";



            //========================== Main Equations Default Image ==========================
            
            LoadedImage = new Bitmap(Resources.pic2magtitlescreen07);
            // Start-up bitmaps. UndoImage must exist before the first undo, or DrawUndo_Event
            // would have no snapshot to restore.
            TempImage = new Bitmap(Resources.blank);
            UndoImage = new Bitmap(Resources.blank);
            // Puts the title screen into the array without CleanImage, so the first drawing is the
            // title screen exactly as stored in the resources.
            UploadBitmap(LoadedImage, pic2mag.G_inputimage00);
            LoadDisplay(LoadedImage);
            
            //========================== Drawing default Colors Panel ==========================

            paintcolorRGB[0] = 0;
            paintcolorRGB[1] = 0;
            paintcolorRGB[2] = 255;
            // Routes the start colour through SetDrawColor so the shape buttons also pick up its
            // back and text colours.
            SetDrawColor(paintcolorRGB[0], paintcolorRGB[1], paintcolorRGB[2]);

            DrawDisc.BackColor = Color.FromArgb(0, 0, 255);
            DrawSquare.BackColor = Color.FromArgb(0, 0, 255);
            
            // Each palette button is coloured with the RGB value its handler passes to
            // SetDrawColor. Changing a colour means changing both places.
            DrawUndo.BackColor = Color.FromArgb(255, 255, 255);
            DrawUp.BackColor = Color.FromArgb(255, 255, 128);
            DrawUpperLeft.BackColor = Color.FromArgb(255, 128, 255);
            DrawUpperRight.BackColor = Color.FromArgb(255, 128, 0);
            DrawLeft.BackColor = Color.FromArgb(0, 255, 0);
            DrawRight.BackColor = Color.FromArgb(0, 255, 255);
            DrawLowerLeft.BackColor = Color.FromArgb(128, 64, 0);
            DrawLowerRight.BackColor = Color.FromArgb(128, 0, 255);
            DrawDown.BackColor = Color.FromArgb(0, 128, 64);
            DrawNorth.BackColor = Color.FromArgb(255, 0, 0);
            DrawSouth.BackColor = Color.FromArgb(0, 0, 255);
            DrawBackGround.ForeColor = Color.FromArgb(255, 255, 255);
            DrawBackGround.BackColor = Color.FromArgb(0, 0, 0);
            

            //========================== Button Tool Tips initialization ==========================

            ToolTip Plot3dTip = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };
            // Every ToolTip here uses the same delays in milliseconds: 1900 before showing, 3700
            // visible, 2500 between controls. One instance can serve many controls, as Plot3dTip19
            // does further down.
            ToolTip Plot3dTip2 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };
            ToolTip Plot3dTip3 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };
            ToolTip Plot3dTip4 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };

            ToolTip Plot3dTip5 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };
            ToolTip Plot3dTip6 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };

            ToolTip Plot3dTip7 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };

            ToolTip Plot2d = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };

            ToolTip Plot3dTip8 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };
            ToolTip Plot3dTip9 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };

            ToolTip Plot3dTip10 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };
           
            ToolTip Plot3dTip11 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };

            ToolTip Plot3dTip12 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };

            ToolTip Plot3dTip13 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };

            ToolTip Plot3dTip14 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };

            ToolTip Plot3dTip15 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };

            ToolTip Plot3dTip16 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };

            ToolTip Plot3dTip17 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };
            
            ToolTip Plot3dTip18 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };

            ToolTip Plot3dTip19 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };

            ToolTip Plot3dTip20 = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };

            ToolTip Enter3dp = new ToolTip() {
                AutoPopDelay = 3700, InitialDelay = 1900, ReshowDelay = 2500,
                ShowAlways = true, ToolTipTitle = ""
            };
            // The 3D button gets its own tooltip and a warning colour.
            Enter3dp.SetToolTip(Enter3dFormButton, "Special 3d Processing Mode, Not Normally Used");
            Enter3dFormButton.BackColor = Color.Tomato;

            Plot3dTip20.SetToolTip(ThreadNumber, "Pick the Number of Processing Threads for Your CPU");
                                   

            Plot3dTip.SetToolTip(OpenFileButton, "Read a Pic2Mag PNG file");
            // Button images come from the project resources; image and text are aligned to
            // opposite sides so both fit.
            OpenFileButton.Image = Resources.open;
            OpenFileButton.ImageAlign = ContentAlignment.MiddleLeft;
            OpenFileButton.TextAlign = ContentAlignment.MiddleRight;
            OpenFileButton.Text = "Open  " + System.Environment.NewLine + "File  ";
            OpenFileButton.BackColor = Color.DarkTurquoise;



            Plot3dTip2.SetToolTip(CreateDrawing, "Make a New Blank Drawing");
            CreateDrawing.Image = Resources.create;
            CreateDrawing.ImageAlign = ContentAlignment.MiddleLeft;
            CreateDrawing.TextAlign = ContentAlignment.MiddleRight;
            CreateDrawing.Text = "Create " + System.Environment.NewLine + "Drawing";
            CreateDrawing.BackColor = Color.DarkTurquoise;
            


            Plot3dTip3.SetToolTip(CalcVectors, "Compute the Magnetic Vectors, can take 3~10 minutes");
            CalcVectors.Image = Resources.calculatevector;
            CalcVectors.ImageAlign = ContentAlignment.MiddleLeft;
            CalcVectors.TextAlign = ContentAlignment.MiddleRight;
            CalcVectors.Text = "Calc " + System.Environment.NewLine +
                               "Vector" + System.Environment.NewLine +
                               "Field ";
            CalcVectors.BackColor = Color.Violet;


            Plot3dTip4.SetToolTip(PlotIsoLines, "Plot the Equal Potential Lines");
            PlotIsoLines.Image = Resources.isopotential;
            PlotIsoLines.ImageAlign = ContentAlignment.MiddleLeft;
            PlotIsoLines.TextAlign = ContentAlignment.MiddleRight;
            PlotIsoLines.Text = "Plot  " + System.Environment.NewLine +
                                "IsoLines";
            PlotIsoLines.BackColor = Color.PeachPuff;
            

            Plot3dTip5.SetToolTip(PlotDirectional, "Plot the Directional Vectors (Compass Needles)");
            PlotDirectional.Image = Resources.compass_outline;
            PlotDirectional.ImageAlign = ContentAlignment.MiddleLeft;
            PlotDirectional.TextAlign = ContentAlignment.MiddleRight;
            PlotDirectional.Text = "Plot  " + System.Environment.NewLine +
                                   "Compass" + System.Environment.NewLine +
                                   "Needles";
            PlotDirectional.BackColor = Color.PeachPuff;

            
            Plot3dTip6.SetToolTip(PlotISODirectional, "Show both the Equal Potential Lines and Directional Vectors");
            PlotISODirectional.Image = Resources.terraincompass;
            PlotISODirectional.ImageAlign = ContentAlignment.TopCenter ;
            PlotISODirectional.TextAlign= ContentAlignment.BottomCenter;
            PlotISODirectional.Text = "Show Both";
            PlotISODirectional.BackColor = Color.PeachPuff;

     
            Plot3dTip7.SetToolTip(DrawDisc, "Draw a Round Magnet");
            DrawDisc.Image = Resources.circle;
            DrawDisc.ImageAlign = ContentAlignment.MiddleLeft;
            DrawDisc.TextAlign = ContentAlignment.MiddleRight;
            DrawDisc.Text = "Draw Disc";

            Plot2d.SetToolTip(DrawSquare, "Draw a Square Magnet");
            DrawSquare.Image = Resources.square;
            DrawSquare.ImageAlign = ContentAlignment.MiddleLeft;
            DrawSquare.TextAlign = ContentAlignment.MiddleRight;
            DrawSquare.Text = "Draw Cube";

            // The tooltips on the palette buttons give the direction each drawing colour stands
            // for, such as North for +Z out of the page and South for -Z into it.
            Plot3dTip8.SetToolTip(DrawNorth, "Magnetic Moment Out of Page, Towards the Viewer : +Z Direction");
            DrawNorth.Image = Resources.north;
            DrawNorth.ImageAlign = ContentAlignment.TopCenter;
            DrawNorth.TextAlign = ContentAlignment.BottomCenter;
            DrawNorth.Text = "North";

            Plot3dTip9.SetToolTip(DrawSouth, "Magnetic Moment Into Page, Away from Viewer : -Z Direction");
            DrawSouth.Image = Resources.south;
            DrawSouth.ImageAlign = ContentAlignment.TopCenter;
            DrawSouth.TextAlign = ContentAlignment.BottomCenter;
            DrawSouth.Text = "South";

            Plot3dTip10.SetToolTip(DrawUndo, "Erase the Last Drawn Magnet");
            DrawUndo.Image = Resources.undo;
            DrawUndo.ImageAlign = ContentAlignment.MiddleLeft;
            DrawUndo.TextAlign = ContentAlignment.MiddleRight;
            DrawUndo.Text = "Undo Draw ";          

            Plot3dTip11.SetToolTip(DrawUp, "Magnetic Moment in the Screen Up Direction, 12 O'clock : 0 Degrees : 0 π");
            DrawUp.Image = Resources.up;
            DrawUp.ImageAlign = ContentAlignment.MiddleLeft;
            DrawUp.TextAlign = ContentAlignment.MiddleRight;
            DrawUp.Text = "UP     ";

            Plot3dTip12.SetToolTip(DrawUpperLeft, "Magnetic Moment in the Screen Upper Left Direction, 10:30 O'clock : 315 Degrees : 7π/4");
            DrawUpperLeft.Image = Resources.arrow_top_left;
            DrawUpperLeft.ImageAlign = ContentAlignment.TopCenter;
            DrawUpperLeft.TextAlign = ContentAlignment.BottomCenter;
            DrawUpperLeft.Text = "Upper Left";

            Plot3dTip13.SetToolTip(DrawUpperRight, "Magnetic Moment in the Screen Upper Right Direction, 1:30 O'clock : 45 Degrees : π/4");
            DrawUpperRight.Image = Resources.arrow_top_right;
            DrawUpperRight.ImageAlign = ContentAlignment.TopCenter;
            DrawUpperRight.TextAlign = ContentAlignment.BottomCenter;
            DrawUpperRight.Text = "Upper Right";

            Plot3dTip14.SetToolTip(DrawLeft, "Magnetic Moment in the Screen Left Direction, 9 O'clock : 270 Degrees : 3π/2");
            DrawLeft.Image = Resources.arrow_left;
            DrawLeft.ImageAlign = ContentAlignment.TopCenter;
            DrawLeft.TextAlign = ContentAlignment.BottomCenter;
            DrawLeft.Text = "Left";

            Plot3dTip15.SetToolTip(DrawRight, "Magnetic Moment in the Screen Right Direction, 3 O'clock : 90 Degrees : π/2");
            DrawRight.Image = Resources.arrow_right;
            DrawRight.ImageAlign = ContentAlignment.TopCenter;
            DrawRight.TextAlign = ContentAlignment.BottomCenter;
            DrawRight.Text = "Right";

            Plot3dTip16.SetToolTip(DrawLowerLeft, "Magnetic Moment in the Screen Lower Left Direction, 7:30 O'clock : 225 Degrees : 5π/4");
            DrawLowerLeft.Image = Resources.arrow_bottom_left;
            DrawLowerLeft.ImageAlign = ContentAlignment.TopCenter;
            DrawLowerLeft.TextAlign = ContentAlignment.BottomCenter;
            DrawLowerLeft.Text = "Lower Left";
            

            Plot3dTip17.SetToolTip(DrawLowerRight,   "Magnetic Moment in the Screen Lower Right Direction, 4:30 O'clock : 135 Degrees : 3π/4");
            DrawLowerRight.Image = Resources.arrow_bottom_right;
            DrawLowerRight.ImageAlign = ContentAlignment.TopCenter;
            DrawLowerRight.TextAlign = ContentAlignment.BottomCenter;
            DrawLowerRight.Text = "Lower Right";

            Plot3dTip18.SetToolTip(DrawDown, "Magnetic Moment in the Screen Down Direction, 6 O'clock : 180 Degrees : 1 π");
            DrawDown.Image = Resources.down;
            DrawDown.ImageAlign = ContentAlignment.MiddleLeft;
            DrawDown.TextAlign = ContentAlignment.MiddleRight;
            DrawDown.Text = "Down     ";           

            labelGridSize.BackColor = Color.PowderBlue;
            labelMagnetDistance.BackColor = Color.PowderBlue;
            labelNumPotLines.BackColor = Color.PowderBlue;
            labelPotWidth.BackColor = Color.PowderBlue;
            labelSizeOfDisc.BackColor = Color.PowderBlue;
            labelSquareSize.BackColor = Color.PowderBlue;

            
            Plot3dTip19.SetToolTip(DrawBackGround, "Draw Background Color, for Example to Make a Ring Magnet Shape");

            // A single ToolTip instance is reused for the track bars and the right-hand controls.
            Plot3dTip19.SetToolTip(tracknumber, "Set the Number of Equal Potential Lines to Plot");
            tracknumber.BackColor = Color.PowderBlue;

            Plot3dTip19.SetToolTip(trackwidth, "Set the Width of Equal Potential Lines");
            trackwidth.BackColor = Color.PowderBlue;

            Plot3dTip19.SetToolTip(GridSize, "Set the Length of Each Directional Vector");
            GridSize.BackColor = Color.PowderBlue;
            
            Plot3dTip19.SetToolTip(DiscSize, "Set the Diameter of the Next Round Magnet");
            DiscSize.BackColor = Color.PowderBlue;

            Plot3dTip19.SetToolTip(SqaureSize, "Number of Layers to Process, Requires Recalculation of the Vector Field, More Layers Require More Time");
            SqaureSize.BackColor = Color.PowderBlue;

            Plot3dTip19.SetToolTip(MagnetDistance, "Set the Viewing Distance to the Magnetic Surface, Requires Recalculation of the Vector Field");
            MagnetDistance.BackColor = Color.PowderBlue;

            
            Plot3dTip19.SetToolTip(textBoxXY, "Query/Set X,Y Coordinates, can be used to Show Vector Values or Draw Magnets");
            Plot3dTip19.SetToolTip(labelXY, "X,Y Coordinates of Last Mouse Click");
            Plot3dTip19.SetToolTip(PictureBoxZoom, "Zoomed View of Last Mouse Click");

            
            Plot3dTip19.SetToolTip(DataClear, "Clear Vector Fields from Memory");
            DataClear.Image = Resources.cleardata;
            DataClear.ImageAlign = ContentAlignment.MiddleLeft;
            DataClear.TextAlign = ContentAlignment.MiddleRight;
            DataClear.Text = "Clear   ";
            DataClear.BackColor = Color.Tomato;

            
     
            Plot3dTip19.SetToolTip(AddDataButton, "Add Two Vector Fields Together, One Field from Memory and One Field from Previously Saved File");
            AddDataButton.Image = Resources.adddata;
            AddDataButton.ImageAlign = ContentAlignment.MiddleLeft;
            AddDataButton.TextAlign = ContentAlignment.MiddleRight;
            AddDataButton.Text = "Add    ";
            AddDataButton.BackColor = Color.SkyBlue;

            Plot3dTip19.SetToolTip(ImportDataButton, "Load Previously Saved Vector Fields");
            ImportDataButton.Image = Resources.import;
            ImportDataButton.ImageAlign = ContentAlignment.MiddleLeft;
            ImportDataButton.TextAlign = ContentAlignment.MiddleRight;
            ImportDataButton.Text = "Import  ";
            ImportDataButton.BackColor = Color.DarkTurquoise;

            Plot3dTip19.SetToolTip(ExportDataButton, "Save Computed Vector Fields for Later Use");
            ExportDataButton.Image = Resources.export;
            ExportDataButton.ImageAlign = ContentAlignment.MiddleLeft;
            ExportDataButton.TextAlign = ContentAlignment.MiddleRight;
            ExportDataButton.Text = "Export  ";
            ExportDataButton.BackColor = Color.SpringGreen;

            Plot3dTip19.SetToolTip(SaveImagesButton, "Save Original Drawing and Plots");
            SaveImagesButton.Image = Resources.save;
            SaveImagesButton.ImageAlign = ContentAlignment.MiddleLeft;
            SaveImagesButton.TextAlign = ContentAlignment.MiddleRight;
            SaveImagesButton.Text = "Save   ";
            SaveImagesButton.BackColor = Color.SpringGreen;

            Plot3dTip19.SetToolTip(ExitAppButton, "Exit Pic2Mag's Field Calculator");
            ExitAppButton.Text = "Exit";
            ExitAppButton.BackColor = Color.Tomato;



            // Sets the window icon from the resources and repaints so the new button colours and
            // images show at once.
            this.Icon = Resources.pic2magfieldcalc;
            this.Refresh();
        }
        






        /// <summary>
        /// Starts the field calculation on the background worker if no field is calculated yet.
        /// While it runs, the drawing controls are disabled and the timer shows progress;
        /// ProcessingFinished undoes all of this.
        /// </summary>
        private void CalculateField(object sender, System.EventArgs e) {

            //========================== Get Processing Thread Numbers ==========================
            if ((string)ThreadNumber.SelectedItem == "  1 Threads") {
                // If no item matches, numberofthreads keeps its previous value.
                numberofthreads = 1;
            }
            if ((string)ThreadNumber.SelectedItem == "  2 Threads") {
                numberofthreads = 2;
            }
            if ((string)ThreadNumber.SelectedItem == "  4 Threads") {
                numberofthreads = 4;
            }
            if ((string)ThreadNumber.SelectedItem == "  6 Threads") {
                numberofthreads = 6;
            }

            ResetDrawFlag();
            // The button starts yellow, and each timer tick toggles it between yellow and light
            // green while the worker runs.
            CalcVectors.BackColor = Color.Yellow;
            // When the field is already calculated, nothing is recomputed. Thickness, distance,
            // drawing and clearing reset this flag, which makes a new run possible.
            if (pic2mag.FieldCalculated==false) {                
                // Disabling the button keeps a second click from calling RunWorkerAsync on a busy
                // worker, which would throw InvalidOperationException.
                CalcVectors.Enabled = false;
                EnableDrawingControls(false);
                // Rebuilds the display from the array and copies it back, so array and displayed
                // bitmap hold the same pixels when the worker starts reading.
                TempImage = new Bitmap(Resources.blank);               
                WriteBitMap(TempImage, pic2mag.G_inputimage00);
                LoadDisplay(TempImage);
                labelDiag_Time.Text = "Time -> wait";
                UploadBitmap(TempImage, pic2mag.G_inputimage00);
                // Ticks every 5000 ms, which is why ProcessingTimerTick adds 5 seconds per tick.
                ProcessingTimer.Enabled = true;
                // ProcessingDoWork runs on a thread-pool thread. ProcessingFinished is raised back
                // on the UI thread because the worker was started from it.
                ProcessingBackGroundThread.RunWorkerAsync();    
            }
        }    



        /// <summary>
        /// Called with false just before the worker starts and with true in ProcessingFinished.
        /// </summary>
        private void EnableDrawingControls(bool enabled) {
            // The worker reads the drawing and the thickness and distance, and writes the field,
            // so every control that changes one of them is off while it runs.
            foreach (Control control in new Control[] { OpenFileButton, CreateDrawing, DrawDisc, DrawSquare, DrawUndo, SqaureSize, MagnetDistance, ImportDataButton, AddDataButton, DataClear }) {
                control.Enabled = enabled;
            }
        }






        /// <summary>
        /// Asks for confirmation. Application.Exit then closes every open form of the application,
        /// not just this one.
        /// </summary>
        private void ExitApplication(object sender, System.EventArgs e) {
            ResetDrawFlag();           
            if (System.Windows.Forms.MessageBox.Show("Close Field Calculator?", "Pic2Mag's Field Calculator", MessageBoxButtons.YesNo,
                 System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                Application.Exit();
            }
        }
        




        /// <summary>
        /// Writes the drawing, the field and the settings to a binary file. The layout is: int 1,
        /// int 1280, then 1280*1280*3 colour bytes, then the field components, then eleven ints,
        /// then three strings. ImportData and AddData read this same sequence and accept only the
        /// exact total size, so any change here must be made there too.
        /// </summary>
        private void ExportData(object sender, EventArgs e) {

            ResetDrawFlag();

            // Exporting is refused until a field exists, whether calculated or imported.
            if (pic2mag.FieldCalculated) {

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "Save Vector Field Data";
                sfd.Filter = "Binary Files (*.bin)|*.bin";

                if (sfd.ShowDialog() == DialogResult.OK) {

                    if (File.Exists(sfd.FileName)) {
                        File.Delete(sfd.FileName);
                    }
                    using (BinaryWriter writer = new BinaryWriter(File.Open(sfd.FileName, FileMode.Create))) {
                        // Header of two ints. The readers skip both values without checking them.
                        writer.Write(1);
                        writer.Write(displaysize);
                        for (int n = 0; n < displaysize; n++) {
                            for (int m = 0; m < displaysize; m++) {
                                // The outer loop runs over n and the inner over m, giving the
                                // order pixel [0,0], [0,1] and so on, with the three channels in
                                // index order. The readers use the same nesting.
                                writer.Write(pic2mag.G_inputimage00[n, m, 0]);
                                writer.Write(pic2mag.G_inputimage00[n, m, 1]);
                                writer.Write(pic2mag.G_inputimage00[n, m, 2]);
                            }
                        }
                        for (int n = 0; n < displaysize; n++) {
                            for (int m = 0; m < displaysize; m++) {
                                // The field components follow in the same n, m, channel order.
                                // ImportData reads each back with ReadSingle.
                                writer.Write(pic2mag.G_finishimage01[n, m, 0]);
                                writer.Write(pic2mag.G_finishimage01[n, m, 1]);
                                writer.Write(pic2mag.G_finishimage01[n, m, 2]);
                            }
                        }

                        // Eleven settings, 44 bytes, in the exact order ImportData assigns them.
                        writer.Write(trackNumberPotentiallines);
                        writer.Write(trackPotentialWidth);
                        writer.Write(trackGridSize);
                        writer.Write(trackDiscSize);
                        writer.Write(tracknumberlayers);
                        writer.Write(trackMagneticDistance);
                        writer.Write(trackX);
                        writer.Write(trackY);
                        writer.Write(paintcolorRGB[0]);
                        writer.Write(paintcolorRGB[1]);
                        writer.Write(paintcolorRGB[2]);
                        // BinaryWriter prefixes each string with its encoded length. These strings
                        // make up the 248 trailing bytes counted in the import size check, so
                        // editing any of them changes the accepted file size.
                        writer.Write("    Pic2Mag FieldCalc Version 1.0, All Rights Reserved, Garnono Talvovex 05/25/2019    ");
                        writer.Write("    (planck time)*(ampere)/((elementary charge)*(fine structure constant)^(coth(7^(19/49)/pi^4)/4))=1    ");
                        writer.Write("    thank you god from this unworthy vessel. amen    ");
                        writer.Close();
                    };    
                };
            }

            else {
                // Shown when no field exists yet.
                MessageBox.Show("The Vector Field needs to be Calculated before Saving a Binary File", "Pic2Mag's Field Calculator");
            }
        }



        





        /// <summary>
        /// Replaces the drawing, the field and the settings with the contents of an exported file.
        /// Only the field counts as calculated afterwards; every plot must be redrawn.
        /// </summary>
        private void ImportData(object sender, EventArgs e) {

            ResetDrawFlag();

            Bitmap tempimage_ = new Bitmap(Resources.blank);

            try {
                OpenFileDialog ofd = new OpenFileDialog() {
                    Filter = "Binary Files (*.bin)|*.bin",
                    ValidateNames = true, Multiselect = false
                };
                
                using (ofd) {
                   ofd.Title = "Load Vector Field Data";
                   if (ofd.ShowDialog() == DialogResult.OK) {
                       FileInfo fi = new FileInfo(ofd.FileName);                      
                       // Only files of exactly 24576300 bytes are accepted. That total is 8 header
                       // bytes, plus 1280*1280*3 = 4,915,200 colour bytes, plus 1280*1280*3*4 =
                       // 19,660,800 bytes of single-precision field components, plus 44 bytes for
                       // the eleven int settings, plus the remaining 248 bytes taken by the three
                       // trailing strings with their length prefixes.
                       if (fi.Length == 24576300) {

                           // State is cleared before reading. If the read fails partway, the
                           // arrays are left partly overwritten and FieldCalculated stays false.
                           pic2mag.ClearAccumulator();
                           pic2mag.FieldCalculated = false;
                           pic2mag.IsopotentialsCalculated = false;
                           pic2mag.StandardVectorsCalculated = false;
                           pic2mag.ScalarFieldCalculated = false;
                           pic2mag.ComboPlotCalculated = false;

                           using (BinaryReader reader = new BinaryReader(File.Open(ofd.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))) {
                               // Skips the version and size ints; only the total file length was
                               // validated.
                               reader.ReadInt32();
                               reader.ReadInt32();
                               for (int n = 0; n < displaysize; n++) {
                                   for (int m = 0; m < displaysize; m++) {
                                       // Colour bytes in the same n, m, channel order ExportData
                                       // used.
                                       pic2mag.G_inputimage00[n, m, 0] = reader.ReadByte();
                                       pic2mag.G_inputimage00[n, m, 1] = reader.ReadByte();
                                       pic2mag.G_inputimage00[n, m, 2] = reader.ReadByte();
                                   }
                               }
                               for (int n = 0; n < displaysize; n++) {
                                   for (int m = 0; m < displaysize; m++) {
                                       pic2mag.G_finishimage01[n, m, 0] = reader.ReadSingle();
                                       pic2mag.G_finishimage01[n, m, 1] = reader.ReadSingle();
                                       pic2mag.G_finishimage01[n, m, 2] = reader.ReadSingle();
                                   }
                               }

                               // Settings in the order ExportData wrote them.
                               trackNumberPotentiallines = reader.ReadInt32();
                               trackPotentialWidth = reader.ReadInt32();
                               trackGridSize = reader.ReadInt32();
                               trackDiscSize = reader.ReadInt32();
                               tracknumberlayers = reader.ReadInt32();
                               trackMagneticDistance = reader.ReadInt32();
                               trackX = reader.ReadInt32();
                               trackY = reader.ReadInt32();
                               paintcolorRGB[0] = reader.ReadInt32();
                               paintcolorRGB[1] = reader.ReadInt32();
                               paintcolorRGB[2] = reader.ReadInt32();
                               reader.Close();

                               // Set before the track bars below are updated, so their handlers
                               // see the imported field as already calculated.
                               pic2mag.FieldCalculated = true;                             
                               
                               // Paints the imported drawing onto a blank bitmap and shows it.
                               // LoadDisplay disposes the previous display.
                               WriteBitMap(tempimage_, pic2mag.G_inputimage00);
                               LoadDisplay(tempimage_);
                               LoadedImage = tempimage_;

                               // Each assignment raises ValueChanged. trackNumberofPotential
                               // clears IsopotentialsCalculated. SquareSize_Event and
                               // MagnetDistance_Event compare against fields already set from the
                               // file, find no change, and so keep FieldCalculated true. A stored
                               // value outside a bar's range makes the assignment throw
                               // ArgumentOutOfRangeException, which the catch below reports.
                               tracknumber.Value = trackNumberPotentiallines;
                               trackwidth.Value = trackPotentialWidth;
                               GridSize.Value = trackGridSize;
                               DiscSize.Value = trackDiscSize;
                               SqaureSize.Value = tracknumberlayers;
                               MagnetDistance.Value = trackMagneticDistance;
                                                             
                               labelDiag_I.Text = "I:" + (pic2mag.G_finishimage01[640, 640, 0]).ToString("0.####E+0");
                               labelDiag_J.Text = "J:" + (pic2mag.G_finishimage01[640, 640, 1]).ToString("0.####E+0");
                               labelDiag_K.Text = "K:" + (pic2mag.G_finishimage01[640, 640, 2]).ToString("0.####E+0");
                               labelMagnetDistance.Text = "Distance " + trackMagneticDistance.ToString() + "mm";
                               // Same label wording that DiscSize_Event writes.
                               labelSizeOfDisc.Text = "Draw Size " + trackDiscSize.ToString();
                               labelSquareSize.Text = "Thickness " + tracknumberlayers.ToString() + "mm"; 
                               labelDiag_Time.Text = "Time -> impt";
                               labelXY.Text = "X:0 Y:0";
                               
                               // Zero-based thickness for pic2mag; a stored 1 mm becomes 0.
                               pic2mag.G_Thickness = tracknumberlayers-1;
                               pic2mag.G_Distance = trackMagneticDistance;
                           };
                   }
                   
                }
            }

            }
            catch (Exception error) {
                // Read errors and out-of-range settings are both reported here; whatever was
                // already loaded stays in place.
                MessageBox.Show(error.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        





        /// <summary>
        /// Writes five PNG files from the pic2mag arrays, all named after the chosen file: the
        /// drawing, the isolines, the directional plot, and the two combination plots.
        /// </summary>
        private void SaveImages(object sender, System.EventArgs e) {
            
            ResetDrawFlag();

            // Five blank bitmaps created up front. They are disposed at the end whether or not
            // anything is saved.
            Bitmap originalimage = new Bitmap(Resources.blank);
            Bitmap isoimage = new Bitmap(Resources.blank);
            Bitmap vectorimage = new Bitmap(Resources.blank);
            Bitmap comboimage = new Bitmap(Resources.blank);
            Bitmap combo2image = new Bitmap(Resources.blank);


            // All three plots must have been produced since the last reset of their flags.
            if ((pic2mag.IsopotentialsCalculated) && (pic2mag.StandardVectorsCalculated) && (pic2mag.ComboPlotCalculated)) {
                this.WriteBitMap(originalimage, pic2mag.G_inputimage00);
                // Contour array to the _iso file, vector array to _dir, combination arrays to _scr
                // and _prn.
                this.WriteBitMap(isoimage, pic2mag.G_contourimage01);
                this.WriteBitMap(vectorimage, pic2mag.G_magimage01);
                this.WriteBitMap(comboimage, pic2mag.G_comboplot01);
                this.WriteBitMap(combo2image, pic2mag.G_comboplot02);
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "Save Images";
                sfd.Filter = "Image Files (*.png)|*.png";
                if (sfd.ShowDialog() == DialogResult.OK) {
                    FileInfo fi = new FileInfo(sfd.FileName);
                    string tempstring = fi.Name;
                    // Drops the last four characters, the extension. For example, field.png gives
                    // field.png, field_iso.png, field_dir.png, field_scr.png and field_prn.png in
                    // the same folder.
                    string path1 = Path.Combine(fi.DirectoryName, tempstring.Substring(0, tempstring.Length - 4) + ".png");
                    string path2 = Path.Combine(fi.DirectoryName, tempstring.Substring(0, tempstring.Length - 4) + "_iso.png");
                    string path3 = Path.Combine(fi.DirectoryName, tempstring.Substring(0, tempstring.Length - 4) + "_dir.png");
                    string path4 = Path.Combine(fi.DirectoryName, tempstring.Substring(0, tempstring.Length - 4) + "_scr.png");
                    string path5 = Path.Combine(fi.DirectoryName, tempstring.Substring(0, tempstring.Length - 4) + "_prn.png");
                    // Any existing file of the same name is deleted, then written anew.
                    if (File.Exists(path1)) {
                        File.Delete(path1);
                    }
                    originalimage.Save(path1, ImageFormat.Png);
                    if (File.Exists(path2)) {
                        File.Delete(path2);
                    }
                    isoimage.Save(path2, ImageFormat.Png);
                    if (File.Exists(path3)) {
                        File.Delete(path3);
                    }
                    vectorimage.Save(path3, ImageFormat.Png);
                    if (File.Exists(path4)) {
                        File.Delete(path4);
                    }
                    comboimage.Save(path4, ImageFormat.Png);
                    if (File.Exists(path5)) {
                        File.Delete(path5);
                    }
                    combo2image.Save(path5, ImageFormat.Png);
                }
        }
            else {
                MessageBox.Show("All Three Plots; the Isolines, Directional, and Combination Plots need to be Calculated in order to Save the Files.", "Pic2Mag's Field Calculator");
            };
            originalimage.Dispose();
            isoimage.Dispose();
            vectorimage.Dispose();
            comboimage.Dispose();
            combo2image.Dispose();

        }


        



        /// <summary>
        /// Merges another exported file into the current state. The two drawings combine pixel by
        /// pixel wherever they do not overlap, and the field components are added together. On any
        /// overlap nothing changes.
        /// </summary>
        private void AddData (object sender, EventArgs e) {

            ResetDrawFlag();

            Bitmap tempimage_ = new Bitmap(Resources.blank);
            bool addedempty = false;
            bool presentempty = false;
            bool overlap = false;
            // Holds the other file's drawing until the overlap check has passed.
            byte[,,] addedimage = new byte[displaysize, displaysize, 3];

            try {
                OpenFileDialog ofd = new OpenFileDialog() {
                    Filter = "Binary Files (*.bin)|*.bin",
                    ValidateNames = true, Multiselect = false
                };      

                using (ofd) {
                   ofd.Title = "Add Two Vector Fields";
                   if (ofd.ShowDialog() == DialogResult.OK) {
                        FileInfo fi = new FileInfo(ofd.FileName);
                       // Same exact-size check as ImportData.
                       if (fi.Length == 24576300) {
                           
                               using (BinaryReader reader = new BinaryReader(File.Open(ofd.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))) {
                                   // Skips the two header ints.
                                   reader.ReadInt32();
                                   reader.ReadInt32();
                                   for (int n = 0; n < displaysize; n++) {
                                       for (int m = 0; m < displaysize; m++) {
                                         addedimage[n, m, 0] = reader.ReadByte();
                                         addedimage[n, m, 1] = reader.ReadByte();
                                         addedimage[n, m, 2] = reader.ReadByte();
                                       }
                                   };
                               // A pixel counts as empty when it is pure black or pure white.
                               // overlap is set, and never cleared, as soon as one pixel is
                               // non-empty in both drawings, even when the two colours are
                               // identical.
                               for (int n = 0; n < displaysize; n++) {
                                       // Example: a present pixel of (255,0,0) and an added pixel
                                       // of (0,0,255) at the same spot is an overlap. A present
                                       // black pixel against any added colour is not.
                                       for (int m = 0; m < displaysize; m++) {
                                        addedempty = false;
                                        presentempty = false;
                                        if ((addedimage[n, m, 0] == 0) && (addedimage[n, m, 1] == 0) && (addedimage[n, m, 2] == 0)) {
                                            addedempty = true;
                                           }
                                        if ((addedimage[n, m, 0] == 255) && (addedimage[n, m, 1] == 255) && (addedimage[n, m, 2] == 255)) {
                                            addedempty = true;
                                           }
                                        if ((pic2mag.G_inputimage00[n, m, 0] == 0) && (pic2mag.G_inputimage00[n, m, 1] == 0) && (pic2mag.G_inputimage00[n, m, 2] == 0)) {
                                            presentempty = true;
                                           }
                                        if ((pic2mag.G_inputimage00[n, m, 0] == 255) && (pic2mag.G_inputimage00[n, m, 1] == 255) && (pic2mag.G_inputimage00[n, m, 2] == 255)) {
                                            presentempty = true;
                                           }
                                        if ((addedempty == false)&&(presentempty == false)) {
                                        overlap = true;
                                           }
                                       }
                                   };
                                

                                // On overlap the reader is disposed by the using without reading
                                // the field section, and the current state is left untouched.
                                if (overlap == true) {
                                    MessageBox.Show("The Imported Vector File has some Different Magnets in the Same Physical Locations, the Program CAN NOT Add the Fields!", "Pic2Mag's Field Calculator");
                                };

                                if (overlap == false) {

                                    // Existing plots no longer match the summed field.
                                    pic2mag.IsopotentialsCalculated = false;
                                    pic2mag.StandardVectorsCalculated = false;
                                    pic2mag.ScalarFieldCalculated = false;
                                    pic2mag.ComboPlotCalculated = false;

                               for (int n = 0; n < displaysize; n++) {
                                       for (int m = 0; m < displaysize; m++) {
                                        // Empty present pixels, black or white, take the added
                                        // pixel, which may itself be black or white. Pixels
                                        // holding a colour stay, since the check already proved
                                        // the added pixel there is empty.
                                        if ((pic2mag.G_inputimage00[n, m, 0] == 0) && (pic2mag.G_inputimage00[n, m, 1] == 0) && (pic2mag.G_inputimage00[n, m, 2] == 0)) {
                                            pic2mag.G_inputimage00[n, m, 0] = addedimage[n, m, 0];
                                            pic2mag.G_inputimage00[n, m, 1] = addedimage[n, m, 1];
                                            pic2mag.G_inputimage00[n, m, 2] = addedimage[n, m, 2];
                                           }
                                        if ((pic2mag.G_inputimage00[n, m, 0] == 255) && (pic2mag.G_inputimage00[n, m, 1] == 255) && (pic2mag.G_inputimage00[n, m, 2] == 255)) {
                                            pic2mag.G_inputimage00[n, m, 0] = addedimage[n, m, 0];
                                            pic2mag.G_inputimage00[n, m, 1] = addedimage[n, m, 1];
                                            pic2mag.G_inputimage00[n, m, 2] = addedimage[n, m, 2];
                                           }
                                       }
                                       }
                                       for (int n = 0; n < displaysize; n++) {
                                           for (int m = 0; m < displaysize; m++) {
                                            // The reader is now at the start of the field block,
                                            // because the overlap scan read nothing more. Each
                                            // component is added to the current one in the same n,
                                            // m, channel order.
                                            pic2mag.G_finishimage01[n, m, 0] = pic2mag.G_finishimage01[n, m, 0]+reader.ReadSingle();
                                            pic2mag.G_finishimage01[n, m, 1] = pic2mag.G_finishimage01[n, m, 1]+reader.ReadSingle();
                                            pic2mag.G_finishimage01[n, m, 2] = pic2mag.G_finishimage01[n, m, 2]+reader.ReadSingle();
                                        }
                                       }
                                   // Marks the summed field as usable for plots.
                                   pic2mag.FieldCalculated = true;
                                   WriteBitMap(tempimage_, pic2mag.G_inputimage00);
                                   LoadDisplay(tempimage_);
                                   LoadedImage = tempimage_;

                                    labelDiag_I.Text = "I:" + (pic2mag.G_finishimage01[640, 640, 0]).ToString("0.####E+0");
                                    labelDiag_J.Text = "J:" + (pic2mag.G_finishimage01[640, 640, 1]).ToString("0.####E+0");
                                    labelDiag_K.Text = "K:" + (pic2mag.G_finishimage01[640, 640, 2]).ToString("0.####E+0");
                                    labelDiag_Time.Text = "Time -> add";
                                    labelXY.Text = "X:0 Y:0";
                                };                               
                                // Closes the file once the merge has run, or once an overlap has
                                // stopped it.
                                reader.Close();
                           };
                       }
                   }
                }
            }

            catch (Exception error) {
                MessageBox.Show(error.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }






        /// <summary>
        /// Only runs when both the isolines and the directional vectors exist. ComboPlot fills
        /// G_comboplot01, which is painted into the current display bitmap in place.
        /// </summary>
        private void PlotCombo(object sender, System.EventArgs e) {
            ResetDrawFlag();
            if ((pic2mag.IsopotentialsCalculated) && (pic2mag.StandardVectorsCalculated)) {
            using (WaitCursor w10 = new WaitCursor()) {
                    pic2mag.ComboPlot();
                    // TempImage and LoadedImage are the same object here. LoadDisplay sees that
                    // the old display equals the new one and disposes nothing.
                    this.TempImage = LoadedImage;
                    this.WriteBitMap(TempImage, pic2mag.G_comboplot01);
                    this.LoadDisplay(TempImage);
                };
            }            
        }






        /// <summary>
        /// A new line count invalidates the isolines, so PlotCombo and SaveImages refuse to run
        /// until they are redrawn.
        /// </summary>
        private void trackNumberofPotential(object sender, System.EventArgs e) {
            ResetDrawFlag();
            trackNumberPotentiallines = tracknumber.Value;
            labelNumPotLines.Text = "Iso Lines " + trackNumberPotentiallines.ToString();
            pic2mag.IsopotentialsCalculated = false;
        }


   



        /// <summary>
        /// Only stores the width. The isolines flag is not cleared, so the next isoline plot uses
        /// the new width.
        /// </summary>
        private void trackLineWidth(object sender, System.EventArgs e) {
            ResetDrawFlag();
            trackPotentialWidth = trackwidth.Value;
            labelPotWidth.Text = "Line Width " + trackPotentialWidth.ToString();

        }

 

        /// <summary>
        /// Only stores the grid size; it is applied the next time vectors are plotted.
        /// </summary>
        private void GridSize_Event(object sender, System.EventArgs e) {
            ResetDrawFlag();
            trackGridSize = GridSize.Value;
            labelGridSize.Text = "Grid Size " + trackGridSize.ToString();
        }





        /// <summary>
        /// Leaves the drawing mode untouched, so the size can change while a disc or square is
        /// being placed. The next mouse move previews the new size.
        /// </summary>
        private void DiscSize_Event(object sender, System.EventArgs e) {           
            trackDiscSize = DiscSize.Value;
            labelSizeOfDisc.Text = "Draw Size " + trackDiscSize.ToString();
        }





  
        /// <summary>
        /// A thickness change invalidates the field and every plot, then shows the plain drawing
        /// again. The warning appears only when leaving the 1 mm default.
        /// </summary>
        private void SquareSize_Event(object sender, System.EventArgs e) {

            ResetDrawFlag();
            TempImage = new Bitmap(Resources.blank);


            if (tracknumberlayers != SqaureSize.Value) {
              if (tracknumberlayers == 1) {
                   MessageBox.Show("The Vector Field needs to be Recalculated when Changing the Thickness of the Magnet.  Note that Thicker Magnets take longer to Process, the Default Thickness is 1mm.  Settings over 20mm can take hours to process the first time.", "Pic2Mag's Field Calculator");
             }

                tracknumberlayers = SqaureSize.Value;
                labelSquareSize.Text = "Thickness " + tracknumberlayers.ToString() + "mm";
                // Zero-based for pic2mag; for example, 5 mm gives G_Thickness 4.
                pic2mag.G_Thickness = tracknumberlayers-1;
                pic2mag.FieldCalculated = false;
                pic2mag.IsopotentialsCalculated = false;
                pic2mag.ComboPlotCalculated = false;
                pic2mag.ScalarFieldCalculated = false;
                pic2mag.StandardVectorsCalculated = false;
                // Rebuilds the display from the array so no plot of the old field stays visible.
                this.WriteBitMap(this.TempImage, pic2mag.G_inputimage00);
                this.LoadDisplay(this.TempImage);
                this.viewer.Refresh();
            }         
        }






        /// <summary>
        /// Same pattern as SquareSize_Event, for the distance to the surface. The warning appears
        /// only when leaving the 3 mm default.
        /// </summary>
        private void MagnetDistance_Event(object sender, System.EventArgs e) {

            ResetDrawFlag();
            TempImage = new Bitmap(Resources.blank);


            if (trackMagneticDistance != MagnetDistance.Value) {

                if (trackMagneticDistance == 3) {
                    MessageBox.Show("The Vector Field needs to be Recalculated when Changing the Distance to the Magnetic Surface.  The Default Distance is 3mm.", "Pic2Mag's Field Calculator");
                }

                trackMagneticDistance = MagnetDistance.Value;
                labelMagnetDistance.Text = "Distance " + trackMagneticDistance.ToString() + "mm";
                pic2mag.G_Distance = trackMagneticDistance;
                pic2mag.FieldCalculated = false;
                pic2mag.IsopotentialsCalculated = false;
                pic2mag.ComboPlotCalculated = false;
                pic2mag.ScalarFieldCalculated = false;
                pic2mag.StandardVectorsCalculated = false;
                this.WriteBitMap(this.TempImage, pic2mag.G_inputimage00);
                this.LoadDisplay(this.TempImage);
                this.viewer.Refresh();
            }
        }





        /// <summary>
        /// A left-click does three things. It shows the field components at the clicked pixel,
        /// paints a disc or square there if a drawing mode is on, and fills the zoom box. The 1280
        /// image is centred in the smaller viewer, so viewer positions shift by half the size
        /// difference.
        /// </summary>
        private void ViewerMouseDown_Event(object sender, MouseEventArgs e) {

            int vy, vx, magx_, magy_, magx2_, magy2_;
            int viewerheight = viewer.Height - 1;
            int viewerwidth = viewer.Width - 1;


            //========================== Is Left Mouse Active, Gets Intensity per Pixel ==========================
            
            if (e.Button == MouseButtons.Left) {
                // With the designer size of 883x857, viewerwidth is 882 and viewerheight is 856. A
                // click at (441,428) gives vx = 0, vy = 0, ix = 441+199 = 640 and iy = 428+212 =
                // 640, the same centre pixel the start-up labels show.
                vx = e.X - viewerwidth / 2;
                vy = (viewerheight - e.Y) - viewerheight / 2;
                int ix = e.X + (displaysize - viewerwidth) / 2;
                int iy = (viewerheight - e.Y) + (displaysize - viewerheight) / 2;
                
                // The edge rows and columns are excluded. Clicks there, or outside the image,
                // leave the labels unchanged.
                if (ix > 0 && ix < displaysize - 1 && iy > 0 && iy < displaysize - 1) {
                    trackX = vx;
                    trackY = vy;
                    labelXY.Text = "X:" + vx.ToString() + " Y:" + vy.ToString();
                    // The row index is displaysize - iy, which undoes the upward y. For the centre
                    // click that is 1280-640 = 640.
                    float diag_timeJ = pic2mag.G_finishimage01[ix, displaysize - iy, 1];
                    labelDiag_I.Text = "I:" + (pic2mag.G_finishimage01[ix, displaysize - iy, 0]).ToString("0.####E+0");
                    labelDiag_J.Text = "J:" + diag_timeJ.ToString("0.####E+0");
                    labelDiag_K.Text = "K:" + (pic2mag.G_finishimage01[ix, displaysize - iy, 2]).ToString("0.####E+0");
                }    
            }
            
            //========================== Draw a Cylinder ==========================

            if (e.Button == MouseButtons.Left) {
                // Any calculated field is marked stale. The display is rebuilt from the array
                // first, so the shape lands on the drawing and not on the last move preview.
                if (drawdisctrigger == true) {
                    pic2mag.FieldCalculated = false;
                    Bitmap tempimage_ = new Bitmap(Resources.blank);
                    this.WriteBitMap(tempimage_, pic2mag.G_inputimage00);
                    this.LoadDisplay(tempimage_);
                    // The box is centred on the clicked image pixel. With a size of 12 and a click
                    // at (441,428), it spans 634..646 in both directions around pixel 640.
                    magx_ = e.X + (displaysize - viewerwidth) / 2 - trackDiscSize / 2;
                    magy_ = e.Y + (displaysize - viewerheight) / 2 - trackDiscSize / 2;
                    magx2_ = magx_ + trackDiscSize;
                    magy2_ = magy_ + trackDiscSize;
                    SolidBrush brush = new SolidBrush(Color.FromArgb(paintcolorRGB[0], paintcolorRGB[1], paintcolorRGB[2]));
                    using (Graphics g = Graphics.FromImage(tempimage_)) {
                        g.FillEllipse(brush, Math.Min(magx_, magx2_), Math.Min(magy_, magy2_), Math.Abs(magx_ - magx2_), Math.Abs(magy_ - magy2_));
                    }
                    drawundosave = true;
                    brush.Dispose();
                    // SaveUndoBMP reads the array, so it must run before UploadBitmap below. The
                    // snapshot then holds the drawing without the new shape.
                    this.SaveUndoBMP();
                    this.LoadDisplay(tempimage_);
                    // Copies the painted shape into the array, where a calculation will read it.
                    this.UploadBitmap(tempimage_, pic2mag.G_inputimage00);
                }
            }

            //========================== Draw a Square ==========================

            if (e.Button == MouseButtons.Left) {
                if (drawsquaretrigger == true) {
                    pic2mag.FieldCalculated = false;
                    Bitmap tempimage_ = new Bitmap(Resources.blank);
                    this.WriteBitMap(tempimage_, pic2mag.G_inputimage00);
                    this.LoadDisplay(tempimage_);
                    magx_ = e.X + (displaysize - viewerwidth) / 2 - trackDiscSize / 2;
                    magy_ = e.Y + (displaysize - viewerheight) / 2 - trackDiscSize / 2;
                    magx2_ = magx_ + trackDiscSize;
                    magy2_ = magy_ + trackDiscSize;
                    SolidBrush brush = new SolidBrush(Color.FromArgb(paintcolorRGB[0], paintcolorRGB[1], paintcolorRGB[2]));
                    using (Graphics g = Graphics.FromImage(tempimage_)) {
                        g.FillRectangle(brush, Math.Min(magx_, magx2_), Math.Min(magy_, magy2_), Math.Abs(magx_ - magx2_), Math.Abs(magy_ - magy2_));
                    }
                    drawundosave = true;
                    brush.Dispose();
                    this.SaveUndoBMP();
                    this.LoadDisplay(tempimage_);
                    this.UploadBitmap(tempimage_, pic2mag.G_inputimage00);
                }
            }

            //========================== Get Zoomed Image ==========================

            if (e.Button == MouseButtons.Left) {
                // An 84x42 image area around the click, with offsets 42 and 22, is scaled by 1.5
                // to 126x63, the size of PictureBoxZoom.
                magx_ = e.X + (displaysize - viewerwidth)/2 - 42;
                magy_ = e.Y + (displaysize - viewerheight)/2 - 22;
                magx2_ = magx_ + 84;
                magy2_ = magy_ + 42;
                int width = Math.Abs(magx_ - magx2_);
                int height = Math.Abs(magy_ - magy2_);
                Bitmap smallImage = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(smallImage)){
                   Rectangle srcRect = new Rectangle(Math.Min(magx_, magx2_), Math.Min(magy_, magy2_), width, height);
                   Rectangle dstRect = new Rectangle(0, 0, width, height);
                   g.DrawImage(viewer.Image, dstRect, srcRect, GraphicsUnit.Pixel);
                };
                Image resized = new Bitmap(126,63);
                using (Graphics graph = Graphics.FromImage(resized)) {
                   graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
                   graph.SmoothingMode = SmoothingMode.HighQuality;
                   graph.PixelOffsetMode = PixelOffsetMode.HighQuality;
                   graph.DrawImage(smallImage, 0, 0, 126, 63);
                }
                // The previous zoom image is disposed after the new one is shown.
                Image original = PictureBoxZoom.Image;
                PictureBoxZoom.Image = (Image)resized;
                if (original != null && original != resized)
                    original.Dispose();  
                smallImage.Dispose();
            };

            // Forces collection of the many short-lived bitmaps these handlers create.
            GC.Collect();

        }






        /// <summary>
        /// On Enter, parses "x,y" in centred coordinates with y up. It then does what a left-click
        /// at that point does: shows the values, draws if a mode is on, and zooms. Afterwards the
        /// drawing mode ends.
        /// </summary>
        private void textBoxXY_Key_Event(object sender, KeyEventArgs e) {

            if (e.KeyCode == Keys.Return) {
                                                              
                int cx = 0, cy = 0;
                string userflip = this.textBoxXY.Text;
                // The box is emptied before parsing, so bad input simply leaves it blank.
                this.textBoxXY.Text = "";
       
                string[] xyvalues = userflip.Split(',');
                if ((xyvalues.Length == 2) && (int.TryParse(xyvalues[0], out cx)) && (int.TryParse(xyvalues[1], out cy))) {
                    // Each value must lie strictly between -580 and 580. For example, "600,0" is
                    // ignored without a message.
                    if ((cx > (-580)) && (cx < (580)) && (cy > (-580)) && (cy < (580))) {

                        // For "100,-50", vcx is 740 and vcy is 590, and the values are read from
                        // column 740, row 1280-590 = 690.
                        int vcx = cx + displaysize / 2;
                        int vcy = cy + displaysize / 2;
                        if (vcx > 0 && vcx < displaysize - 1 && vcy > 0 && vcy < displaysize - 1) {
                            trackX = cx;
                            trackY = cy;
                            labelXY.Text = "X:" + cx.ToString() + " Y:" + cy.ToString();
                            float diag_timeJ = pic2mag.G_finishimage01[vcx, displaysize - vcy, 1];
                            labelDiag_I.Text = "I:" + (pic2mag.G_finishimage01[vcx, displaysize - vcy, 0]).ToString("0.####E+0");
                            labelDiag_J.Text = "J:" + diag_timeJ.ToString("0.####E+0");
                            labelDiag_K.Text = "K:" + (pic2mag.G_finishimage01[vcx, displaysize - vcy, 2]).ToString("0.####E+0");
                        }
                        //========================== Draw a Cylinder ==========================

                        if (drawdisctrigger == true) {
                            pic2mag.FieldCalculated = false;
                            Bitmap tempimage_ = new Bitmap(Resources.blank);
                            this.WriteBitMap(tempimage_, pic2mag.G_inputimage00);
                            this.LoadDisplay(tempimage_);

                            int magx_, magy_, magx2_, magy2_;
                            int viewerheight = viewer.Height - 1;
                            int viewerwidth = viewer.Width - 1;
                            
                            // Simplifies to cx + 640 - size/2 and 640 - cy - size/2. For "100,-50"
                            // at size 12, the box spans x 734..746 and y 684..696, centred on the
                            // pixel whose values were just shown.
                            magx_ = cx + viewerwidth / 2 + (displaysize - viewerwidth) / 2 - trackDiscSize / 2;
                            magy_ = -cy + viewerheight / 2 + (displaysize - viewerheight) / 2 - trackDiscSize / 2;
                            magx2_ = magx_ + trackDiscSize;
                            magy2_ = magy_ + trackDiscSize;
                            SolidBrush brush = new SolidBrush(Color.FromArgb(paintcolorRGB[0], paintcolorRGB[1], paintcolorRGB[2]));
                            using (Graphics g = Graphics.FromImage(tempimage_)) {
                                g.FillEllipse(brush, Math.Min(magx_, magx2_), Math.Min(magy_, magy2_), Math.Abs(magx_ - magx2_), Math.Abs(magy_ - magy2_));
                            }
                            drawundosave = true;
                            brush.Dispose();
                            this.SaveUndoBMP();
                            // LoadedImage is set before LoadDisplay, which then skips disposing it
                            // because it is the new display.
                            LoadedImage = tempimage_;
                            this.LoadDisplay(tempimage_);
                            this.UploadBitmap(LoadedImage, pic2mag.G_inputimage00);

                        }

                        //========================== Draw a Square ==========================

                        if (drawsquaretrigger == true) {
                            pic2mag.FieldCalculated = false;
                            Bitmap tempimage_ = new Bitmap(Resources.blank);
                            this.WriteBitMap(tempimage_, pic2mag.G_inputimage00);
                            this.LoadDisplay(tempimage_);
                            int magx_, magy_, magx2_, magy2_;
                            int viewerheight = viewer.Height - 1;
                            int viewerwidth = viewer.Width - 1;
                            magx_ = cx + viewerwidth / 2 + (displaysize - viewerwidth) / 2 - trackDiscSize / 2;
                            magy_ = -cy + viewerheight / 2 + (displaysize - viewerheight) / 2 - trackDiscSize / 2;
                            magx2_ = magx_ + trackDiscSize;
                            magy2_ = magy_ + trackDiscSize;
                            SolidBrush brush = new SolidBrush(Color.FromArgb(paintcolorRGB[0], paintcolorRGB[1], paintcolorRGB[2]));
                            using (Graphics g = Graphics.FromImage(tempimage_)) {
                                g.FillRectangle(brush, Math.Min(magx_, magx2_), Math.Min(magy_, magy2_), Math.Abs(magx_ - magx2_), Math.Abs(magy_ - magy2_));
                            }
                            drawundosave = true;
                            brush.Dispose();
                            this.SaveUndoBMP();
                            LoadedImage = tempimage_;
                            this.LoadDisplay(tempimage_);
                            this.UploadBitmap(LoadedImage, pic2mag.G_inputimage00);
                        }

                        //========================== Get Zoomed Image ==========================

                        int xpocket,ypocket,magx3_, magy3_, width, height;
                        int viewerheight2 = viewer.Height - 1;
                        int viewerwidth2 = viewer.Width - 1;
                        // Same 84x42 window as the mouse path, centred on the typed point.
                        xpocket = cx + viewerwidth2/2 + (displaysize-viewerwidth2)/2 - 42;
                        ypocket = -cy + viewerheight2/2 + (displaysize-viewerheight2)/2 - 22;
                        magx3_ = xpocket + 84;
                        magy3_ = ypocket + 42;
                        width = Math.Abs(xpocket - magx3_);
                        height = Math.Abs(ypocket - magy3_);
                        Bitmap smallImage = new Bitmap(width, height);
                        using (Graphics g = Graphics.FromImage(smallImage)) {
                            Rectangle srcRect = new Rectangle(Math.Min(xpocket, magx3_), Math.Min(ypocket, magy3_), width, height);
                            Rectangle dstRect = new Rectangle(0, 0, width, height);
                            g.DrawImage(viewer.Image, dstRect, srcRect, GraphicsUnit.Pixel);
                        };           
                        Image resized = new Bitmap(126, 63);
                        using (Graphics graph = Graphics.FromImage(resized)) {
                            graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            graph.SmoothingMode = SmoothingMode.HighQuality;
                            graph.PixelOffsetMode = PixelOffsetMode.HighQuality;
                            graph.DrawImage(smallImage, 0, 0, 126, 63);
                        }
                        Image original = PictureBoxZoom.Image;
                        PictureBoxZoom.Image = (Image)resized;
                        if (original != null && original != resized)
                            original.Dispose();  
                        smallImage.Dispose();
                    };
                };
                // Ends the drawing mode, so each typed coordinate places at most one shape.
                this.ResetDrawFlag();
                // Keeps the Enter key from reaching the single-line text box.
                e.Handled = true;
                e.SuppressKeyPress = true;
            };
                      
        }







        /// <summary>
        /// Clears the X,Y placeholder so the user can type.
        /// </summary>
        private void textBoxClear_Event(object sender, MouseEventArgs e) {
            this.textBoxXY.Text =  "";
        }






        /// <summary>
        /// Restores the placeholder when focus leaves, whether or not anything was entered.
        /// </summary>
        private void textBoxXY_losefocus_event(object sender, System.EventArgs e) {
            this.textBoxXY.Text = "X,Y";
        }





        /// <summary>
        /// Toggles disc mode and always turns square mode off. A calculated field is dropped
        /// through ClearAccumulatorButNotInput while the drawing stays. This happens on both
        /// switching on and switching off.
        /// </summary>
        private void DrawDisc_Event(object sender, System.EventArgs e) {
              this.RefreshDisplay();
              if (pic2mag.FieldCalculated == true) {
                pic2mag.ClearAccumulatorButNotInput();
            }
              if (drawdisctrigger == false) {
                drawdisctrigger = true;
                drawsquaretrigger = false;
              }
              else {
                drawdisctrigger = false;
                drawsquaretrigger = false;
            };
        }





        /// <summary>
        /// Square counterpart of DrawDisc_Event, with the same clearing of a calculated field.
        /// </summary>
        private void DrawSquare_Event(object sender, System.EventArgs e) {
              this.RefreshDisplay();
              if (pic2mag.FieldCalculated == true) {
                pic2mag.ClearAccumulatorButNotInput();
            }
              if (drawsquaretrigger == false) {
                drawdisctrigger = false;
                drawsquaretrigger = true;
              }
              else {
                drawdisctrigger = false;
                drawsquaretrigger = false;
            };
        }






        /// <summary>
        /// Asks two independent questions: whether to clear the field and display, and whether to
        /// delete the cache files. The second is asked whatever the answer to the first.
        /// </summary>
        private void DataClear_Event (object sender, System.EventArgs e) {
            
            ResetDrawFlag();

            string Warning1 = "Clear Vector Data? ";
            string Warning2 = "Pic2Mag's Field Calculator";
            if (MessageBox.Show(Warning1, Warning2, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                pic2mag.ClearAccumulator();
                this.TempImage = new Bitmap(Resources.blank);
                LoadedImage = new Bitmap(Resources.blank);
                this.LoadDisplay(this.TempImage);

                labelDiag_I.Text = "I:" + (pic2mag.G_finishimage01[640, 640, 0]).ToString("0.####E+0");
                labelDiag_J.Text = "J:" + (pic2mag.G_finishimage01[640, 640, 1]).ToString("0.####E+0");
                labelDiag_K.Text = "K:" + (pic2mag.G_finishimage01[640, 640, 2]).ToString("0.####E+0");

                labelDiag_Time.Text = "Time -> 00:00";
                labelXY.Text = "X:0 Y:0";
                textBoxXY.Text = "X,Y";
            };

            string Warning3 = "Delete Pic2Mag Cache Files to Save Disk Space?  Note - Cache Files for Thicker Magnets can take Hours to Recreate. ";
            Warning2 = "Pic2Mag's Field Calculator";
            if (MessageBox.Show(Warning3, Warning2, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // Deletes the Pic2Mag_Z .dat and .lck files in pic2mag.PathToCache. Any error,
                // such as a missing folder or a file in use, is ignored silently.
                DirectoryInfo dir = new DirectoryInfo(pic2mag.PathToCache);
                try {
                    foreach (FileInfo fi in dir.EnumerateFiles("Pic2Mag_Z*.dat")) {
                        fi.Delete();
                    }
                    foreach (FileInfo fi in dir.EnumerateFiles("Pic2Mag_Z*.lck")) {
                        fi.Delete();
                    }
                }
                catch {
                }
            };
            viewer.Refresh();
        }






        /// <summary>
        /// Stores the paint colour and colours both shape buttons with it. The text is white on
        /// black and black on any other colour so the label stays readable.
        /// </summary>
        private void SetDrawColor(int r, int g, int b) {

                if ((r == 0) && (g == 0) && (b == 0)) {
                    paintcolorRGB[0] = r;
                    paintcolorRGB[1] = g;
                    paintcolorRGB[2] = b;
                    DrawDisc.BackColor = Color.FromArgb(r, g, b);
                    DrawSquare.BackColor = Color.FromArgb(r, g, b); 
                    DrawDisc.ForeColor = Color.FromArgb(255, 255, 255);
                    DrawSquare.ForeColor = Color.FromArgb(255, 255, 255);
                }

                else {
                    paintcolorRGB[0] = r;
                    paintcolorRGB[1] = g;
                    paintcolorRGB[2] = b;
                    DrawDisc.BackColor = Color.FromArgb(r, g, b);
                    DrawSquare.BackColor = Color.FromArgb(r, g, b);
                    DrawDisc.ForeColor = Color.FromArgb(0, 0, 0);
                    DrawSquare.ForeColor = Color.FromArgb(0, 0, 0);
                }
            }



        /// <summary>
        /// Each palette button stores one fixed RGB colour, and that exact colour is what gets
        /// painted into the drawing.
        /// </summary>
        private void DrawUp_Event(object sender, System.EventArgs e) {
            SetDrawColor(255, 255, 128);
        }


        private void DrawUpperLeft_Event(object sender, System.EventArgs e) {
            SetDrawColor(255, 128, 255);
        }


        private void DrawUpperRight_Event(object sender, System.EventArgs e) {
            SetDrawColor(255, 128, 0);
        }


        private void DrawLeft_Event(object sender, System.EventArgs e) {
            SetDrawColor(0, 255, 0);
        }


        private void DrawRight_Event(object sender, System.EventArgs e) {
            SetDrawColor(0, 255, 255);
        }


        private void DrawLowerLeft_Event(object sender, System.EventArgs e) {
            SetDrawColor(128, 64, 0);
        }

        private void DrawLowerRight_Event(object sender, System.EventArgs e) {
            SetDrawColor(128, 0, 255);
        }


        private void DrawDown_Event(object sender, System.EventArgs e) {
            SetDrawColor(0, 128, 64);
        }


        private void DrawBackGround_Event(object sender, System.EventArgs e) {
            SetDrawColor(0, 0, 0);
        }


        /// <summary>
        /// UndoImage itself stays with this form and is replaced only by the next SaveUndoBMP.
        /// </summary>
        private void DrawUndo_Event(object sender, System.EventArgs e) {

            // Restores both the array and the display from the snapshot taken before the last
            // shape; the button then turns white again.
            // The display gets a copy: LoadDisplay hands its bitmap on to be disposed by the next
            // redraw, and UndoImage must stay usable for the next undo.
            this.UploadBitmap(UndoImage, pic2mag.G_inputimage00);
            this.LoadDisplay(new Bitmap(UndoImage));
            DrawUndo.BackColor = Color.FromArgb(255, 255, 255);

        this.ResetDrawFlag();
        }

   

        /// <summary>
        /// When a drawing mode is on, it shows a copy of LoadedImage and turns the mode off. The
        /// copy is needed because LoadDisplay disposes the old LoadedImage. GC.Collect runs on
        /// every call.
        /// </summary>
        private void ResetDrawFlag() {
            if ((drawdisctrigger == true) || (drawsquaretrigger == true)) {
                Bitmap tempimage_ = new Bitmap(LoadedImage);
                LoadDisplay(tempimage_);
                drawdisctrigger = false;
                drawsquaretrigger = false;
            }
            GC.Collect();
        }






        private void ViewerMouseHover_Event(object sender, EventArgs e) {
        }




        /// <summary>
        /// Draws a preview of the pending shape at the cursor on a fresh bitmap rebuilt from the
        /// array, so earlier previews never pile up. Black is previewed as a white outline, because
        /// a black fill would not show on the black background.
        /// </summary>
        private void ViewerMouseMove_Event(object sender, MouseEventArgs e) {
            // movehandlersrunning counts handler runs still in progress, and the preview is drawn
            // only while fewer than three are active. Thread.Sleep(1) blocks the UI thread for a
            // millisecond on every move event.
            movehandlersrunning++;
            Thread.Sleep(1);
            if (movehandlersrunning<3) {
                

                GC.Collect();
      
                if (drawsquaretrigger == true) {
                    // A new bitmap from the array for each preview; LoadDisplay disposes the
                    // previous one.
                    this.TempImage = this.RefreshDisplayBit();
                    int magx, magy, magx2, magy2;
                    int viewerheight = viewer.Height - 1;
                    int viewerwidth = viewer.Width - 1;
                    magx = e.X + (displaysize - viewerwidth) / 2 - trackDiscSize / 2;
                    magy = e.Y + (displaysize - viewerheight) / 2 - trackDiscSize / 2;
                    magx2 = magx + trackDiscSize;
                    magy2 = magy + trackDiscSize;                    
                      if ((paintcolorRGB[0] == 0) && (paintcolorRGB[1] == 0) && (paintcolorRGB[2] == 0)) {
                        Pen pen1 = new Pen(Color.FromArgb(255, 255, 255));
                        using (Graphics g = Graphics.FromImage(TempImage)) {
                           g.DrawRectangle(pen1, Math.Min(magx, magx2), Math.Min(magy, magy2), Math.Abs(magx - magx2), Math.Abs(magy - magy2));
                         }                    
                        pen1.Dispose();
                        }
                        else {
                        SolidBrush brush = new SolidBrush(Color.FromArgb(paintcolorRGB[0], paintcolorRGB[1], paintcolorRGB[2]));
                        using (Graphics g = Graphics.FromImage(TempImage)) {
                            g.FillRectangle(brush, Math.Min(magx, magx2), Math.Min(magy, magy2), Math.Abs(magx - magx2), Math.Abs(magy - magy2));
                        }
                        brush.Dispose();
                        }
                    this.LoadDisplay(TempImage);
                }

                if (drawdisctrigger == true) {
                    this.TempImage = this.RefreshDisplayBit();
                    int magx, magy, magx2, magy2;
                    int viewerheight = viewer.Height - 1;
                    int viewerwidth = viewer.Width - 1;
                    magx = e.X + (displaysize - viewerwidth) / 2 - trackDiscSize / 2;
                    magy = e.Y + (displaysize - viewerheight) / 2 - trackDiscSize / 2;
                    magx2 = magx + trackDiscSize;
                    magy2 = magy + trackDiscSize;                    
                    if ((paintcolorRGB[0] == 0) && (paintcolorRGB[1] == 0) && (paintcolorRGB[2] == 0)) {
                        Pen pen1 = new Pen(Color.FromArgb(255, 255, 255));
                        using (Graphics g = Graphics.FromImage(TempImage)) {
                           g.DrawEllipse(pen1, Math.Min(magx, magx2), Math.Min(magy, magy2), Math.Abs(magx - magx2), Math.Abs(magy - magy2));
                        }
                        pen1.Dispose();
                        }
                    else {
                        SolidBrush brush = new SolidBrush(Color.FromArgb(paintcolorRGB[0], paintcolorRGB[1], paintcolorRGB[2]));
                        using (Graphics g = Graphics.FromImage(TempImage)) {
                            g.FillEllipse(brush, Math.Min(magx, magx2), Math.Min(magy, magy2), Math.Abs(magx - magx2), Math.Abs(magy - magy2));
                        }
                        brush.Dispose();
                    }
                    this.LoadDisplay(TempImage);
                };

            }; 

            // Decremented on every path, so the counter returns to its value from before this run.
            movehandlersrunning--;     
        }



        
       /// <summary>
       /// Removes any preview by showing a copy of LoadedImage. The drawing mode stays on, so Enter
       /// in the box can still place a shape.
       /// </summary>
       private void textBoxXY_gainfocus_event(object sender, System.EventArgs e) {

            if (drawdisctrigger == true) {
                Bitmap tempimage_ = new Bitmap(LoadedImage);
                LoadDisplay(tempimage_);
            }
            if (drawsquaretrigger == true) {
                Bitmap tempimage_ = new Bitmap(LoadedImage);
                LoadDisplay(tempimage_);
            }
        }


        //========================== Adapted from MarshalCopy ==========================

        private void WriteBitMap(Bitmap processedBitmap, byte[,,] rgb) {

            // Paints the array onto the bitmap. rgb[x, y, c] holds R, G, B at c = 0, 1, 2, while
            // GDI+ stores each pixel as B, G, R (plus alpha at 32 bpp). For example, rgb[3,0] =
            // (255,128,0) becomes bytes 0,128,255 at offsets 9..11 of row 0 in 24 bpp. The bitmap
            // must be at least 24 bpp and no larger than the array.
            BitmapData bitMapData = processedBitmap.LockBits(new Rectangle(0, 0, processedBitmap.Width, processedBitmap.Height), ImageLockMode.ReadWrite, processedBitmap.PixelFormat);
    
            int bytesPerPixel = Bitmap.GetPixelFormatSize(processedBitmap.PixelFormat) / 8;
    
            // The whole locked buffer is copied in first, so alpha bytes and row padding beyond
            // Width*bytesPerPixel survive the write unchanged.
            byte[] byteBuffer = new byte[bitMapData.Stride * processedBitmap.Height];
            IntPtr ptrFirstPixel = bitMapData.Scan0;
            Marshal.Copy(ptrFirstPixel, byteBuffer, 0, byteBuffer.Length);
    
            int sizeY = bitMapData.Height;
            int sizeX = bitMapData.Width * bytesPerPixel;

            for (int heightInPixels = 0; heightInPixels < sizeY; heightInPixels++) {
                int currentLine = heightInPixels * bitMapData.Stride;
                int idx = 0;
                for (int widthInBytes = 0; widthInBytes < sizeX; widthInBytes += bytesPerPixel) {
                     byteBuffer[currentLine + widthInBytes] = rgb[idx, heightInPixels, 2];
                     byteBuffer[currentLine + widthInBytes + 1] = rgb[idx, heightInPixels, 1];
                     byteBuffer[currentLine + widthInBytes + 2] = rgb[idx, heightInPixels, 0];
                     idx += 1;
                }
            }
            
            Marshal.Copy(byteBuffer, 0, ptrFirstPixel, byteBuffer.Length);          
            processedBitmap.UnlockBits(bitMapData);
        }







        /// <summary>
        /// Inverse of WriteBitMap: reads B, G, R from each pixel into rgb[x, y] as R, G, B and
        /// ignores alpha. Stride padding is skipped because each row starts at y*Stride.
        /// </summary>
        private void UploadBitmap(Bitmap processedBitmap, byte[,,] rgb) {
            BitmapData bitMapData = processedBitmap.LockBits(new Rectangle(0, 0, processedBitmap.Width, processedBitmap.Height), ImageLockMode.ReadWrite, processedBitmap.PixelFormat);
            int bytesPerPixel = Bitmap.GetPixelFormatSize(processedBitmap.PixelFormat) / 8;
            byte[] byteBuffer = new byte[bitMapData.Stride * processedBitmap.Height];
            Marshal.Copy(bitMapData.Scan0, byteBuffer, 0, byteBuffer.Length);
            int sizeY = bitMapData.Height;
            int sizeX = bitMapData.Width * bytesPerPixel;
            for (int heightInPixels = 0; heightInPixels < sizeY; heightInPixels++) {
                int currentLine = heightInPixels * bitMapData.Stride;
                int idx = 0;
                int b, g, r;
                for (int widthInBytes = 0; widthInBytes < sizeX; widthInBytes += bytesPerPixel) {
                    b = byteBuffer[currentLine + widthInBytes]; 
                    g = byteBuffer[currentLine + widthInBytes + 1]; 
                    r = byteBuffer[currentLine + widthInBytes + 2];
                    rgb[idx, heightInPixels, 0] = (byte)r;
                    rgb[idx, heightInPixels, 1] = (byte)g;
                    rgb[idx, heightInPixels, 2] = (byte)b;
                    idx += 1;
                }
            }
            processedBitmap.UnlockBits(bitMapData);
        }






        /// <summary>
        /// Takes ownership of newdisplay and shows it. The previous viewer image and the previous
        /// LoadedImage are disposed unless one of them is newdisplay itself. This is why callers
        /// that still need a bitmap, such as undo, pass a copy.
        /// </summary>
        private void LoadDisplay (Bitmap newdisplay) {
            Image original = viewer.Image;
            Image original2 = LoadedImage;
            viewer.Image = (Image)newdisplay;
            LoadedImage = newdisplay;
                if (original != null && original != newdisplay)
                    original.Dispose();
                if (original2 != null && original2 != newdisplay)
                    original2.Dispose();  
        }





        /// <summary>
        /// Shows the drawing as it is in the array, without any plot or preview.
        /// </summary>
        private void RefreshDisplay() {
            Bitmap tempimage_ = new Bitmap(Resources.blank);
            WriteBitMap(tempimage_, pic2mag.G_inputimage00);
            LoadDisplay(tempimage_);
        }




        /// <summary>
        /// Same as RefreshDisplay but returns the bitmap to the caller without displaying it; the
        /// caller owns it.
        /// </summary>
        private Bitmap RefreshDisplayBit() {
            Bitmap tempimage_ = new Bitmap(Resources.blank);
            WriteBitMap(tempimage_, pic2mag.G_inputimage00);
            return tempimage_;
        }





        /// <summary>
        /// Takes the undo snapshot from the array and disposes the previous one. It also colours
        /// the undo button with the current paint colour, which shows the colour of the shape an
        /// undo would remove.
        /// </summary>
        private void SaveUndoBMP() {

            Image original = UndoImage;
            UndoImage = this.RefreshDisplayBit();
                if (original != null && original != UndoImage)
                    original.Dispose();  

            DrawUndo.BackColor = Color.FromArgb(paintcolorRGB[0], paintcolorRGB[1], paintcolorRGB[2]);
            drawundosave = false;
        }





      /// <summary>
      /// Left-click selects (255,0,0); right-click selects the alternative (255,0,128).
      /// </summary>
      private void DrawNorth_Event(object sender, MouseEventArgs e) {

            if (e.Button == MouseButtons.Left) {
                SetDrawColor(255, 0, 0);
            }
            if (e.Button == MouseButtons.Right) {
                SetDrawColor(255, 0, 128);
            }
        }


      /// <summary>
      /// Left-click selects (0,0,255); right-click selects (128,0,128).
      /// </summary>
      private void DrawSouth_DownEvent(object sender, MouseEventArgs e) {

            if (e.Button == MouseButtons.Left) {
                SetDrawColor(0, 0, 255);
            }
            if (e.Button == MouseButtons.Right) {
                SetDrawColor(128, 0, 128);
            }
        }


        /// <summary>
        /// Left-click plots vectors with StandardVectors on trackGridSize. Right-click uses
        /// StandardVectorsStream with a second argument of half the draw size minus one; for
        /// example, size 12 gives 5. Both need a field and paint G_magimage01 into the current
        /// display bitmap.
        /// </summary>
        private void GenerateStandardVector_Event(object sender, MouseEventArgs e) {


            if (e.Button == MouseButtons.Left) {
            ResetDrawFlag();
            
            if (pic2mag.FieldCalculated) {
                using (WaitCursor w10 = new WaitCursor()) {
                    pic2mag.StandardVectors (trackGridSize);
                    this.TempImage = LoadedImage;
                    this.WriteBitMap(TempImage, pic2mag.G_magimage01);
                    this.LoadDisplay(TempImage);
                }
            }
            }


            if (e.Button == MouseButtons.Right) {
            	ResetDrawFlag();
            
            if (pic2mag.FieldCalculated) {
                using (WaitCursor w10 = new WaitCursor()) {
                    pic2mag.StandardVectorsStream(trackGridSize, (trackDiscSize / 2)-1);
                    this.TempImage = LoadedImage;
                    this.WriteBitMap(TempImage, pic2mag.G_magimage01);
                    this.LoadDisplay(TempImage);
                }
            }
            }


        }





        /// <summary>
        /// Left-click starts a blank drawing. Right-click loads the next built-in test image and
        /// runs it through the same clean-up pipeline as OpenFile. Both clear the field and reset
        /// the diagnostics labels.
        /// </summary>
        private void CreateFile_Event(object sender, MouseEventArgs e) {

          if (e.Button == MouseButtons.Left) {
            ResetDrawFlag();
            pic2mag.ClearAccumulator();

            // The old bitmaps are kept so they can be disposed once the new ones are in place.
            Bitmap tempbitmap = TempImage;
            Bitmap tempbitmap2 = LoadedImage;

            TempImage = new Bitmap(Resources.blank);
            LoadedImage = new Bitmap(Resources.blank); 

            if (tempbitmap != null)
                tempbitmap.Dispose();
            if (tempbitmap2 != null)
                tempbitmap2.Dispose();

            LoadDisplay(TempImage);
            
            labelDiag_I.Text = "I:"+(pic2mag.G_finishimage01[640,640,0]).ToString("0.####E+0");
            labelDiag_J.Text = "J:"+(pic2mag.G_finishimage01[640,640,1]).ToString("0.####E+0");
            labelDiag_K.Text = "K:"+(pic2mag.G_finishimage01[640,640,2]).ToString("0.####E+0");

            labelDiag_Time.Text = "Time -> 00:00";
            labelXY.Text = "X:0 Y:0";
            textBoxXY.Text = "X,Y";
          };

         if (e.Button == MouseButtons.Right) {

                ResetDrawFlag();
                pic2mag.ClearAccumulator();

                Bitmap tempbitmap = TempImage;
                Bitmap tempbitmap2 = LoadedImage;

        

                //========================== Load Test Images ==========================

                if ((++testimagenumber) > 15) {
                    testimagenumber = 1;
                }     

                switch(testimagenumber) {
                    case 1:
                        TempImage = new Bitmap(Resources.test_01);
                        LoadedImage = new Bitmap(Resources.test_01);
                        break;
                    case 2: 
                        TempImage = new Bitmap(Resources.test_02);
                        LoadedImage = new Bitmap(Resources.test_02);
                        break;
                    case 3: 
                        TempImage = new Bitmap(Resources.test_03);
                        LoadedImage = new Bitmap(Resources.test_03);
                        break;
                    case 4: 
                        TempImage = new Bitmap(Resources.test_04);
                        LoadedImage = new Bitmap(Resources.test_04);
                        break;
                    case 5: 
                        TempImage = new Bitmap(Resources.test_05);
                        LoadedImage = new Bitmap(Resources.test_05);
                        break;
                    case 6: 
                        TempImage = new Bitmap(Resources.test_06);
                        LoadedImage = new Bitmap(Resources.test_06);
                        break;
                    case 7: 
                        TempImage = new Bitmap(Resources.test_07);
                        LoadedImage = new Bitmap(Resources.test_07);
                        break;
                    case 8: 
                        TempImage = new Bitmap(Resources.test_08);
                        LoadedImage = new Bitmap(Resources.test_08);
                        break;
                    case 9: 
                        TempImage = new Bitmap(Resources.test_09);
                        LoadedImage = new Bitmap(Resources.test_09);
                        break;
                    case 10: 
                        TempImage = new Bitmap(Resources.test_10);
                        LoadedImage = new Bitmap(Resources.test_10);
                        break;
                    case 11: 
                        TempImage = new Bitmap(Resources.test_11);
                        LoadedImage = new Bitmap(Resources.test_11);
                        break; 
                    case 12: 
                        TempImage = new Bitmap(Resources.test_12);
                        LoadedImage = new Bitmap(Resources.test_12);
                        break; 
                    case 13: 
                        TempImage = new Bitmap(Resources.test_13);
                        LoadedImage = new Bitmap(Resources.test_13);
                        break; 
                    case 14: 
                        TempImage = new Bitmap(Resources.test_14);
                        LoadedImage = new Bitmap(Resources.test_14);
                        break; 
                    case 15: 
                        TempImage = new Bitmap(Resources.pic2magtitlescreen07);
                        LoadedImage = new Bitmap(Resources.pic2magtitlescreen07);
                        break; 

                }



                // Disposes the bitmaps that were replaced, now that TempImage and LoadedImage
                // point to new ones.
                if (tempbitmap != null)
                    tempbitmap.Dispose();
                if (tempbitmap2 != null)
                    tempbitmap2.Dispose();


                // Same sequence as OpenFile: clear, upload, CleanImage, write back, display.
                using (WaitCursor w10 = new WaitCursor()) {

                                     
                    pic2mag.ClearAccumulator();
                    this.UploadBitmap(LoadedImage, pic2mag.G_inputimage00);
                    pic2mag.CleanImage();
                    this.WriteBitMap(LoadedImage, pic2mag.G_inputimage00);
                    this.LoadDisplay(LoadedImage);
                }




            // The field was cleared above, so these labels show the cleared centre values.
            labelDiag_I.Text = "I:"+(pic2mag.G_finishimage01[640,640,0]).ToString("0.####E+0");
            labelDiag_J.Text = "J:"+(pic2mag.G_finishimage01[640,640,1]).ToString("0.####E+0");
            labelDiag_K.Text = "K:"+(pic2mag.G_finishimage01[640,640,2]).ToString("0.####E+0");

            labelDiag_Time.Text = "Time -> 00:00";
            labelXY.Text = "X:0 Y:0";
            textBoxXY.Text = "X,Y";
            }           
        }







        /// <summary>
        /// Left-click draws linear isolines with ContourImage; right-click uses ContourImageLog.
        /// Both need a calculated field and use the current line count and width.
        /// </summary>
        private void isopotential_event (object sender, MouseEventArgs e) {
            ResetDrawFlag();

            if ((e.Button == MouseButtons.Left) && (pic2mag.FieldCalculated == true)) {
            using (WaitCursor w10 = new WaitCursor()) {
                  pic2mag.ContourImage (trackNumberPotentiallines, trackPotentialWidth);
                  this.TempImage = LoadedImage;
                  this.WriteBitMap(TempImage, pic2mag.G_contourimage01);
                  this.LoadDisplay(TempImage);
                };
            }

            if ((e.Button == MouseButtons.Right) && (pic2mag.FieldCalculated == true)) {
            using (WaitCursor w10 = new WaitCursor()) {
                  pic2mag.ContourImageLog (trackNumberPotentiallines, trackPotentialWidth);
                  this.TempImage = LoadedImage;
                  this.WriteBitMap(TempImage, pic2mag.G_contourimage01);
                  this.LoadDisplay(TempImage);
                };
            }

        }







        /// <summary>
        /// Gives Form3d its own copy of the drawing, so later changes to G_inputimage00 do not
        /// reach it.
        /// </summary>
        private void Open3dForm(object sender, System.EventArgs e) {

            int n, m;
            byte[,,] shapes = new byte[displaysize, displaysize, 3];
            for (n = 0; n < displaysize; n++) {
                for (m = 0; m < displaysize; m++) {
                    shapes[n, m, 0] = pic2mag.G_inputimage00[n, m, 0];
                    shapes[n, m, 1] = pic2mag.G_inputimage00[n, m, 1];
                    shapes[n, m, 2] = pic2mag.G_inputimage00[n, m, 2];
                }
            }
            Form3d Window_3D = new Form3d();
            Window_3D.RefToMain = this;
            Window_3D.fullinputimage = shapes;
            // Main is hidden, not closed, and Form3d keeps a reference back to it through
            // RefToMain.
            this.Hide();
            Window_3D.Show();
        }








        /// <summary>
        /// Runs every 5 s while the worker is busy. It flips the button between yellow and light
        /// green, shows elapsed time as mm:ss, and shows the fraction from ProgressAmount as a
        /// percentage in labelXY. For example, 125 s gives 02:05, and 0.437 gives 43 %.
        /// </summary>
        private void ProcessingTimerTick(object sender, System.EventArgs e) {

            processingtimer = 5 + processingtimer;
            // Any other colour is forced to yellow first; the block below then flips it to light
            // green in the same tick.
            if ((CalcVectors.BackColor != Color.LightGreen)&&(CalcVectors.BackColor != Color.Yellow)) {             
                CalcVectors.BackColor = Color.Yellow;
             }
            if (CalcVectors.BackColor == Color.LightGreen) {
                 CalcVectors.BackColor = Color.Yellow;
            }
            else if (CalcVectors.BackColor == Color.Yellow) {
                CalcVectors.BackColor = Color.LightGreen;
            }
            TimeSpan time = TimeSpan.FromSeconds(processingtimer);
            string str = string.Format("{0:D2}:{1:D2}", (int)time.TotalMinutes, time.Seconds);
            float tempprogress = pic2mag.ProgressAmount();
            int tempprogress100 = (int)(100 * tempprogress);
            labelXY.Text = tempprogress100.ToString() + " %";
            labelDiag_Time.Text = "Time -> " + str;
            
        }






        /// <summary>
        /// Runs on a worker thread, so it calls only pic2mag and touches no control. A thread count
        /// other than 1, 2, 4 or 6 computes nothing, but ProcessingFinished still runs.
        /// </summary>
        private void ProcessingDoWork(object sender, DoWorkEventArgs e) {

            if (numberofthreads == 1) {
                pic2mag.Process01();
            }
            if (numberofthreads == 2) {
                pic2mag.Process02();
            }
            if (numberofthreads == 4) {
                pic2mag.Process04();
            }
            if (numberofthreads == 6) {
                pic2mag.Process06();
            }
        }








        /// <summary>
        /// Runs on the UI thread when the worker ends, whether it succeeded or threw. It stops the
        /// timer, reports any error, shows the centre values, draws isolines if a field now exists,
        /// shows the final time, and re-enables the controls.
        /// </summary>
        private void ProcessingFinished(object sender, RunWorkerCompletedEventArgs e) {
            ProcessingTimer.Enabled = false;
            CalcVectors.BackColor = Color.Violet;

            System.Media.SystemSounds.Beep.Play();
            // e.Error carries any exception thrown inside ProcessingDoWork.
            if (e.Error != null) {
                MessageBox.Show("The Vector Field Calculation Failed: " + e.Error.Message, "Pic2Mag's Field Calculator");
            }

            labelDiag_I.Text = "I:" + (pic2mag.G_finishimage01[640, 640, 0]).ToString("0.####E+0");
            labelDiag_J.Text = "J:" + (pic2mag.G_finishimage01[640, 640, 1]).ToString("0.####E+0");
            labelDiag_K.Text = "K:" + (pic2mag.G_finishimage01[640, 640, 2]).ToString("0.####E+0");
            labelXY.Text = "X:0 Y:0";

            // Draws isolines at once only when pic2mag reports the field as calculated; after a
            // failure the plain drawing stays on screen.
            if (pic2mag.FieldCalculated == true) {
                using (WaitCursor w10 = new WaitCursor()) {
                    pic2mag.ContourImage(trackNumberPotentiallines, trackPotentialWidth);
                    this.TempImage = LoadedImage;
                    this.WriteBitMap(TempImage, pic2mag.G_contourimage01);
                    this.LoadDisplay(TempImage);
                }
            }

            TimeSpan time = TimeSpan.FromSeconds(processingtimer);
            string str = string.Format("{0:D2}:{1:D2}", (int)time.TotalMinutes, time.Seconds);
            labelDiag_Time.Text = "Time -> " + str;

            // Reset after the final time has been shown, so the next run starts again from 00:00.
            processingtimer = 0;
            CalcVectors.Enabled = true;
            EnableDrawingControls(true);
        }



    }
}
