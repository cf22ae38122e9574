// Stand-in for the commercial DMSoft SkinCrafter skinning component, which no package registry
// serves. It draws no skin: it only holds the six properties that MainForm sets, so the form runs
// with its plain look. It checks no licence and accepts no key.

using System.ComponentModel;

namespace DMSoft
{
    /// <summary>
    /// Stand-in skinning component that holds its settings and draws nothing
    /// </summary>
    public class SkinCrafter : Component
    {
        /// <summary>
        /// The licensee's company
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// The licensee's e-mail address
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Whether the windows' decoration would be skinned
        /// </summary>
        public bool InitializeDecoration { get; set; }

        /// <summary>
        /// The licence key; the stand-in never checks it
        /// </summary>
        public string LicenKey { get; set; }

        /// <summary>
        /// The registered name
        /// </summary>
        public string RegName { get; set; }

        /// <summary>
        /// The skin file that would be drawn
        /// </summary>
        public string SkinFile { get; set; }
    }
}
