/*
 * Drives the main window, Form1, through its controls to check five things: destination check
 * boxes, a build pass that merges imports, the import-relation check, settings stored from boxes
 * and text fields, and session saving. Each test first sets config values and files through
 * TestEnv helpers, then builds a fresh form. It then asserts on control state, the CSS written
 * under Dest, or files on disk.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TALVANEX;
using Xunit;

namespace CssGaga.Tests
{
    public class WindowTests : TestEnv
    {
        [Fact]
        public void StartShowsNamedDestinationsAndDisablesUnsetOnes()
        {
            // Only destination 1 is given a name, so it shows as "1.online" and starts enabled and
            // checked, while unnamed destination 2 stays disabled.
            Config("pathDest1Name", "online");
            using (Form1 form = new Form1())
            {
                CheckBox dest1 = Find<CheckBox>(form, "chkDest1");
                Assert.Equal("1.online", dest1.Text);
                Assert.True(dest1.Enabled);
                Assert.True(dest1.Checked);
                Assert.False(Find<CheckBox>(form, "chkDest2").Enabled);
            }
            // A second start after the autorun directory is removed must still leave destination 1
            // checked.
            Directory.Delete("autorun");
            using (Form1 form = new Form1())
            {
                Assert.True(Find<CheckBox>(form, "chkDest1").Checked);
            }
        }

        [Fact]
        public void PassMergesImportsIntoDestinationAndListsIt()
        {
            Write("css/base.css", "body {\n  margin: 0;\n}\n");
            // last.log holds the source path followed by a CRLF line ending.
            string css = Write("css/index.source.css", "@import url(\"base.css\");\n/* main */\n.a { color : red ; }\n");
            File.WriteAllText("last.log", css + "\r\n");
            using (Form1 form = new Form1())
            {
                form.Show();
                RunLast(form);
                // The import is inlined before the page's own rule, the comment and spaces are
                // dropped, and ".source" leaves the output name.
                Assert.Equal("body{margin:0}.a{color:red}", Css(Path.Combine(Dest, "css", "index.css")));
                Assert.Contains(Path.Combine(Dest, "css"), Find<TextBox>(form, "txtMain").Text);
                // The listing must show both the destination folder and the public URL of the
                // result.
                Assert.Contains("http://site.test/css/index.css", Find<TextBox>(form, "txtMain").Text);
            }
        }

        [Fact]
        public void RelationCheckBuildsCssThatImportsTheDroppedOne()
        {
            // With the relation check on, handling part.css also rebuilds page.css, which imports
            // it through a quoted url with inner spaces.
            Config("chkCheckImport", "1");
            string part = Write("css/part.css", ".p{top:0}");
            Write("css/page.css", "@import url( 'part.css' );.q{left:0}");
            File.WriteAllText("last.log", part);
            using (Form1 form = new Form1())
            {
                form.Show();
                RunLast(form);
            }
            Assert.Equal(".p{top:0}.q{left:0}", Css(Path.Combine(Dest, "css", "page.css")));
            Assert.True(File.Exists(Path.Combine(Dest, "css", "part.css")));
        }

        [Fact]
        public void BoxesAreStoredAndGreyAndJpgDisableTheirGroups()
        {
            using (Form1 form = new Form1())
            {
                // Each box change is written to config at once as "1".
                Find<CheckBox>(form, "chkBreakLine").Checked = true;
                Assert.Equal("1", FileOperator.ReadConfig("chkBreakLine"));

                Find<CheckBox>(form, "chkDataURI").Checked = true;
                // Turning grey on disables the data URI and skin boxes, but chkDataURI keeps its
                // stored "1".
                Find<CheckBox>(form, "chkGray").Checked = true;
                Assert.False(Find<CheckBox>(form, "chkDataURI").Enabled);
                Assert.False(Find<CheckBox>(form, "chkSkin").Enabled);
                Assert.Equal("1", FileOperator.ReadConfig("chkDataURI"));

                Find<CheckBox>(form, "chkToJpg").Checked = true;
                Assert.False(Find<GroupBox>(form, "groupCss").Enabled);
                Assert.False(Find<GroupBox>(form, "groupGray").Enabled);

                // The trailing slash is trimmed before pathSource is stored.
                Find<TextBox>(form, "txtSource").Text = "/srv/web/";
                Assert.Equal("/srv/web", FileOperator.ReadConfig("pathSource"));
            }
        }

        [Fact]
        public void SaveSessionCopiesLastLogAndClosingWritesVersion()
        {
            // The desktop folder is created in case it is absent where the tests run.
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            Directory.CreateDirectory(desktop);
            File.WriteAllText("last.log", "/srv/web/a.css");
            using (Form1 form = new Form1())
            {
                form.Show();
                int before = Directory.GetFiles(desktop, "CssGagaSession*.log").Length;
                // The handler is private, so it is called by reflection with a null sender and
                // null event args.
                typeof(Form1).GetMethod("lnkSaveSession_LinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, null });
                Assert.Equal(before + 1, Directory.GetFiles(desktop, "CssGagaSession*.log").Length);
                form.Close();
            }
            // Closing the form writes update/current.txt, and a leading BOM is trimmed before
            // comparing.
            Assert.Equal("184", File.ReadAllText(Path.Combine("update", "current.txt")).Trim('\uFEFF'));
        }
    }
}
