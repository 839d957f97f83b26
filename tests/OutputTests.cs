/*
 * Checks what the build produces and how text is laid out, rather than play itself. It covers the
 * exported XML scripts, the font character lists, the asset list against the built .xnb files and
 * word wrapping. It also launches a copied build with one content file removed. Only the wrapping
 * test needs the shared running game; the others read files relative to the working directory or
 * start their own process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace TokyoHosto.Tests
{
    [Collection("Game")]
    public class OutputTests
    {
        private readonly GameFixture fixture;

        public OutputTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ScriptExport_WritesEachScenesScript()
        {
            // Each scene title names one file in XmlScripts, whose root must be a Script element
            // holding at least one Event.
            string[] titles =
            {
                "INTERVIEW WITH THE LAU", "PROBATION", "CATCHING DUTY", "THE GIRL FROM NANPA", "ONSEN THREESOME",
                "HOSTING ON THE OTHER SIDE", "SO FAMILIAR", "POACHING", "HOSTO A HOSTO", "TRI HOSTING"
            };
            foreach (string title in titles)
            {
                XElement script = XDocument.Load(Path.Combine("XmlScripts", title + ".xml")).Root;
                Assert.Equal("Script", script.Name.LocalName);
                Assert.NotEmpty(script.Elements("Event"));
            }
            // The interview's max_points of 3 matches the three points its scene starts with in
            // the scene tests.
            XElement interview = XDocument.Load("XmlScripts/INTERVIEW WITH THE LAU.xml").Root;
            Assert.Equal("3", interview.Attribute("max_points").Value);
            List<XElement> emotions = interview.Descendants("EmotionChange").ToList();
            Assert.Contains(emotions, emotion => emotion.Attribute("animation_name").Value == "happy");
            Assert.All(interview.Descendants("Sound"), sound => Assert.NotNull(sound.Attribute("filename")));
        }

        [Fact]
        public void FontLists_HoldACharacterRegionForEachCharacterUsed()
        {
            string[] menu = File.ReadAllLines("Fonts/MenuFont.txt");
            Assert.Contains("<CharacterRegion><Start>続</Start><End>続</End></CharacterRegion>", menu);
            // Each character gets its own one-character region line, so a repeated line would mean
            // a character is listed twice.
            Assert.Equal(menu.Length, menu.Distinct().Count());
            Assert.Contains("<CharacterRegion><Start>面</Start><End>面</End></CharacterRegion>", File.ReadAllLines("Fonts/BriefingFont.txt"));
        }

        [Fact]
        public void AssetList_ListsEveryBuiltAsset()
        {
            // Built paths are made relative to Content and given forward slashes so they match the
            // assets.txt entries. Comparing sorted sequences fails on any missing or extra entry,
            // whatever the order.
            string content = Path.Combine(Directory.GetCurrentDirectory(), "Content");
            IEnumerable<string> built = Directory.GetFiles(content, "*.xnb", SearchOption.AllDirectories)
                .Select(path => Path.GetRelativePath(content, path).Replace('\\', '/'));
            string[] listed = File.ReadAllLines("../../../../../assets.txt");
            Assert.Contains("Menu/menu_background.xnb", listed);
            Assert.Equal(built.OrderBy(name => name), listed.OrderBy(name => name));
        }

        [Fact]
        public void WrappedText_KeepsEveryLineWithinItsWidth()
        {
            fixture.Run(game =>
            {
                // At a 300-pixel width the text must break into several lines, each measuring
                // within 300. Rejoined with single spaces they must give back the original, so
                // breaks fall only at spaces and no word is lost. The boundary height must equal
                // the line count times the height measured for one line.
                string text = "Brock Halden, I love that sound of that. That's the name of a real man's name.";
                WrappedText wrapped = new WrappedText(Fonts.ETextFont, text, 300);
                List<string> lines = TestGame.Field<List<string>>(wrapped, "lines");
                Assert.True(lines.Count > 1);
                Assert.All(lines, line => Assert.True(Fonts.ETextFont.MeasureString(line).X <= 300, line));
                Assert.Equal(text, string.Join(" ", lines));
                Assert.Equal(lines.Count * (int)Fonts.ETextFont.MeasureString("HELLO").Y, wrapped.boundary.Height);
            });
        }

        [Fact]
        public void Crash_ShowsTheCrashScreenAndWritesTheLog()
        {
            // The trailing slash is trimmed so GetFileName and GetDirectoryName see the last two
            // folders. For example, a base of /x/tests/bin/Debug/net8.0 climbs four levels to /x
            // and maps to /x/src/bin/Debug/net8.0.
            string tests = AppContext.BaseDirectory.TrimEnd('/');
            string built = Path.GetFullPath(Path.Combine(tests, "../../../../src/bin",
                Path.GetFileName(Path.GetDirectoryName(tests)), Path.GetFileName(tests)));
            string root = Path.Combine(Path.GetTempPath(), "tokyohosto-crash-" + Guid.NewGuid().ToString("N"));
            // Copying the game four folders below the temporary root puts root/assets.txt five
            // levels above it, the same relative place the asset-list test reads from.
            string game = Path.Combine(root, "1", "2", "3", "4", "game");
            Copy(built, game);
            // Removing this built asset makes loading it fail, which the log must report as a
            // ContentLoadException naming Misc/skull.
            File.Delete(Path.Combine(game, "Content/Misc/skull.xnb"));
            // Where the asset list can't be written, the game starts all the same.
            Directory.CreateDirectory(Path.Combine(root, "assets.txt"));

            using (Process process = Process.Start(new ProcessStartInfo(Path.Combine(game, "TokyoHosto")) { WorkingDirectory = game }))
            {
                try
                {
                    string log = null;
                    // Polls every 100 ms, for up to about 30 seconds, for a crash log. It then
                    // waits two more seconds and requires the process to still be running, so the
                    // crash screen must stay up rather than the game exiting.
                    for (int i = 0; i < 300 && log == null; i++)
                    {
                        Thread.Sleep(100);
                        log = Directory.GetFiles(game, "crash_log_*.txt").FirstOrDefault();
                    }
                    Assert.NotNull(log);
                    Thread.Sleep(2000);
                    Assert.False(process.HasExited, "the crash screen did not stay up");
                    string text = File.ReadAllText(log);
                    Assert.Contains("ContentLoadException", text);
                    Assert.Contains("Misc/skull", text);
                }
                finally
                {
                    // Runs on failure too: the process is killed and waited for before the
                    // temporary tree is deleted, so no running game still holds its files.
                    process.Kill();
                    process.WaitForExit();
                    Directory.Delete(root, true);
                }
            }
        }

        /// <summary>
        /// Copies a folder tree recursively. File.Copy here does not overwrite, which works because
        /// the target sits under a fresh unique root.
        /// </summary>
        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (string folder in Directory.GetDirectories(from))
            {
                Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }
    }
}
