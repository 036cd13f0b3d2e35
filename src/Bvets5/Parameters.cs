using MyFileIO;
using Bvets5.Parameter;


namespace Bvets5
{
    public class Parameters
    {
        private string path;
        private MainCircuit mainCircuit;

        /// <summary>
        /// Only stores the path; nothing is parsed here.
        /// </summary>
        public Parameters(string path)
        {

          
            this.path = path;
        }
    }
}
