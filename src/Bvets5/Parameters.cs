using MyFileIO;
using Bvets5.Parameter;


namespace Bvets5
{
    public class Parameters
    {
        private string path;
        private MainCircuit mainCircuit;
        public MainCircuit MainCircuit => mainCircuit; // PLACEHOLDER (issue 3)
        public bool RegenerationLimitReadSuccess { get; set; }

        /// <summary>
        /// Only stores the path; nothing is parsed here.
        /// </summary>
        public Parameters(string path)
        {

          
            this.path = path;
        }
    }
}
