// Stand-in for the private base assembly Zentevik.EvvaVex.Private.Base.Utilities, which is not
// part of this repository: just enough for the logging toolkit to run.
namespace Zentevik.EvvaVex.Private.Base.Utilities.Log
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Reads the stand-in's text files: one entry a line, words separated by white space, '#'
    /// starts a comment.
    /// </summary>
    internal static class WordFile
    {
        /// <summary>
        /// Returns the words of each line that has any, nothing when the file does not exist.
        /// </summary>
        internal static IEnumerable<string[]> Read(string path)
        {
            if (!File.Exists(path))
            {
                yield break;
            }

            foreach (string line in File.ReadAllLines(path))
            {
                int comment = line.IndexOf('#');
                string[] words = (comment < 0 ? line : line.Substring(0, comment)).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 0)
                {
                    yield return words;
                }
            }
        }
    }
}
