/*
 * Reads the regeneration limit from the [MainCircuit] section as an invariant-culture float in
 * init, and sets RegenerationLimitReadSuccess to the parse result.
 */
using MyFileIO;
using Bvets5.Parameter;
using System.Globalization;


namespace Bvets5
{
    public class Parameters : ParameterBase
    {
        private string path;
        private MainCircuit mainCircuit;
        public MainCircuit MainCircuit => mainCircuit;
        public bool RegenerationLimitReadSuccess { get; set; }

        /// <summary>
        /// Reads [MainCircuit] RegenerationLimit from the parameters file.
        /// </summary>
        public Parameters(string path) : base(path)
        {
        }

        protected override void init(string path, string directory)
        {
            this.path = path;
            // A missing key passes the null default to TryParse, which fails and also writes 0
            // into the field, so callers check the flag first, as Vehicle does.
            RegenerationLimitReadSuccess = double.TryParse(readIniString("MainCircuit", "RegenerationLimit", null),
                NumberStyles.Float, CultureInfo.InvariantCulture, out mainCircuit.RegenerationLimit);
        }
    }
}
