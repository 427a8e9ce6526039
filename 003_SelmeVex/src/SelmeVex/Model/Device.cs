/*
 * Observable media device entry with a display name and an id. It is built from an SDK camera,
 * input or output record, or as a turned-off placeholder.
 */
using GalaSoft.MvvmLight;

namespace SelmeVex.Model
{
    internal class Device : ObservableObject
    {
        private string _name;

        private string _id;
        public string Name
        {
            get { return _name; }
            set
            {
                Set(() => Name, ref _name, value);
            }
        }

        public string Id
        {
            get { return _id; }
            set
            {
                Set(() => Id, ref _id, value);
            }
        }

        /// <summary>
        /// The placeholder uses the TurnOff string as its name and a null Id, which is exactly what
        /// IsTurnOff tests.
        /// </summary>
        public Device()
        {
            this.Name = Strings.TurnOff;
            this.Id = null;
        }

        public Device(JCSDK.JCMediaDevice.JCMediaDeviceCamera camera)
        {
            this.Name = camera.cameraName;
            this.Id = camera.cameraId;
        }

        public Device(JCSDK.JCMediaDevice.JCMediaDeviceInput microphone)
        {
            this.Name = microphone.inputName;
            this.Id = microphone.inputId;
        }

        public Device(JCSDK.JCMediaDevice.JCMediaDeviceOutput speaker)
        {
            this.Name = speaker.outputName;
            this.Id = speaker.outputId;
        }

        /// <summary>
        /// Any device whose Id is null counts as turned off, including an SDK device that reports a
        /// null id.
        /// </summary>
        public bool IsTurnOff
        {
            get { return Id == null; }
        }
    }
}
