/*
 * Drives the Main and Form3d windows through their private event handlers, which are found by
 * reflection, and reads their fields the same way. Covered: undoing drawn shapes, the field
 * readout for a typed point, drawing controls switched off while the field is calculated, and a 3D
 * export after a cancelled run. WaitFor pumps the message loop, so work that a handler starts can
 * finish and re-enable its controls.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FieldCalc01.Tests
{
    /// <summary>
    /// The two windows driven through their own handlers; they need a display (see README).
    /// </summary>
    [Collection("Cache")]
    public class WindowTests
    {
        /// <summary>
        /// Each handler is called with a null sender, and its name must match exactly or Invoke is
        /// called on null.
        /// </summary>
        private static object Call(object form, string handler, EventArgs e)
        {
            return form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e });
        }

        private static T Get<T>(object form, string field)
        {
            // Both public and non-public instance fields are searched, so designer controls and
            // private state can be read alike.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Types text into a form's text box and presses Enter on it.
        /// </summary>
        private static void Enter(object form, string textbox, string handler, string text)
        {
            Get<TextBox>(form, textbox).Text = text;
            Call(form, handler, new KeyEventArgs(Keys.Enter));
        }

        /// <summary>
        /// Polls every 20 ms while running Application.DoEvents so queued UI work proceeds. After
        /// three minutes it gives up, and the final assert fails if the work is still not done.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddMinutes(3);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        [Fact]
        public void UndoRemovesTheLastShapeAndStillWorksAfterTheDisplayIsRedrawn()
        {
            using (Main main = new Main())
            {
                main.Show();
                byte[,,] drawing = Get<Pic2Mag>(main, "pic2mag").G_inputimage00;
                Call(main, "DrawDisc_Event", EventArgs.Empty);
                // The typed point 0,0 lands on pixel 640,640, the centre of the 1280 drawing.
                Enter(main, "textBoxXY", "textBoxXY_Key_Event", "0,0");
                Assert.Equal(255, drawing[640, 640, 2]);

                Call(main, "DrawUndo_Event", EventArgs.Empty);
                Assert.Equal(0, drawing[640, 640, 2]);
                // Choosing the disc again and undoing with no new shape placed must keep the
                // earlier undo in force.
                Call(main, "DrawDisc_Event", EventArgs.Empty);
                Call(main, "DrawUndo_Event", EventArgs.Empty);
                Assert.Equal(0, drawing[640, 640, 2]);
            }
        }

        [Fact]
        public void TypedPointShowsTheFieldThereWithItsOwnSigns()
        {
            using (Main main = new Main())
            {
                main.Show();
                float[,,] field = Get<Pic2Mag>(main, "pic2mag").G_finishimage01;
                field[650, 620, 0] = 1;
                field[650, 620, 1] = 2;
                field[650, 620, 2] = -3;

                // The typed 10,20 reads pixel 650,620: x is added to 640 and y is subtracted from
                // it.
                Enter(main, "textBoxXY", "textBoxXY_Key_Event", "10,20");

                // Each component is shown in exponent form with its own sign.
                Assert.Equal(new[] { "I:1E+0", "J:2E+0", "K:-3E+0" }, new[] { "labelDiag_I", "labelDiag_J", "labelDiag_K" }.Select(label => Get<Label>(main, label).Text));
            }
        }

        [Fact]
        public void CalcKeepsTheDrawingControlsOffUntilTheFieldIsDone()
        {
            string[] controls = { "OpenFileButton", "CreateDrawing", "DrawDisc", "DrawSquare", "DrawUndo", "SqaureSize", "MagnetDistance", "ImportDataButton", "AddDataButton", "DataClear" };
            using (Main main = new Main())
            {
                main.Show();

                // The controls must be off right after the handler returns. They must be on again
                // once CalcVectors is enabled, which marks the field as done.
                Call(main, "CalculateField", EventArgs.Empty);

                Assert.All(controls, name => Assert.False(Get<Control>(main, name).Enabled, name));
                WaitFor(() => Get<Button>(main, "CalcVectors").Enabled);
                Assert.True(Get<Pic2Mag>(main, "pic2mag").FieldCalculated);
                Assert.All(controls, name => Assert.True(Get<Control>(main, name).Enabled, name));
            }
        }

        [Fact]
        public void ExportAfterACancelWritesTheLayersThereAndTheirRealZSize()
        {
            string project = Drawing.NewFolder();
            // Only layers -1 and 0 of a 50×50 image are written.
            Pic2Mag layers = new Pic2Mag(new byte[50, 50, 3], 3, 0) { PathToProject01 = project };
            layers.WriteProjectFile(-1);
            layers.WriteProjectFile(0);
            using (Form3d form = new Form3d { fullinputimage = new byte[1280, 1280, 3] })
            {
                Enter(form, "ProjectDirectoryText", "PathToProjectDirectoryKeyDown", project);
                Enter(form, "PathToCacheText", "PathToCacheKeyDown", Drawing.Cache);
                Enter(form, "ArrayZLayerText", "ZLayerForImageKeyDown", "0");
                Enter(form, "CubeSizeSizeText", "CubeSideSizeKeyDown", "50");
                Enter(form, "NumberOfThreadsText", "NumberOfThreadsKeyDown", "1");
                // The range -1 to 2 includes layers 1 and 2, which were never written.
                Enter(form, "FirstZToProcessText", "FirstZToProcessTextKeyDown", "-1");
                Enter(form, "LastZToProcessText", "LastZToProcessKeyDown", "2");
                // Preprocessing is started and cancelled at once, before the export.
                Call(form, "PreprocessingButtonClick", EventArgs.Empty);
                Call(form, "CancelProcessingClick", EventArgs.Empty);

                // The export starts on a left mouse press, and its button is enabled again when it
                // finishes.
                Call(form, "ExportPOVDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

                WaitFor(() => Get<Button>(form, "ExportPOVRayButton").Enabled);
            }
            // Layer 1 is missing, so the volume holds the two layers -1 and 0.
            byte[] df3 = File.ReadAllBytes(Path.Combine(project, "Project_POV.df3"));
            // The df3 header is three two-byte sizes, high byte first: 50, 50 and 2. One byte per
            // voxel follows, so 6 + 2 × 50 × 50 = 5006 bytes.
            Assert.Equal(new byte[] { 0, 50, 0, 50, 0, 2 }, df3.Take(6));
            Assert.Equal(6 + 2 * 50 * 50, df3.Length);
            Directory.Delete(project, true);
        }
    }
}
