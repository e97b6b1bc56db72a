/*
 * Gives each test its own folder tree under the temp path and points the process at it, through
 * the current directory and a rewritten config file. Dispose moves out of the tree and deletes it.
 * The helpers write site files, read built output and logs, and drive Form1. Tests run one at a
 * time because the current directory, the config file and the log belong to the whole process.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CssGaga;
using CssGaga.GagaDataSetTableAdapters;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CssGaga.Tests
{
    /// <summary>
    /// Each test gets a fresh config, an empty log, a working folder holding autorun\ and
    /// update\, and a site folder with a destination folder beside it.
    /// </summary>
    public abstract class TestEnv : IDisposable
    {
        /// <summary>
        /// A new GUID in the name keeps each test's tree apart from other runs.
        /// </summary>
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "gaga" + Guid.NewGuid().ToString("N"));
        protected string Site { get { return Path.Combine(Root, "site"); } }
        protected string Dest { get { return Path.Combine(Root, "dest1"); } }

        protected TestEnv()
        {
            Directory.CreateDirectory(Path.Combine(Root, "work", "autorun"));
            Directory.CreateDirectory(Path.Combine(Root, "work", "update"));
            Directory.CreateDirectory(Dest);
            // Relative paths resolve inside work while the test runs.
            Environment.CurrentDirectory = Path.Combine(Root, "work");
            Config();
            // The log is cleared, so Logs sees only this test's rows.
            TALVANEX.DBOperator.DeleteLogAll();
        }

        public void Dispose()
        {
            // Moves out of Root first, because Windows will not delete a folder that is a
            // process's current directory.
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(Root, true);
        }

        /// <summary>
        /// Writes the test host's config with pathSource, destination 1 and the given pairs.
        /// </summary>
        protected void Config(params string[] pairs)
        {
            string settings = "<add key=\"pathSource\" value=\"" + Site + "\"/><add key=\"pathDest1\" value=\"" + Dest + "\"/><add key=\"chkDest1\" value=\"1\"/><add key=\"webSiteUrl\" value=\"http://site.test\"/>";
            // The pairs are key then value. The i + 1 bound drops an odd trailing key, so
            // Config("a","1","b") writes only a.
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                settings += "<add key=\"" + pairs[i] + "\" value=\"" + pairs[i + 1] + "\"/>";
            }
            // Overwrites the AppDomain's config file entirely, so each call replaces earlier
            // options rather than adding to them.
            File.WriteAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" + settings + "</appSettings></configuration>");
        }

        protected string Write(string relative, string text)
        {
            string file = Path.Combine(Site, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
            return file;
        }

        protected string Image(string relative, int width, int height, Color color)
        {
            string file = Path.Combine(Site, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(color);
                }
                // The format follows the extension: .jpg and .gif as named, png otherwise.
                bmp.Save(file, file.EndsWith(".jpg") ? System.Drawing.Imaging.ImageFormat.Jpeg : file.EndsWith(".gif") ? System.Drawing.Imaging.ImageFormat.Gif : System.Drawing.Imaging.ImageFormat.Png);
            }
            return file;
        }

        protected static Bitmap Load(string file)
        {
            // Decoding from an in-memory copy leaves the file unlocked, so later builds can
            // overwrite it and Dispose can delete it.
            return new Bitmap(new MemoryStream(File.ReadAllBytes(file)));
        }

        /// <summary>
        /// A path in the temp folder of the site's css folder.
        /// </summary>
        protected string Temp(string relative)
        {
            return Path.Combine(Site, "css", "_gaga_temp", relative);
        }

        protected static string Css(string file)
        {
            // Keeps only the text before the first \r, dropping whatever the build puts after a
            // line break.
            return File.ReadAllText(file).Split('\r')[0];
        }

        protected static string[] Logs(string type)
        {
            // Returns only the content column of the rows of the given type.
            return new logTableAdapter().GetLogByType(type).Select(r => r.content).ToArray();
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            // Searches controls at any depth. Indexing [0] throws if nothing matches name.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs last.log as F5 does and pumps the window until the report is shown.
        /// </summary>
        protected static void RunLast(Form1 form)
        {
            form.FuckLast();
            Stopwatch watch = Stopwatch.StartNew();
            // Waits until lnkSaveSession is visible or 60 seconds pass, and on timeout returns
            // without failing. DoEvents lets the form handle its messages meanwhile.
            while (!Find<LinkLabel>(form, "lnkSaveSession").Visible && watch.Elapsed.TotalSeconds < 60)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
