/*
 * Checks the two installer pages and the program's Main. Most tests build a page from a string
 * table, show it non-modally, find its controls by name and then assert on them or drive them.
 * Table gives each key its own name as its value, so a caption proves which key filled it.
 * RunProgram covers the modal flow by pressing controls from a timer. Test parallelization is off
 * for the assembly because RunProgram swaps the process-wide Console.Out and reads
 * Application.OpenForms.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyteBex.Tests
{
    public class PageTests
    {
        /// <summary>
        /// Every key the pages read, matching the table in Program.Main.
        /// </summary>
        static readonly string[] Keys =
        {
            "Next", "Cancel", "ElvitoSiteUrl", "ElvitoSiteLink", "ElvitoSiteUrlVisible", "ElvitoFeatureList",
            "ElvitoApplicationInstallation", "AboutToInstall", "AcceptInstallElvito", "AcceptAndInstall",
            "ElvitoPrivacyUrl", "InstallTheElvitoApplication", "AgreeToTerms", "SetDefatultSearch",
            "SetHomepage", "SetNewTab", "btnNextTooltip",
        };

        /// <summary>Every key that the pages read, each holding its own name, less those left out.</summary>
        static Dictionary<string, string> Table(params string[] leftOut)
        {
            var strings = new Dictionary<string, string>();
            // Keys named in leftOut are skipped, so a test can check how a page copes with one
            // missing entry.
            foreach (var key in Keys)
                if (System.Array.IndexOf(leftOut, key) < 0)
                    strings[key] = key;
            return strings;
        }

        static T Find<T>(Form page, string name) where T : Control
        {
            // Searches nested containers too; with no match, indexing the empty result throws
            // IndexOutOfRangeException.
            return (T)page.Controls.Find(name, true)[0];
        }

        static string TermsText()
        {
            // The terms are an embedded resource, so the terms page's text can be compared with
            // the exact stored file.
            using (var reader = new StreamReader(typeof(InstallerFormScreen2).Assembly.GetManifestResourceStream("SyteBex.Resources.Terms.txt")))
                return reader.ReadToEnd();
        }

        /// <summary>Runs the program's Main, pressing the named button, or scrolling the named terms to
        /// their end, on the open page at each tick.</summary>
        static int RunProgram(out string output, params string[] clicks)
        {
            // One name is consumed per tick, in the order given.
            var pending = new Queue<string>(clicks);
            var writer = new StringWriter();
            var console = System.Console.Out;
            // A Windows Forms timer ticks on the UI thread through the message loop that
            // ShowDialog keeps running, so each press happens inside the open modal page.
            using (var timer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Nothing is dequeued on a tick with no open page, for example between the
                    // first page closing and the second opening, so the name waits for the next
                    // tick.
                    if (pending.Count == 0 || Application.OpenForms.Count == 0)
                        return;
                    // The most recently opened form is the page currently shown.
                    var control = Find<Control>(Application.OpenForms[Application.OpenForms.Count - 1], pending.Dequeue());
                    var terms = control as RichTextBox;
                    if (terms == null)
                        ((Button)control).PerformClick();
                    else
                    {
                        // Moving the caret to the last character and scrolling to it is how these
                        // tests reach the end of the terms.
                        terms.SelectionStart = terms.TextLength;
                        terms.ScrollToCaret();
                    }
                };
                timer.Start();
                // Output is captured only for the run, and the finally block restores the previous
                // writer even when Main throws.
                System.Console.SetOut(writer);
                try
                {
                    // Main takes no parameters, so it is invoked with no arguments; its int return
                    // becomes the exit code checked by callers.
                    return (int)typeof(InstallerFormBase).Assembly.EntryPoint.Invoke(null, null);
                }
                finally
                {
                    System.Console.SetOut(console);
                    output = writer.ToString();
                }
            }
        }

        [Fact]
        public void ProgramRunsBothPagesAndPrintsTheChoices()
        {
            string output;
            // Next on the first page, scroll to the end of the terms, then Next; the expected
            // output shows the boxes' starting states: home page and search on, new tab off.
            Assert.Equal(0, RunProgram(out output, "btnNext", "richTextBoxTerms", "btnNext"));
            Assert.Equal("SetHomepage=True\nSetDefaultSearch=True\nSetNewTab=False\n", output.Replace("\r", ""));
            // Cancel on the second page gives 1, and nothing is printed because the choices are
            // written only after OK.
            Assert.Equal(1, RunProgram(out output, "btnNext", "btnCancel"));
            Assert.Equal("", output);
        }

        [Fact]
        public void DescriptionPageShowsTheTableAndNextClosesWithOk()
        {
            using (var page = new InstallerFormScreen1(Table()))
            {
                page.Show();
                // Each caption equals a key name, which shows which table entry fills which
                // control.
                Assert.Equal("AcceptInstallElvito", Find<CheckBox>(page, "checkBoxInstall").Text);
                Assert.Equal("ElvitoFeatureList", Find<RichTextBox>(page, "rtbFeatureList").Text);
                Assert.Equal("ElvitoApplicationInstallation", Find<Label>(page, "labelElvitoApplicationInstallation").Text);
                Assert.Equal("AboutToInstall", Find<Label>(page, "labelAboutToInstall").Text);
                Assert.Equal("Cancel", Find<Button>(page, "btnCancel").Text);
                Assert.NotNull(Find<PictureBox>(page, "pbElvitoLogo").Image);
                Assert.NotNull(Find<PictureBox>(page, "pbElvitoScreenshot").Image);
                var next = Find<Button>(page, "btnNext");
                Assert.Equal("Next", next.Text);
                next.PerformClick();
                Assert.Equal(DialogResult.OK, page.DialogResult);
            }
        }

        [Fact]
        public void DescriptionPageKeepsDesignerCaptionsAfterAMissingKey()
        {
            // With this key missing, the page still opens; the feature list still gets its text,
            // but labelAboutToInstall keeps its designer caption.
            using (var page = new InstallerFormScreen1(Table("ElvitoApplicationInstallation")))
            {
                page.Show();
                Assert.Equal("ElvitoFeatureList", Find<RichTextBox>(page, "rtbFeatureList").Text);
                Assert.NotEqual("AboutToInstall", Find<Label>(page, "labelAboutToInstall").Text);
                Assert.NotNull(Find<PictureBox>(page, "pbElvitoScreenshot").Image);
            }
        }

        [Fact]
        public void TermsPageShowsTheTermsAndTheInstallBoxGatesNext()
        {
            using (var page = new InstallerFormScreen2(Table()))
            {
                page.Show();
                Assert.Equal(TermsText(), Find<RichTextBox>(page, "richTextBoxTerms").Text);
                var next = Find<Button>(page, "btnNext");
                var install = Find<CheckBox>(page, "checkBoxInstall");
                Assert.Equal("AcceptAndInstall", next.Text);
                // Unchecking the install box disables Next and checking it again enables Next,
                // even though the terms were never scrolled.
                install.Checked = false;
                Assert.False(next.Enabled);
                install.Checked = true;
                Assert.True(next.Enabled);
                next.PerformClick();
                Assert.Equal(DialogResult.OK, page.DialogResult);
            }
        }

        [Fact]
        public void TermsPageOpensWithoutTheTooltipKey()
        {
            // Without the tooltip key the page still opens and still applies its other captions
            // and terms.
            using (var page = new InstallerFormScreen2(Table("btnNextTooltip")))
            {
                page.Show();
                Assert.True(page.Visible);
                Assert.Equal("AcceptAndInstall", Find<Button>(page, "btnNext").Text);
                Assert.Equal("SetNewTab", Find<CheckBox>(page, "checkBoxSetNewTabPage").Text);
                Assert.Equal(TermsText(), Find<RichTextBox>(page, "richTextBoxTerms").Text);
            }
        }

        [Fact]
        public void ScrollingTheTermsToTheEndEnablesNext()
        {
            using (var page = new InstallerFormScreen2(Table()))
            {
                page.Show();
                var next = Find<Button>(page, "btnNext");
                Assert.False(next.Enabled);
                var terms = Find<RichTextBox>(page, "richTextBoxTerms");
                terms.SelectionStart = terms.TextLength;
                terms.ScrollToCaret();
                Assert.True(next.Enabled);
                // The tooltip lives in a private field, so it is read by reflection; after
                // scrolling it holds the value stored under "Next", not "btnNextTooltip".
                var toolTip = (ToolTip)typeof(InstallerFormScreen2).GetField("toolTip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
                Assert.Equal("Next", toolTip.GetToolTip(next));
                // With the install box off, scrolling back to the top disables Next again.
                Find<CheckBox>(page, "checkBoxInstall").Checked = false;
                terms.SelectionStart = 0;
                terms.ScrollToCaret();
                Assert.False(next.Enabled);
            }
        }

        [Fact]
        public void ChoicesFollowTheirBoxes()
        {
            using (var page = new InstallerFormScreen2(Table()))
            {
                page.Show();
                Find<CheckBox>(page, "checkBoxSetHomepage").Checked = false;
                Find<CheckBox>(page, "checkBoxSetDefaultSearch").Checked = false;
                Find<CheckBox>(page, "checkBoxSetNewTabPage").Checked = true;
                // The properties follow the boxes' current Checked state.
                Assert.False(page.SetHomepage);
                Assert.False(page.SetDefaultSearch);
                Assert.True(page.SetNewTab);
            }
        }

        [Fact]
        public void CancelClosesWithCancel()
        {
            using (var page = new InstallerFormScreen1(Table()))
            {
                page.Show();
                Find<Button>(page, "btnCancel").PerformClick();
                Assert.Equal(DialogResult.Cancel, page.DialogResult);
            }
        }

        [Fact]
        public void SiteLinkCoversItsCaptionAndFalseHidesIt()
        {
            var strings = Table();
            strings["ElvitoSiteLink"] = "Visit the site";
            using (var page = new InstallerFormScreen1(strings))
            {
                page.Show();
                var link = Find<LinkLabel>(page, "linkLabelElvitoSite");
                Assert.Equal("Visit the site", link.Text);
                // The link area covers the whole caption: "Visit the site" is 14 characters long.
                Assert.Equal(new LinkArea(0, 14), link.LinkArea);
                Assert.True(link.Visible);
            }
            // The same table is reused; upper-case "FALSE" still hides the link.
            strings["ElvitoSiteUrlVisible"] = "FALSE";
            using (var page = new InstallerFormScreen1(strings))
            {
                page.Show();
                Assert.False(Find<LinkLabel>(page, "linkLabelElvitoSite").Visible);
            }
        }

        [Theory]
        [InlineData("ElvitoSiteUrl", "linkLabelElvitoSite")]
        [InlineData("ElvitoPrivacyUrl", "linkLabelAgreeToTermsAndPrivacy")]
        public void LinksStartTheirUrls(string key, string linkName)
        {
            // Mono cannot hand an http URL to a browser, but it starts an executable path.
            var script = Path.Combine(Path.GetTempPath(), "SyteBexLink" + Path.GetRandomFileName());
            // $0 is the script's own path, so running it creates script + ".ran" as proof that it
            // was started.
            File.WriteAllText(script, "#!/bin/sh\ntouch \"$0.ran\"\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            var strings = Table();
            // The URL entry is replaced by the executable script path, so following the link
            // starts that script.
            strings[key] = script;
            using (var page = new InstallerFormScreen2(strings))
            {
                page.Show();
                var link = Find<LinkLabel>(page, linkName);
                // Calling the protected OnLinkClicked with the first link raises LinkClicked as a
                // real click would.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
            }
            // The process starts asynchronously, so the test polls up to 100 times at 100 ms,
            // about 10 seconds, for the marker.
            for (int i = 0; i < 100 && !File.Exists(script + ".ran"); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(script + ".ran"));
            // Cleanup runs only after the assertion passes.
            File.Delete(script);
            File.Delete(script + ".ran");
        }
    }
}
