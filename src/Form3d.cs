/*
 * Collects job settings from text boxes, crops the caller's image into a cube, computes slices on
 * worker threads, and exports the results as one POV-Ray density file. Each setting has a value
 * field and a Good flag that its Enter-key handler sets after a range check; preprocessing runs
 * only when every flag is true. Preprocessing must run before Start or Export, since both need
 * croppedinputimagegood. Processing and export each run on a BackgroundWorker, with a WinForms
 * timer that reads the shared GProcessCount and GClockTimer to show progress. CancelProcessingNow
 * is shared by the UI and all worker threads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace FieldCalc01
{
	public partial class Form3d : Form
	{
		/// <summary>
		/// Square crop of fullinputimage, sized [GCubeSideSize, GCubeSideSize, 3], built by
		/// PreprocessingButtonClick and handed to a Pic2Mag in each worker thread.
		/// </summary>
		private byte[,,] croppedinputimage;
		/// <summary>
		/// Set by the Cancel button and read by every worker thread and the export loop before each
		/// slice, so the slice in progress still finishes.
		/// </summary>
		private bool CancelProcessingNow;
		/// <summary>
		/// True only after a successful preprocessing; any Enter into a path, Z or cube field
		/// clears it through DisableProcessing.
		/// </summary>
		private bool croppedinputimagegood;

		/// <summary>
		/// Each setting below is a value plus a Good flag. A failed entry clears only the flag, so
		/// the old value stays in the field but preprocessing is refused.
		/// </summary>
		private string GPathToProject = null;
		private bool GPathToProjectGood = false;

		private string GPathToCache = null;
		private bool GPathToCacheGood = false;

		private int GZLayerForImage = 0;
		private bool GZLayerForImageGood = false;

		private int GCubeSideSize = 800;
		private bool GCubeSideSizeGood = false;

		private int GNumberOfThreads = 4;
		private bool GNumberOfThreadsGood = false;

		private int GFirstZToProcess = -399;
		private bool GFirstZToProcessGood = false;

		private int GLastZtoProcess = +400;
		private bool GLastZtoProcessGood = false;

		/// <summary>
		/// The POV flags start true, so these settings never block preprocessing; the constructor
		/// replaces both defaults.
		/// </summary>
		private float GPOVScaling = 1.0f;
		private bool GPOVScalingGood = true;

		private float GPOVClipping = 1.0f;
		private bool GPOVClippingGood = true;

		private int GPOVNumberOfLayers = 10;
		private bool GPOVNumberOfLayersGood = true;

		private int GPOVLineLength = 15;
		private bool GPOVLineLengthGood = true;

		/// <summary>
		/// Elapsed seconds, counted by adding each timer interval rather than read from a clock.
		/// </summary>
		private long GClockTimer = 0;

		/// <summary>
		/// Placeholders only; the constructor copies the real colors from StatusLineText so
		/// finished jobs can restore them.
		/// </summary>
		private Color GDefaultBackColor = Color.Green;
		private Color GDefaultForeColor = Color.Green;

		public Form RefToMain { get; set; }
		/// <summary>
		/// Set by the caller before preprocessing; dimensions 0 and 1 must each be at least
		/// GCubeSideSize and dimension 2 at least 3.
		/// </summary>
		public byte[,,] fullinputimage { get; set; }

		/// <summary>
		/// Pre-fills the POV scaling (2500) and clipping (1E+20) so an export can run without
		/// typing them.
		/// </summary>
		public Form3d()
		{
			InitializeComponent();
            POVScalingConstantText.Text = "POV Scaling -> 2500";
            POVScalingConstantText.ForeColor = Color.Green;
            GPOVScaling = 2500.0f;
            GPOVScalingGood = true;

            POVClippingValueText.Text = "POV Clipping -> 1E+20";
            POVClippingValueText.ForeColor = Color.Green;
            GPOVClipping = 1E+20f;
            GPOVClippingGood = true;

            GDefaultBackColor = StatusLineText.BackColor;
            GDefaultForeColor = StatusLineText.ForeColor;
        }

		/// <summary>
		/// RefToMain must be set by the caller, or the Show call fails after the form closes.
		/// </summary>
		private void Exit3dClick(object sender, EventArgs e)
		{
			// RefToMain must be set by the caller before this form is shown.
			Close();
			RefToMain.Show();
		}

		/// <summary>
		/// Acts only on Enter. The path is kept only if the directory exists; either way the box
		/// shows the typed text with a prefix, and SuppressKeyPress stops the key reaching the box.
		/// </summary>
		private void PathToProjectDirectoryKeyDown(object sender, KeyEventArgs e)
        {
			if (e.KeyCode == Keys.Enter)
			{
				string xtext = ProjectDirectoryText.Text;
				ProjectDirectoryText.Text = "";
				ProjectDirectoryText.Text = "Project Path -> " + xtext;
				if (Directory.Exists(xtext))
				{
					ProjectDirectoryText.ForeColor = Color.Green;
					GPathToProject = xtext;
					GPathToProjectGood = true;
				}
				else 
				{
                    ProjectDirectoryText.ForeColor = Color.DarkGray;
					GPathToProjectGood = false;
				}

				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// Same rule as the project path: only an existing directory sets the path and its flag.
		/// </summary>
		private void PathToCacheKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				string xtext = PathToCacheText.Text;
				PathToCacheText.Text = "";
				PathToCacheText.Text = "Cache Path -> " + xtext;
				if (Directory.Exists(xtext))
				{
					PathToCacheText.ForeColor = Color.Green;
					GPathToCache = xtext;
					GPathToCacheGood = true;
				}
				else 
				{
                    PathToCacheText.ForeColor = Color.DarkGray;
					GPathToCacheGood = false;
				}
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// Accepts -2000 to 2000. For example, "2001" or "abc" is rejected and the box reads "Image
		/// Z Layer -&gt; Enter".
		/// </summary>
		private void ZLayerForImageKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				string xtext = ArrayZLayerText.Text;
				ArrayZLayerText.Text = "";
				int value = -3000;
				// Bad text keeps the -3000 that fails the range check.
				if (!int.TryParse(xtext, out value)) { value = -3000; }
				if (value > -2001 && value < 2001)
				{
					ArrayZLayerText.Text = "Image Z Layer -> " + value.ToString();
					ArrayZLayerText.ForeColor = Color.Green;
					GZLayerForImage = value;
					GZLayerForImageGood = true;
				}
				else
				{
					ArrayZLayerText.Text = "Image Z Layer -> Enter";
					ArrayZLayerText.ForeColor = Color.DarkGray;
					GZLayerForImageGood = false;
				}
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// A parse failure leaves 0, which fails the range check. A valid size also sets the first
		/// and last Z layers, so typing those must come after the cube size.
		/// </summary>
		private void CubeSideSizeKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				string xtext = CubeSizeSizeText.Text;
				CubeSizeSizeText.Text = "";
				int value = -3000;
				int.TryParse(xtext, out value);
				// Odd sizes round up, e.g. 801 becomes 802; 49 becomes 50 and passes, while 1281
				// becomes 1282 and fails.
				if ((value % 2) != 0) // keep all sides divisible by 2 , etc will not wory about 16 - kind of arbitrary anyway
				{
					value++;
				}
				if (value > 49 && value < 1281)
				{
					CubeSizeSizeText.Text = "Cube Size -> " + value.ToString();
					CubeSizeSizeText.ForeColor = Color.Green;
					GCubeSideSize = value;
					GCubeSideSizeGood = true;

					int tempval1;
					int tempval2;


					// Centres the Z range on zero, e.g. 802 gives first -401 and last 401.
					tempval1 = -value/2;
					tempval2 = +value/2;

					// kick off firstZ and Last Z to X50 ranges
					FirstZToProcessText.Text = "First Z Layer -> " + tempval1.ToString();
					FirstZToProcessText.ForeColor = Color.Green;
					GFirstZToProcess = tempval1;
					GFirstZToProcessGood = true;
					LastZToProcessText.Text = "Last Z Layer -> " + tempval2.ToString();
					LastZToProcessText.ForeColor = Color.Green;
					GLastZtoProcess = tempval2;
					GLastZtoProcessGood = true;

				}
				else
				{
					CubeSizeSizeText.Text = "Cube Size -> Enter";
					CubeSizeSizeText.ForeColor = Color.DarkGray;
					GCubeSideSizeGood = false;
				}
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// Entering any of these boxes wipes the text and invalidates the setting; those that shape
		/// the crop also cancel a prior preprocessing.
		/// </summary>
		private void CubeSideSizeClear(object sender, EventArgs e)
		{
			CubeSizeSizeText.Text = "";
			GCubeSideSizeGood = false;
			DisableProcessing();
		}

		private void ZLayerForImageClear(object sender, EventArgs e)
		{
			ArrayZLayerText.Text = "";
			GZLayerForImageGood = false;
			DisableProcessing();
		}

		/// <summary>
		/// No DisableProcessing here, but the cleared flag still blocks the next preprocessing.
		/// </summary>
		private void NumberOfThreadsClear(object sender, EventArgs e)
		{
			NumberOfThreadsText.Text = "";
			GNumberOfThreadsGood = false;
		}

		/// <summary>
		/// Accepts 1 to 24 threads; unparsable text leaves 0 and is rejected.
		/// </summary>
		private void NumberOfThreadsKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				string xtext = NumberOfThreadsText.Text;
				NumberOfThreadsText.Text = "";
				int value = -3000;
				int.TryParse(xtext, out value);
				if (value > 0 && value < 25)
				{
					NumberOfThreadsText.Text = "Number of Threads -> " + value.ToString();
					NumberOfThreadsText.ForeColor = Color.Green;
					GNumberOfThreads = value;
					GNumberOfThreadsGood = true;
				}
				else
				{
					NumberOfThreadsText.Text = "Number of Threads -> Enter";
					NumberOfThreadsText.ForeColor = Color.DarkGray;
					GNumberOfThreadsGood = false;
				}
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		private void PathToProjectDirectoryClear(object sender, EventArgs e)
		{
			ProjectDirectoryText.Text = "";
			GPathToProjectGood = false;
			DisableProcessing();
		}

		private void PathToCacheClear(object sender, EventArgs e)
		{
			PathToCacheText.Text = "";
			GPathToCacheGood = false;
			DisableProcessing();
		}

		/// <summary>
		/// Accepts -640 to 640, with no check against the last Z layer.
		/// </summary>
		private void FirstZToProcessTextKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				string xtext = FirstZToProcessText.Text;
				FirstZToProcessText.Text = "";
				int value = -3000;
				if (!int.TryParse(xtext, out value)) { value = -3000; }
				if (value <= 640 && value >= -640)
				{
					FirstZToProcessText.Text = "First Z Layer -> " + value.ToString();
					FirstZToProcessText.ForeColor = Color.Green;
					GFirstZToProcess = value;
					GFirstZToProcessGood = true;
				}
				else
				{
					FirstZToProcessText.Text = "First Z Layer -> Enter";
					FirstZToProcessText.ForeColor = Color.DarkGray;
					GFirstZToProcessGood = false;
				}
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		private void FirstZToProcessTextClear(object sender, EventArgs e)
		{
			FirstZToProcessText.Text = "";
			GFirstZToProcessGood = false;
			DisableProcessing();
		}

		private void LastZToProcessClear(object sender, EventArgs e)
		{
			LastZToProcessText.Text = "";
			GLastZtoProcessGood = false;
			DisableProcessing();
		}

		private void LastZToProcessKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				string xtext = LastZToProcessText.Text;
				LastZToProcessText.Text = "";
				int value = -3000;

				if (!int.TryParse(xtext, out value)) { value = -3000; }
				if (value >= -640 && value <= 640)
				{
					LastZToProcessText.Text = "Last Z Layer -> " + value.ToString();
					LastZToProcessText.ForeColor = Color.Green;
					GLastZtoProcess = value;
					GLastZtoProcessGood = true;
				}
				else
				{
					LastZToProcessText.Text = "Last Z Layer -> Enter";
					LastZToProcessText.ForeColor = Color.DarkGray;
					GLastZtoProcessGood = false;
				}
				e.Handled = true;
				e.SuppressKeyPress = true;
			}


		}

		/// <summary>
		/// Clearing keeps the flag true, so the previous scaling value still applies if nothing is
		/// entered.
		/// </summary>
		private void POVScalingConstantClear(object sender, EventArgs e)
		{
			POVScalingConstantText.Text = "";
			GPOVScalingGood = true;
		}

		/// <summary>
		/// A parse failure leaves 0, which fails the open range 0 to 1E30.
		/// </summary>
		private void POVScalingConstantKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				string xtext = POVScalingConstantText.Text;
				POVScalingConstantText.Text = "";
				float value = 1.0f;
				float.TryParse(xtext, out value);
				if (value > 0.0 && value < 1E30)
				{
					POVScalingConstantText.Text = "POV Scaling -> " + value.ToString();
					POVScalingConstantText.ForeColor = Color.Green;
					GPOVScaling = value;
					GPOVScalingGood = true;
				}
				else
				{
					POVScalingConstantText.Text = "POV Scaling -> Enter";
					POVScalingConstantText.ForeColor = Color.DarkGray;
					GPOVScalingGood = false;
				}
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		private void POVClippingValueClear(object sender, EventArgs e)
		{
			POVClippingValueText.Text = "";
			GPOVClippingGood = true;
		}

		private void POVClippingValueKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				string xtext = POVClippingValueText.Text;
				POVClippingValueText.Text = "";
				float value = 1.0f;
				float.TryParse(xtext, out value);
				if (value > 0.0 && value < 1E30)
				{
					POVClippingValueText.Text = "POV Clipping -> " + value.ToString();
					POVClippingValueText.ForeColor = Color.Green;
					GPOVClipping = value;
					GPOVClippingGood = true;
				}
				else
				{
					POVClippingValueText.Text = "POV Clipping -> Enter";
					POVClippingValueText.ForeColor = Color.DarkGray;
					GPOVClippingGood = false;
				}
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// Marks the crop stale and greys the Preprocessing button; Start and Export both refuse to
		/// run until preprocessing succeeds again.
		/// </summary>
		private void DisableProcessing()
		{
			croppedinputimagegood = false;
			PreprocessingButton.BackColor = Color.LightGray;
		}

		/// <summary>
		/// Every Good flag must be true. The crop is centred: with a full image 1000 wide and a
		/// cube of 800, xoffset is 100 and rows 100 to 899 are copied.
		/// </summary>
		private void PreprocessingButtonClick(object sender, EventArgs e)
		{

			if  (      GPathToProjectGood 
					&& GPathToCacheGood
					&& GZLayerForImageGood 
					&& GCubeSideSizeGood 
					&& GNumberOfThreadsGood 
					&& GFirstZToProcessGood 
					&& GLastZtoProcessGood
					&& GPOVScalingGood
					&& GPOVClippingGood 
					&& GPOVNumberOfLayersGood
					&& GPOVLineLengthGood
			)
			{
				PreprocessingButton.BackColor = Color.LightGreen;
				croppedinputimagegood = true;
				CancelProcessingNow = false;
 				// lets not clip the image for if we want to do more than one set of calculations
				int sizeX = fullinputimage.GetLength(0);
				int sizeY;
				int sizeZ = fullinputimage.GetLength(1);

				croppedinputimage = new byte[GCubeSideSize, GCubeSideSize, 3];

				// find out the offset and set int xoffset and int yoffset
				int xoffset = (sizeX / 2) - (GCubeSideSize / 2);
				int yoffset = (sizeZ / 2) - (GCubeSideSize / 2);

				for (sizeX = 0; sizeX < GCubeSideSize; sizeX++)
				{
					for (sizeY = 0; sizeY < GCubeSideSize; sizeY++)
					{
						croppedinputimage[sizeX, sizeY, 0] = fullinputimage[sizeX + xoffset, sizeY + yoffset, 0];
						croppedinputimage[sizeX, sizeY, 1] = fullinputimage[sizeX + xoffset, sizeY + yoffset, 1];
						croppedinputimage[sizeX, sizeY, 2] = fullinputimage[sizeX + xoffset, sizeY + yoffset, 2];
					}
				}
			}
			else
			{
				DisableProcessing();
				return;
			}

		}

		/// <summary>
		/// Highest slice finished so far, written by worker threads and read by the timer ticks;
		/// starts reset to the first Z layer.
		/// </summary>
		Int32 GProcessCount = -100000;

		/// <summary>
		/// After a cancel, CancelProcessingNow stays true until preprocessing or an export resets
		/// it, so Start is refused until then.
		/// </summary>
		private void StartProcessingClick(object sender, MouseEventArgs e)
		{

			// CancelProcessingNow is reset by preprocessing and by an export, so after a cancel
			// Start does nothing until one of them has run.
			if (croppedinputimagegood && CancelProcessingNow == false)
			{
				StartProcessingButton.Enabled = false;
				ExportPOVRayButton.Enabled = false;
				ProcessingUpdateTimer.Enabled = true;
				StartProcessingButton.BackColor = Color.LightGreen;
				StatusLineText.Text = "Job Running";
				StatusLineText.ForeColor = Color.LightGreen;
				CancelProcessingButton.BackColor = Color.LightYellow;

				// kick off the label
				GProcessCount = GFirstZToProcess;
				GClockTimer = 0;

				// DoWork runs on a pool thread; BackgroundProcessingFinished re-enables the
				// buttons on the UI thread.
				backgroundWorker.RunWorkerAsync();
				Thread.Sleep(150);
			}
			else
			{
				StartProcessingButton.BackColor = Color.LightGray;
			}


		}

		/// <summary>
		/// Each thread gets its own Pic2Mag on the shared crop and handles slices start, start+hop,
		/// ... below end.
		/// </summary>
		private void CommandThread(int start,int end, int hop)
		{
			int j;

			Pic2Mag Ex = new Pic2Mag(croppedinputimage, GZLayerForImage, 1);
			Ex.PathToCache = GPathToCache;
			Ex.PathToProject01 = GPathToProject;

		
			for (j = start; j < end; j = j + hop)
			{
				// Once cancelled, the loop keeps stepping but does no further work.
				if (CancelProcessingNow == false)
				{
					Ex.ClearAccumulatorButNotInput();
					// Distance from the image layer to slice j, e.g. image layer 10 and j = -400
					// give -410.
					Ex.G_Distance = -GZLayerForImage + j;
					Ex.Process01();
					Ex.WriteProjectFile(j);
					// Threads finish out of order, so the count only moves forward to the highest
					// slice seen.
					if (j > GProcessCount)
						{
						GProcessCount = j;
					}
				}
			}
		}

		/// <summary>
		/// Only raises the flag; the threads stop at their next slice check and the worker's
		/// completion resets the colors.
		/// </summary>
		void CancelProcessingClick(object sender, EventArgs e)
		{
			CancelProcessingNow = true;
			CancelProcessingButton.BackColor = Color.DarkOrange;
			StartProcessingButton.BackColor = Color.DarkOrange;
		}


		/// <summary>
		/// Runs every 5 s while a job runs, toggling the Start button between light green and blue
		/// and updating the time and layer text.
		/// </summary>
		void ProcessingUpdateTick(object sender, EventArgs e)
		{
			// we want flashing lights on the green button and time estimator
			if (StartProcessingButton.BackColor != Color.LightGreen && StartProcessingButton.BackColor != Color.Blue)
			{
				StartProcessingButton.BackColor = Color.Blue;
			}
			if (StartProcessingButton.BackColor == Color.LightGreen)
			    StartProcessingButton.BackColor = Color.Blue;
			else if (StartProcessingButton.BackColor == Color.Blue)
				StartProcessingButton.BackColor = Color.LightGreen;

   			// Interval is in milliseconds; integer division turns 5000 into 5 seconds per tick.
   			GClockTimer = ProcessingUpdateTimer.Interval / 1000 + GClockTimer;

			TimeSpan xprocesstimespan = TimeSpan.FromSeconds(GClockTimer);
			string xprocesslabel = string.Format("{0:D1}:{1:D2}:{2:D2}:{3:D2}", xprocesstimespan.Days, xprocesstimespan.Hours, xprocesstimespan.Minutes, xprocesstimespan.Seconds);

			// Example: first -400, last 400, count 0 gives 400/800, which is 50 %.
			Int32 percenttimedone = (Int32)(((Single)(GProcessCount - GFirstZToProcess) / (Single)(GLastZtoProcess - GFirstZToProcess))*100.0F);

			// At 0 % the estimate would divide by zero, so only the elapsed time is shown.
			// Example: 600 s at 50 % estimates 800/400 × 600 = 1200 s, shown as 0:00:20:00.
			if (percenttimedone != 0)
			{
				TimeSpan xtotaltimespan = TimeSpan.FromSeconds((Int64)((Single)(GLastZtoProcess - GFirstZToProcess) / (Single)(GProcessCount - GFirstZToProcess) * (Single)(GClockTimer)));
				string xtotallabel = string.Format("{0:D1}:{1:D2}:{2:D2}:{3:D2}", xtotaltimespan.Days, xtotaltimespan.Hours, xtotaltimespan.Minutes, xtotaltimespan.Seconds);

				JobTimeStatusText.Text = percenttimedone.ToString() + " % in (" + xprocesslabel + ") of (" + xtotallabel + ")";
			}
			else
			{
				JobTimeStatusText.Text = percenttimedone.ToString() + " % in (" + xprocesslabel + ")";
			}
				

			StatusLineText.Text = "Job Running Layer " + (GProcessCount - GFirstZToProcess).ToString() + "/" + (GLastZtoProcess - GFirstZToProcess).ToString();

			return;
		}

		/// <summary>
		/// Splits the Z range by stride: with 4 threads and first -400, thread 0 does -400, -396,
		/// ..., thread 1 does -399, ..., so each slice below the last goes to exactly one thread.
		/// </summary>
		private void BackgroundProcessingDoWork(object sender, DoWorkEventArgs e)
		{
			//thread stuff

			int i;

			Thread[] commandthreadset = new Thread[GNumberOfThreads];

			for (i = 0; i < GNumberOfThreads; i++)
			{
				int j = i; // kill stupid closure bug that can evauate any int to the last int of the for loop - using anything inside the lambda upsets the C# pig
				// j is a fresh copy per loop pass, so each lambda keeps its own offset instead of
				// the loop's final i.
				commandthreadset[i] = new Thread(() => CommandThread(GFirstZToProcess + j, GLastZtoProcess, GNumberOfThreads));

			}

			for (i = 0; i < GNumberOfThreads; i++)
			{
				commandthreadset[i].Priority = ThreadPriority.BelowNormal;
				commandthreadset[i].Start();
				// Starts are staggered by 350 ms each at below-normal priority.
				Thread.Sleep(350);
			}

			// Waiting on every thread means RunWorkerCompleted fires only when all slices are done
			// or skipped.
			for (i = 0; i < GNumberOfThreads; i++)
			{
				commandthreadset[i].Join();
			}

		}

		/// <summary>
		/// Runs on the UI thread; stops the timer, shows the total time and restores the default
		/// colors and enabled buttons.
		/// </summary>
		void BackgroundProcessingFinished(object sender, RunWorkerCompletedEventArgs e)
		{

			TimeSpan update = TimeSpan.FromSeconds(GClockTimer);
			string updatestr = string.Format("{0:D1}:{1:D2}:{2:D2}:{3:D2}",
				update.Days, update.Hours, update.Minutes, update.Seconds);

			StartProcessingButton.BackColor = GDefaultBackColor;
			PreprocessingButton.BackColor = GDefaultBackColor;
			CancelProcessingButton.BackColor = GDefaultBackColor; 
			ProcessingUpdateTimer.Enabled = false;

			StatusLineText.Text = "Job Finished";
			JobTimeStatusText.Text = "Job Finished in (" + updatestr + ")";

			StatusLineText.ForeColor = GDefaultForeColor; 
			StatusLineText.BackColor = GDefaultBackColor;

			StartProcessingButton.Enabled = true;
			ExportPOVRayButton.Enabled = true;
		}

		/// <summary>
		/// Needs only a valid crop; settings changed since preprocessing are still read here, and
		/// the output is assembled from the project's slice files.
		/// </summary>
		private void ExportPOVClick()
		{
			// export the results to POV ray format
			// this is different than the normal process because the files are broken into lots of little files
			// we need a single .df3 file for POV

			if (croppedinputimagegood)
			{
				ExportPOVRayButton.Enabled = false;
				StartProcessingButton.Enabled = false;
				// A cancel of an earlier job must not skip the slices of this export.
				CancelProcessingNow = false;

				ExportPOVRayButton.BackColor = Color.LightGreen;
				StatusLineText.Text = "Export Running";
				StatusLineText.ForeColor = Color.LightGreen;
				CancelProcessingButton.BackColor = Color.LightYellow;

 
				// kick off the label
				GProcessCount = GFirstZToProcess;
				GClockTimer = 0;

				POVExportTimer.Enabled = true;
				POVExportWorker.RunWorkerAsync();
			}
		}


		/// <summary>
		/// Same display as ProcessingUpdateTick but for the export, at a 1 s interval.
		/// </summary>
		void POVExportTimerTick(object sender, EventArgs e)
		{
			// we want flashing lights on the green button and time estimator
			if (ExportPOVRayButton.BackColor != Color.LightGreen && ExportPOVRayButton.BackColor != Color.Blue)
			{
				ExportPOVRayButton.BackColor = Color.Blue;
			}
			if (ExportPOVRayButton.BackColor == Color.LightGreen)
				ExportPOVRayButton.BackColor = Color.Blue;
			else if (ExportPOVRayButton.BackColor == Color.Blue)
				ExportPOVRayButton.BackColor = Color.LightGreen;

			GClockTimer = POVExportTimer.Interval / 1000 + GClockTimer;

			TimeSpan xprocesstimespan = TimeSpan.FromSeconds(GClockTimer);
			string xprocesslabel = string.Format("{0:D1}:{1:D2}:{2:D2}:{3:D2}", xprocesstimespan.Days, xprocesstimespan.Hours, xprocesstimespan.Minutes, xprocesstimespan.Seconds);

			Int32 percenttimedone = (Int32)(((Single)(GProcessCount - GFirstZToProcess) / (Single)(GLastZtoProcess - GFirstZToProcess)) * 100.0F);

			if (percenttimedone != 0)
			{
				TimeSpan xtotaltimespan = TimeSpan.FromSeconds((Int64)((Single)(GLastZtoProcess - GFirstZToProcess) / (Single)(GProcessCount - GFirstZToProcess) * (Single)(GClockTimer)));
				string xtotallabel = string.Format("{0:D1}:{1:D2}:{2:D2}:{3:D2}", xtotaltimespan.Days, xtotaltimespan.Hours, xtotaltimespan.Minutes, xtotaltimespan.Seconds);

				JobTimeStatusText.Text = percenttimedone.ToString() + " % in (" + xprocesslabel + ") of (" + xtotallabel + ")";
			}
			else
			{
				JobTimeStatusText.Text = percenttimedone.ToString() + " % in (" + xprocesslabel + ")";
			}
			StatusLineText.Text = "Export Running Layer " + (GProcessCount - GFirstZToProcess).ToString()  + "/" +  (GLastZtoProcess - GFirstZToProcess).ToString();

			return;
		}

		/// <summary>
		/// Set by ExportPOVDown before each export: false writes every slice, true keeps values
		/// only for slices with Z index below 2.
		/// </summary>
		bool POVRayProfileView;

		/// <summary>
		/// Reads each slice file in Z order and writes one byte per cell into a single file, with a
		/// header of three 16-bit big-endian sizes.
		/// </summary>
		private void POVExportDoWork(object sender, DoWorkEventArgs e)
		{
			int k;
			int layerswritten = 0;
			int Zlimit=109; //  this is the Z limit in the absence of better information

			Byte SingleOutputChar;
			float f1, f2, f3,  newscale;
			int OutputSizeX, OutputSizeY;

			// open a new file then we need to iterate over each .dat file then write a binary file

			// we need a header that defines ArraySizeX(2bytes) ,ArraySizeY(2bytes),ArraySizeZ(2bytes) as per POV format
			// NOT THE SAME AS OUR PROJECT FORMAT

			string OutputPath = "Project_POV.df3";
			// Output goes to the project directory and is overwritten on each export.
			string OutputPathSpec = Path.GetFullPath(Path.Combine(GPathToProject, OutputPath));

			try
			{
				using (FileStream pfile = new FileStream(OutputPathSpec, FileMode.Create, FileAccess.Write))
				{
					// Big-endian 16-bit size, e.g. 800 writes bytes 3 and 32, for X and then Y.
					pfile.WriteByte((Byte)(GCubeSideSize >> 8));
					pfile.WriteByte((Byte)(GCubeSideSize & 0x00FF));
					pfile.WriteByte((Byte)(GCubeSideSize >> 8));
					pfile.WriteByte((Byte)(GCubeSideSize & 0x00FF));
					// Provisional Z size; it is rewritten at the end with the slices actually
					// written.
					pfile.WriteByte((Byte)((GLastZtoProcess-GFirstZToProcess) >> 8));
					pfile.WriteByte((Byte)((GLastZtoProcess-GFirstZToProcess) & 0x00FF));

					// now do the Z split the iterate the slices and write as a binary format more or less simultaneously

					for (k = GFirstZToProcess; k < GLastZtoProcess; k++)
					{
						GProcessCount = k;
						if (CancelProcessingNow == false)
						{
							string fxname;
							// Slice names are offset by 5000 to stay positive, e.g. k = -400 reads
							// Project_Z4600.dat.
							string fLayer = "Project_Z" + Convert.ToString(k + 5000) + ".dat";
							string inputFile = Path.GetFullPath(Path.Combine(GPathToProject, fLayer));
							// Export stops at the first missing layer. The header's Z size is set
							// below to the slices written.
							if (!File.Exists(inputFile)) { break; }

							// reader is for the input.dat files
							using (BinaryReader inputReader = new BinaryReader(File.Open(inputFile, FileMode.Open, FileAccess.Read, FileShare.Read)))
							{
								// Each slice file starts with three Int32 values; the third must
								// equal 109 and the first two must match the cube side, otherwise
								// the slice is not written or counted.
								OutputSizeX = inputReader.ReadInt32();
								OutputSizeY = inputReader.ReadInt32();

								if (inputReader.ReadInt32() == Zlimit && GCubeSideSize == OutputSizeX && GCubeSideSize == OutputSizeY) // check the file header has some reasonable data
								{
									for (OutputSizeY = 0; OutputSizeY < GCubeSideSize; OutputSizeY++)
									{
										for (OutputSizeX = 0; OutputSizeX < GCubeSideSize; OutputSizeX++)
										{
											f1 = inputReader.ReadSingle();
											f2 = inputReader.ReadSingle();
											f3 = inputReader.ReadSingle();

											// Vector magnitude times the scaling, e.g. 0.05 × 2500
											// = 125. Values above the clipping become 0 before the
											// 255 cap, and the cast truncates, so 125.9 gives 125.
											newscale = (Single)(GPOVScaling * Math.Sqrt((f1 * f1) + (f2 * f2) + (f3 * f3)));
											// clipping

											if (newscale > GPOVClipping)
											{
												newscale = 0;
											}

											if (newscale > 255) newscale = 255;

											SingleOutputChar = (Byte)newscale;
											
											// Cells are written in read order, X varying fastest
											// within each Y row.
											if (POVRayProfileView==false) 
											{
												pfile.WriteByte(SingleOutputChar);
											}
											else
											{
												if (k < 2)
												{
													pfile.WriteByte(SingleOutputChar);
												}
												else
												{
													pfile.WriteByte((Byte)0);
												}
											}
										} // for outputSizex
									} // for outputSizey
									layerswritten++;
								}
								fxname = inputReader.ReadString(); // until this bug is fixed kick off the file name from the end of the file so the reader/wrtier stay consistent
								inputReader.Close();
							}
						} // cancel clicked
					} // each z slice


					// A cancel, a missing layer or a slice of another size leaves fewer slices than
					// the header's Z size, so it is written again with the slices that are there.
					pfile.Seek(4, SeekOrigin.Begin);
					pfile.WriteByte((Byte)(layerswritten >> 8));
					pfile.WriteByte((Byte)(layerswritten & 0x00FF));
					pfile.Flush();
					pfile.Close(); // after all of the itteration is complete , close the file
				}
			}
			catch (Exception ex)
			{
				// Errors go to the console and on to POVExportCompleted, which reports the export
				// as failed.
				Console.WriteLine("Exception caught in process: {0}", ex);
				throw;
			}

		}

		/// <summary>
		/// Runs on the UI thread after the export ends or throws; stops the timer and re-enables
		/// both buttons.
		/// </summary>
		private void POVExportCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// when the export is done, update the progress labels on the last item of the panto.
			// this is so that the users can see the relevance of the time, and do their own calculations if needed

			TimeSpan update = TimeSpan.FromSeconds(GClockTimer);
			string updatestr = string.Format("{0:D1}:{1:D2}:{2:D2}:{3:D2}",
				update.Days, update.Hours, update.Minutes, update.Seconds);

			StatusLineText.Text = "Export Finished";
			JobTimeStatusText.Text = "Export Finished in (" + updatestr + ")";

			POVExportTimer.Enabled = false;

			ExportPOVRayButton.BackColor = GDefaultBackColor;
			// Replaces the "Export Finished" text with the outcome, using the exception rethrown
			// from POVExportDoWork if any.
			StatusLineText.Text = e.Error == null ? "Export Completed" : "Export Failed";
			StatusLineText.ForeColor = GDefaultForeColor;
			CancelProcessingButton.BackColor = GDefaultBackColor; 

			StartProcessingButton.Enabled = true;
			ExportPOVRayButton.Enabled = true;
		}

		/// <summary>
		/// Left click exports all slices; right click exports the profile view. Other buttons do
		/// nothing.
		/// </summary>
		private void ExportPOVDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				POVRayProfileView = false;
				ExportPOVClick();
			}
			if (e.Button == MouseButtons.Right)
			{
				POVRayProfileView = true;
				ExportPOVClick();
			}

		}
	}
}
