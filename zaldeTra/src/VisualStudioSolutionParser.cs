/*
 * Reads a solution file through the MSBuild SolutionFile parser and returns its projects as
 * name-to-absolute-path pairs.
 */
using Microsoft.Build.Construction;
using System.Collections.Generic;

namespace zaldeTra
{
    public class VisualStudioSolutionParser
    {
        /// <summary>
        /// A parse error gives an empty dictionary. A second project with the same name makes Add
        /// throw, and the catch then returns only the projects added before it.
        /// </summary>
        public static Dictionary<string, string> GetProjectNamesAndPathsFromSolutionFile(string solutionFilePath)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            try
            {
                SolutionFile solutionFile = GetParsedSolutionFile(solutionFilePath);

                if (solutionFile is not null)
                {
                    foreach (var project in solutionFile.ProjectsInOrder)
                        result.Add(project.ProjectName, project.AbsolutePath);
                }
            }
            catch { }

            return result;
        }

        private static SolutionFile GetParsedSolutionFile(string solutionFilePath)
            => SolutionFile.Parse(solutionFilePath);
    }
}
