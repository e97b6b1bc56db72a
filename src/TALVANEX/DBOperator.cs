using System;

using CssGaga.GagaDataSetTableAdapters;

namespace TALVANEX
{
    /// <summary>
    /// Each method builds a new table adapter for its single call, so no adapter state is shared
    /// between calls.
    /// </summary>
    public static class DBOperator 
    {
        #region css
        public static void DeleteCssAll()
        {
            cssTableAdapter ss = new cssTableAdapter();
            ss.DeleteCssAll();
        }
        public static void InsertCss(string file,string css)
        {
            cssTableAdapter ss = new cssTableAdapter();
            ss.Insert(file, css);
        }
        #endregion


        #region log
        public static void DeleteLogAll()
        {
            logTableAdapter ss = new logTableAdapter();
            ss.DeleteLogAll();
        }
        public static void InsertLog(string type, string content)
        {
            logTableAdapter ss = new logTableAdapter();
            ss.Insert(type, content);
        }
        #endregion
        #region slice
        public static void DeleteSliceAll()
        {
            sliceTableAdapter ss = new sliceTableAdapter();
            ss.DeleteSliceAll();
        }
        public static void DeleteSliceByFile(string file)
        {
            sliceTableAdapter ss = new sliceTableAdapter();
            ss.DeleteByFile(file);
        }
        public static void InsertSlice(string file, int width, int height)
        {
            sliceTableAdapter ss = new sliceTableAdapter();
            // The slice table adapter takes 64-bit width and height, so the int sizes are widened
            // here without losing any value.
            ss.Insert(file, Convert.ToInt64(width), Convert.ToInt64(height));
        }
        #endregion
    }
}
