/*
 * Static helpers over the css, log and slice table adapters. Each call builds a new adapter, runs
 * one insert or delete and then drops the adapter, so no connection or adapter state is shared
 * between calls. FileOperator calls InsertLog here to record warnings, successes and copied file
 * paths.
 */
using CssGaga.GagaDataSetTableAdapters;

namespace TALVANEX
{
    public static class DBOperator 
    {
        #region css
        public static void DeleteCssAll()
        {
            cssTableAdapter adapter = new cssTableAdapter();
            adapter.DeleteCssAll();
        }
        public static void InsertCss(string file,string css)
        {
            cssTableAdapter adapter = new cssTableAdapter();
            adapter.Insert(file, css);
        }
        #endregion


        #region log
        public static void DeleteLogAll()
        {
            logTableAdapter adapter = new logTableAdapter();
            adapter.DeleteLogAll();
        }
        public static void InsertLog(string type, string content)
        {
            logTableAdapter adapter = new logTableAdapter();
            adapter.Insert(type, content);
        }
        #endregion
        #region slice
        public static void DeleteSliceAll()
        {
            sliceTableAdapter adapter = new sliceTableAdapter();
            adapter.DeleteSliceAll();
        }
        /// <summary>
        /// Clears only the slice rows for one file, unlike DeleteSliceAll, so the slices of other
        /// files stay when a single file is processed again.
        /// </summary>
        public static void DeleteSliceByFile(string file)
        {
            sliceTableAdapter adapter = new sliceTableAdapter();
            adapter.DeleteByFile(file);
        }
        public static void InsertSlice(string file, int width, int height)
        {
            sliceTableAdapter adapter = new sliceTableAdapter();
            adapter.Insert(file, width, height);
        }
        #endregion
    }
}
