/*
 * xUnit tests pin down phone number splitting and rebuilding, the tracing of unparsable numbers,
 * marker image size and pixels, BufferBitmap copying and FormBackgroundWorker handing its form to
 * the completed handler. The log test adds its own trace listener and removes it again, and the
 * worker test pumps messages until completion.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Gartetix.GartetixX.Types.Tests
{
    public class TypesTests
    {
        /// <summary>
        /// Without a country code "+43" is assumed, and "01 5880" loses its leading zero; an 'x'
        /// splits off the extension, and the number keeps a leading space only where the input
        /// spelt out its own country code.
        /// </summary>
        [Theory]
        [InlineData("0043 1 234567x12", "+43", " 1 234567", "12")]
        [InlineData("01 5880", "+43", "1 5880", "")]
        [InlineData("+49 89 123456", "+49", " 89 123456", "")]
        [InlineData("5880 123", "+43", "5880 123", "")]
        [InlineData("", "", "", "")]
        public void SplitPhonenumberSplitsEachForm(string aString, string aPrefix, string aNumber, string aExtension)
        {
            Phone.SplitPhonenumber(aString, out string prefix, out string number, out string extension);

            Assert.Equal(new[] { aPrefix, aNumber, aExtension }, new[] { prefix, number, extension });
        }

        [Fact]
        public void SplitPhonenumberLogsUnparsableNumber()
        {
            // Trace output goes to memory so the test can read what was logged.
            var log = new StringWriter();
            var listener = new TextWriterTraceListener(log);
            Trace.Listeners.Add(listener);
            try
            {
                Phone.SplitPhonenumber("abc", out string prefix, out string number, out string extension);
                // Flushing first makes buffered text reach the StringWriter before it is read.
                listener.Flush();

                Assert.Equal("", prefix + number + extension);
                Assert.Contains("Phone", log.ToString());
                Assert.Contains("abc", log.ToString());
            }
            finally
            {
                // Removing the listener in finally keeps it out of later tests even when an assert
                // fails.
                Trace.Listeners.Remove(listener);
            }
        }

        [Fact]
        public void BuildPhoneNumberTrimsJoinsAndDrops()
        {
            // Parts are trimmed and joined with 'x' before the extension; a number blank after
            // trimming gives an empty result, and equal prefix and number appear once.
            Assert.Equal("+431 234567x12", Phone.BuildPhoneNumber(" +43 ", " 1 234567", "12 "));
            Assert.Equal("", Phone.BuildPhoneNumber("+43", " ", "12"));
            Assert.Equal("5880", Phone.BuildPhoneNumber("5880", "5880", ""));
        }

        [Fact]
        public void MarkerImageDrawsSolidAndTransparentMarkers()
        {
            var solid = (Bitmap)new MarkerImage(Color.Red, false).Image;
            // A 27 by 38 marker is expected, dark grey at (13,13) and the given colour at (13,32).
            Assert.Equal(new Size(27, 38), solid.Size);
            Assert.Equal(Color.FromArgb(23, 23, 23).ToArgb(), solid.GetPixel(13, 13).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), solid.GetPixel(13, 32).ToArgb());

            var transparent = new MarkerImage(Color.Red, true);
            // The transparent marker's colour has alpha 70, yet the pixel at (13,32) is fully
            // transparent.
            Assert.Equal(70, transparent.Color.A);
            Assert.Equal(0, ((Bitmap)transparent.Image).GetPixel(13, 32).A);
        }

        [Fact]
        public void BufferBitmapCopiesPixelsAndResolution()
        {
            var source = new Bitmap(4, 3);
            source.SetPixel(2, 1, Color.Blue);
            // A non-default resolution shows that the copy takes the source's dpi.
            source.SetResolution(300, 150);

            var copy = new BufferBitmap(source).Bitmap;

            Assert.NotSame(source, copy);
            Assert.Equal(source.Size, copy.Size);
            Assert.Equal(Color.Blue.ToArgb(), copy.GetPixel(2, 1).ToArgb());
            Assert.Equal(new[] { 300f, 150f }, new[] { copy.HorizontalResolution, copy.VerticalResolution });
        }

        [Fact]
        public void FormBackgroundWorkerHandsItsFormToTheCompletedHandler()
        {
            using (var form = new Form())
            {
                var worker = new FormBackgroundWorker(form);
                Form completedForm = null;
                object result = null;
                worker.DoWork += (sender, e) => e.Result = "worked";
                worker.RunWorkerCompleted += (sender, e) =>
                {
                    completedForm = ((FormBackgroundWorker)sender).Form;
                    result = e.Result;
                };

                // The loop pumps messages so a completion posted to this thread can run, and stops
                // after 5 seconds so a hang fails the asserts instead of blocking.
                worker.RunWorkerAsync();
                var watch = Stopwatch.StartNew();
                while (completedForm == null && watch.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                }

                Assert.Same(form, completedForm);
                Assert.Equal("worked", result);
            }
        }
    }
}
