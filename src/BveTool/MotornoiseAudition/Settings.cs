/*
 * Keeps window size, simulation parameters and playback flags as an XML file beside the
 * executable. Loading falls back to a new default instance on any failure, such as a missing or
 * malformed file. Saving overwrites the file and discards any error.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace BveTool.MotornoiseAudition
{
    public class Settings
    {
        /// <summary>
        /// These initial values are the defaults, and they also survive for any field the loaded
        /// XML leaves out, since the serializer starts from a new instance.
        /// </summary>
        public int Width = 640;
        public int Height = 480;
        public decimal Dec = 2;
        public decimal Cas = (decimal)2.5;
        public decimal Cae = (decimal)2.5;
        public decimal Cps = 40;
        public decimal Cpe = 65;
        public decimal Ccd = 2M;
        public bool ShowAccelerationCurve = false;
        public bool PlayMotornoise = true;
        public bool PlayRunningnoise = true;
        public decimal Brightness = (decimal)0.5;

        public static Settings LoadSettings()
        {
            try
            {
                var appDir = Application.StartupPath;
                System.Xml.Serialization.XmlSerializer serializer;
                var settingsPath = appDir + Path.DirectorySeparatorChar + "MotornoiseAudition.Settings.xml";
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(Settings));
                // The reader is set to refuse DTDs and resolve no external resources.
                using (var sr = new StreamReader(settingsPath, Encoding.UTF8))
                using (var xr = XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                    return (Settings)serializer.Deserialize(xr);
            }
            catch
            {
                return new Settings();
            }
        }
        public void SaveSettings()
        {
            try
            {
                var appDir = Application.StartupPath;
                System.Xml.Serialization.XmlSerializer serializer;
                var settingsPath = appDir + Path.DirectorySeparatorChar + "MotornoiseAudition.Settings.xml";

                serializer = new System.Xml.Serialization.XmlSerializer(typeof(Settings));
                // Passing false makes the writer replace the whole file rather than append to it.
                using (var sw = new StreamWriter(settingsPath, false, Encoding.UTF8))
                    serializer.Serialize(sw, this);
            }
            catch { }
        }
    }
}
