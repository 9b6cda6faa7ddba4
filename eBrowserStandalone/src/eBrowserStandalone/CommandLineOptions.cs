/*
 * Declares the viewer's command line for the CommandLine parser library, which fills one instance
 * from the arguments. Switches that have a letter can be given short or long. Bare arguments
 * collect in InputFiles.
 */
using System.Collections.Generic;
using System.Linq;
using CommandLine;

namespace eBrowserStandalone
{
    /// <summary>
    /// The viewer's command line, read by HostWindow.ParseCommandLineArguments.
    /// </summary>
    public class CommandLineOptions
    {
        [Option('m', "model", HelpText = "Model file to open.")]
        public string ModelFile { get; set; }

        [Option("markup", HelpText = "Markup file (.ebx) to load.")]
        public string MarkupFile { get; set; }

        /// <summary>
        /// A flag switch: true when present on the command line, false otherwise; ReadOnly and
        /// Update work the same way.
        /// </summary>
        [Option('e', "editor", HelpText = "Open in markup editor mode.")]
        public bool EditorMode { get; set; }

        [Option('r', "readonly", HelpText = "Open in read-only mode.")]
        public bool ReadOnly { get; set; }

        [Option('u', "update", HelpText = "Update the model automatically.")]
        public bool Update { get; set; }

        [Option('c', "compare", HelpText = "Model file to compare the model with.")]
        public string ComparisonFile { get; set; }

        [Option('n', "node", HelpText = "Node whose differences the comparison examines.")]
        public string Node { get; set; }

        /// <summary>
        /// The initializer means code that reads this before or without parsing sees an empty
        /// sequence rather than null.
        /// </summary>
        [Value(0, MetaName = "files", HelpText = "Model and markup (.ebx) files to open.")]
        public IEnumerable<string> InputFiles { get; set; } = Enumerable.Empty<string>();
    }
}
