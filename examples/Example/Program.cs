/*
 * Runs a demo of the Types helpers from the command line. Each argument is split into prefix,
 * number and extension, then rebuilt. A red marker image is copied through BufferBitmap and saved
 * as marker.png. Last, a form starts a FormBackgroundWorker on load that splits the first
 * argument; the completed handler shows the parts as the form title and closes the form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Gartetix.GartetixX.Types.Example
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // Sends Trace output, such as ErrorLogger lines, to the console.
            Trace.Listeners.Add(new ConsoleTraceListener());

            foreach (string arg in args)
            {
                Phone.SplitPhonenumber(arg, out string prefix, out string number, out string extension);
                Console.WriteLine("prefix '" + prefix + "', number '" + number + "', extension '" + extension + "'");
                Console.WriteLine("built: " + Phone.BuildPhoneNumber(prefix, number, extension));
            }

            MarkerImage marker = new MarkerImage(Color.Red, false);
            Bitmap markerBitmap = (Bitmap)marker.Image;
            // libgdiplus gives a new Bitmap 0 dpi, which SetResolution refuses; Windows gives it the screen's 96
            markerBitmap.SetResolution(96, 96);
            // The copy keeps the 96 dpi set above, as the tests expect of BufferBitmap.
            BufferBitmap buffer = new BufferBitmap(markerBitmap);
            buffer.Bitmap.Save("marker.png", ImageFormat.Png);
            Console.WriteLine("saved marker.png");

            Form form = new Form();
            FormBackgroundWorker worker = new FormBackgroundWorker(form);
            worker.DoWork += (sender, e) =>
            {
                Phone.SplitPhonenumber((string)e.Argument, out string prefix, out string number, out string extension);
                e.Result = prefix + " | " + number + " | " + extension;
            };
            worker.RunWorkerCompleted += (sender, e) =>
            {
                // The sender is the worker, which carries the form it was built with.
                Form workerForm = ((FormBackgroundWorker)sender).Form;
                workerForm.Text = (string)e.Result;
                Console.WriteLine("form text: " + workerForm.Text);
                // Closing the form ends Application.Run, so Main returns once the work completes.
                workerForm.Close();
            };
            // With no arguments the worker splits an empty string, which the tests expect to give
            // three empty parts.
            form.Load += (sender, e) => worker.RunWorkerAsync(args.Length > 0 ? args[0] : "");
            Application.Run(form);
        }
    }
}
