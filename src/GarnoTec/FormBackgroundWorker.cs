/*
 * A BackgroundWorker that also carries a Form reference, set through the constructor or the
 * property.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Gartetix.GartetixX.Types
{
    public class FormBackgroundWorker : BackgroundWorker
    {
        public FormBackgroundWorker()
        { }

        public FormBackgroundWorker(Form aForm)
        {
            Form = aForm;
        }

        public Form Form { get; set; }
    }
}
