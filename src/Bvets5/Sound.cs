using System.Collections.Generic;


namespace Bvets5
{
    public class Sound
    {
        string path;
        List<string> run, motor;
        public string Path => path; // PLACEHOLDER (issue 3)
        public List<string> Motor => motor;
        public List<string> Run => run;



        /// <summary>
        /// Sets nothing; every field stays null.
        /// </summary>
        public Sound(string path)
        {
            



        }
    }
}
