/*
 * Finds the resource names that a project's C# sources read and checks that each one loads from
 * the built assembly as the expected type. Unresolved scans every .cs file under the project's src
 * folder with regular expressions. It records base-name and resource-name pairs, adds each base
 * name to sets, then looks each pair up with a ResourceManager on the assembly. The test requires
 * no unresolved names in either project, and the exact list of base names for the first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace ReceiverTests
{
    public class ResourceTests
    {
        // Image names the code builds at run time (RX2.VolumePanHandlers.cs, RX2.WaterfallAndSamEcss.cs, AuxForm.ScaleAndVolume.cs, AdvTxFormNew.cs) before it reads "<part>.Resource1".
        static readonly string[] BuiltNames = { "MonoOn", "MonoOff", "btnLoop", "btnLoopOn", "btnLeftOn", "btnLeftOff", "btnLeftDis", "btnRightOn", "btnRightOff", "btnRightDis" };

        [Fact]
        public void EveryResourceTheUserInterfaceReadsLoads()
        {
            var sets = new HashSet<string>();
            Assert.Empty(Unresolved(typeof(MiraLin.Management).Assembly, "MiraLin", sets));
            Assert.Equal(new[] { "MiraLin.AuxForm", "MiraLin.DRMStationsForm", "MiraLin.Form1", "MiraLin.PlayPresetForm",
                "MiraLin.Properties.Resources", "MiraLin.RX2", "MiraLin.Resource1", "MiraLin.UserProfileForm" }, new SortedSet<string>(sets, StringComparer.Ordinal));
            Assert.Empty(Unresolved(typeof(FDMSW2.Form1).Assembly, "FDMSW2", sets));
        }

        // Collects (set, name) from the part's sources: ComponentResourceManager/ResourceManager readers,
        // SetGuiItemBackImage names and the strongly typed Resource1/Properties.Resources members.
        internal static List<string> Unresolved(Assembly asm, string part, HashSet<string> sets)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Receiver.sln"))) dir = Path.GetDirectoryName(dir);
            string ns = asm.GetName().Name, res1 = ns + ".Resource1";
            var names = new List<KeyValuePair<string, string>>();
            // Names built at run time cannot be found by the patterns, so for MiraLin they are
            // added up front.
            if (part == "MiraLin") foreach (string n in BuiltNames) names.Add(new KeyValuePair<string, string>(res1, n));
            foreach (string file in Directory.GetFiles(Path.Combine(dir, part, "src"), "*.cs", SearchOption.AllDirectories))
            {
                string code = File.ReadAllText(file);
                // Reader variables are mapped per file, so only Get calls on a reader created in
                // the same file are counted.
                var readers = new Dictionary<string, string>();
                // For ComponentResourceManager(typeof(Form1)) the variable maps to ns + ".Form1":
                // the type's last name, with its namespace dropped.
                foreach (Match m in Regex.Matches(code, @"(\w+) = new (?:System\.ComponentModel\.)?ComponentResourceManager\(typeof\((?:[\w.]+\.)?(\w+)\)\)"))
                    readers[m.Groups[1].Value] = ns + "." + m.Groups[2].Value;
                foreach (Match m in Regex.Matches(code, @"(\w+) = new (?:System\.Resources\.)?ResourceManager\(""([\w.]+)"""))
                    readers[m.Groups[1].Value] = m.Groups[2].Value;
                // Only literal names passed to GetObject or GetString on a known reader are
                // collected.
                foreach (Match m in Regex.Matches(code, @"\b(\w+)\.Get(?:Object|String)\(""([^""]+)""\)"))
                    if (readers.ContainsKey(m.Groups[1].Value)) names.Add(new KeyValuePair<string, string>(readers[m.Groups[1].Value], m.Groups[2].Value));
                // Each match fills one alternative and leaves the other group empty, so joining
                // the two groups gives the one name. The lookbehind skips Resource1 when a letter,
                // digit or dot comes before it, unless the prefix is global::X.
                foreach (Match m in Regex.Matches(code, @"SetGuiItemBackImage\([^,]+, *""([^""]+)""\)|(?<![\w.])(?:global::\w+\.)?Resource1\.(\w+)"))
                    names.Add(new KeyValuePair<string, string>(res1, m.Groups[1].Value + m.Groups[2].Value));
                // Resources.X, with or without Properties., goes to ns.Properties.Resources. The
                // ResourceManager member itself is not a resource.
                foreach (Match m in Regex.Matches(code, @"(?<![\w.])(?:global::\w+\.)?(?:Properties\.)?Resources\.(\w+)"))
                    if (m.Groups[1].Value != "ResourceManager") names.Add(new KeyValuePair<string, string>(ns + ".Properties.Resources", m.Groups[1].Value));
            }
            var managers = new Dictionary<string, ResourceManager>();
            var unresolved = new List<string>();
            foreach (var n in names)
            {
                // One ResourceManager is made per base name, on first use.
                if (!managers.ContainsKey(n.Key)) managers[n.Key] = new ResourceManager(n.Key, asm);
                sets.Add(n.Key);
                // GetObject gives null for a name the set lacks, and null fails the type check
                // below.
                object o = managers[n.Key].GetObject(n.Value);
                // Names ending in .Icon must be icons, names ending in .ToolTip must be strings,
                // and all others must be images. For example, $this.Icon needs an Icon.
                bool fits = n.Value.EndsWith(".Icon") ? o is Icon : n.Value.EndsWith(".ToolTip") ? o is string : o is Image;
                // A pair found several times is checked and reported once for each time it was
                // found.
                if (!fits) unresolved.Add(n.Key + ": " + n.Value);
            }
            return unresolved;
        }
    }
}
