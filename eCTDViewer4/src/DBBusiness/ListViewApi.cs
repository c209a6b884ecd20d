/*
 * Static helpers that an owner-drawn Windows Forms ListView wires to its events: column-click
 * sorting through a ListViewColumnSorter, saving column widths as fractions of the client width
 * and reapplying them, painting headers on a grey band, and painting title cells with search
 * keywords shaded green. The keyword painter reads the current search from SearchInfo, shortens
 * the cell text with StringFormat, then places each highlight by measuring text widths with
 * GetStringWidth. All of these share the leftSzie inset. SetListViewSort must run before
 * ColumnClick has any effect, and GetlvHeaderScale output is meant to be passed back to
 * SetLvHeaderScale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using eCTDViewer4.DBCommon;
using System.Drawing;

namespace eCTDViewer4.DBBusiness
{
    static class ListViewApi
    {
        /// <summary>
        /// 设置空行间距
        /// </summary>
        private static int leftSzie = 4;

        /// <summary>
        /// Characters counted by GetCorrectionW.
        /// </summary>
        private static char[] Special_s = { ' ', '.', '_', '-', '|', '(', ')', '[', ']' };

        #region ///普通绘制

        public static void DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Lets the system paint the sub-item as if the list were not owner-drawn.
            e.DrawDefault = true;
        }

        #endregion

        #region///没有数据绘制

        public static void ShowNoDataLabel(ListView listView, Label label)
        {
            if (listView != null)
            {
                // The label is left untouched when listView is null, so it keeps its previous
                // visibility.
                label.Visible = listView.Items.Count == 0;
            }
        }
        #endregion

        #region ///排序

        public static void ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                ListView list = sender as ListView;
                if (list != null && list.ListViewItemSorter != null)
                {
                    // The cast only succeeds for a sorter installed by SetListViewSort; any other
                    // comparer throws and the empty catch ignores the click.
                    ListViewColumnSorter Sorter = (ListViewColumnSorter)list.ListViewItemSorter;
                    if (e.Column != Sorter.SortColumn)
                    {
                        Sorter.SortColumn = e.Column;
                    }
                    // The order flips on every click, including a click on a new column. Example:
                    // ascending on column 0, then a click on column 2 gives column 2 descending.
                    if (Sorter.Order == SortOrder.Ascending)
                        Sorter.Order = SortOrder.Descending;
                    else
                        Sorter.Order = SortOrder.Ascending;
                    list.Sort();
                }
            }
            catch { }
        }

        public static void SetListViewSort(this ListView listView)
        {
            // Replaces any existing comparer, so a previous column and order are lost.
            listView.ListViewItemSorter = new ListViewColumnSorter();
        }

        #endregion

        #region ///大小改变保存

        public static double[] GetlvHeaderScale(ListView lv)
        {
            double[] lvHead_scale = null;
            if (lv != null)
            {
                lvHead_scale = new double[lv.Columns.Count];
                for (int i = 0; i < lvHead_scale.Length; i++)
                {
                    // Width as a fraction of the visible client width. Example: a 150 px column in
                    // a 600 px client gives 0.25. A zero client width yields infinity or NaN.
                    double scale = (double)lv.Columns[i].Width / lv.ClientRectangle.Width;
                    lvHead_scale[i] = scale;
                }
            }
            return lvHead_scale;
        }

        public static void SetLvHeaderScale(ListView lv, double[] scale_s)
        {
            // Hidden during the loop so the column resizes are not shown one by one.
            lv.Visible = false;
            // Ratios are applied only when there is exactly one per column; otherwise the widths
            // stay as they are.
            if (lv != null && scale_s != null && scale_s.Length == lv.Columns.Count)
            {
                for (int i = 0; i < scale_s.Length; i++)
                {
                    // Zero, negative and NaN ratios all fail this test, leaving that column's
                    // width unchanged.
                    if (scale_s[i] > 0)
                    {
                        // Example: 0.25 in an 800 px client gives 200 px; fractional pixels are
                        // truncated.
                        lv.Columns[i].Width = (int)(lv.ClientRectangle.Width * scale_s[i]);
                    }
                }

            }
            lv.Visible = true;
        }

        #endregion

        #region ///绘制标题

        public static void DrawTitleBack(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            string strInfo = e.Header.Text;
            // A header with empty text is not painted at all, not even the grey background.
            if (!string.IsNullOrEmpty(strInfo))
            {
                // Starts one pixel in from the left edge, so the previous column's right border
                // stays visible.
                Rectangle rect2 = new Rectangle(e.Bounds.X + 1, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height);//头部边框
                Rectangle rect = new Rectangle(e.Bounds.X + leftSzie, e.Bounds.Y, e.Bounds.Width - leftSzie, e.Bounds.Height);//内容显示位置

                Brush bruh_Hoder = new SolidBrush(Color.FromArgb(232, 232, 232));
                //填充头部颜色
                e.Graphics.FillRectangle(bruh_Hoder, rect2);

                Brush bruh = new SolidBrush(e.ForeColor);
                StringFormat strForma = new StringFormat();
                strForma.LineAlignment = StringAlignment.Center;
                // Keeps the title on one line and ends it with an ellipsis when it does not fit.
                strForma.Trimming = StringTrimming.EllipsisCharacter;
                strForma.FormatFlags = StringFormatFlags.NoWrap;
                e.Graphics.DrawString(strInfo, e.Font, bruh, rect, strForma);
                bruh_Hoder.Dispose(); bruh.Dispose(); strForma.Dispose();
            }
        }

        #endregion

        #region///绘制关键字

        public static void DrawSubItem_HighKeyword(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                ListView listView = sender as ListView;
                if (e.SubItem != null && !string.IsNullOrEmpty(e.SubItem.Text))
                {
                    int selectIndex = GetSelectIndex(listView);
                    // Only unselected cells whose sub-item is named "title" get custom painting;
                    // selected rows and other columns use default drawing.
                    if (e.ItemIndex != selectIndex && e.SubItem.Name == "title")//非选中行：背景色为白色，字体颜色为黑色
                    {
                        List<string> keyWord_s = new List<string>();
                        // When search conditions exist, the terms come from the sub-item's Tag and
                        // are wrapped in angle brackets. Otherwise the single free-text search
                        // string is used.
                        if (SearchInfo.conditionList.Count > 0)
                        {
                            List<string> keyWord_list = SearchApi.GetListType(e.SubItem.Tag);
                            if (keyWord_list != null && keyWord_list.Count > 0)
                            {
                                for (int i = 0; i < keyWord_list.Count; i++)
                                {
                                    string keyword = "<" + keyWord_list[i] + ">";
                                    keyWord_s.Add(keyword);
                                }
                            }
                        }
                        else
                        {
                            string keyWord = SearchInfo.GetSearchString;
                            if (!string.IsNullOrEmpty(keyWord))
                            {
                                keyWord_s.Add(keyWord);
                            }
                        }

                        // With no terms to highlight, the cell falls back to default drawing.
                        if (keyWord_s != null && keyWord_s.Count > 0)
                        {
                            Rectangle rect = new Rectangle(e.Bounds.X + leftSzie, e.Bounds.Y, e.Bounds.Width - leftSzie, e.Bounds.Height);//内容显示位置

                            ///绘制字体
                            String strInfo = StringFormat(listView, e.SubItem.Text, e.SubItem.Font, e.Bounds.Width - leftSzie * 2);

                            ///关键字高亮
                            e.DrawBackground();

                            for (int i = 0; i < keyWord_s.Count; i++)
                            {
                                string keyword = keyWord_s[i];
                                // One rectangle is drawn per term, at the index
                                // ContainsStringIndex reports. A term that is not in the shortened
                                // text gets no highlight.
                                int index = CommonApi.ContainsStringIndex(strInfo, keyword);
                                if (index > -1)
                                {
                                    Rectangle highLightRect = rect.Copy();

                                    String substr_str = strInfo.Substring(0, index);
                                    string keyworkd_str = strInfo.Substring(index, keyword.Length);

                                    int substr_w = GetStringWidth(listView, substr_str, e.SubItem.Font);
                                    int keyworkd_w = GetStringWidth(listView, keyworkd_str, e.SubItem.Font);

                                    // rect already starts leftSzie in, so subtracting it puts the
                                    // box at Bounds.X plus the prefix width. Example: Bounds.X
                                    // 100, prefix 40 px and term 30 px give a box from x 140 that
                                    // is 34 px wide.
                                    highLightRect.X = highLightRect.X + substr_w - leftSzie;
                                    highLightRect.Width = keyworkd_w + leftSzie;
                                    Brush bruh1 = new SolidBrush(Color.LightGreen);
                                    e.Graphics.FillRectangle(bruh1, highLightRect);
                                    bruh1.Dispose();
                                }
                            }

                            Brush bruh = new SolidBrush(e.SubItem.ForeColor);
                            // Drawn after the highlights so the text sits on top of the green
                            // boxes.
                            e.Graphics.DrawString(strInfo, listView.Font, bruh, rect, System.Drawing.StringFormat.GenericDefault);
                            bruh.Dispose();
                        }
                        else
                        {
                            e.DrawDefault = true;
                        }
                    }
                    else
                    {
                        e.DrawDefault = true;
                    }
                }
                else
                {
                    e.DrawDefault = true;
                }
            }
            catch
            {
                // Any failure while painting, such as a search call throwing, falls back to
                // default drawing instead of leaving the cell blank.
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// 矫正空格正偏差
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        static int GetCorrectionW(string str)
        {
            // Returns the number of special characters in str, but never less than leftSzie.
            // Example: "a-b_c d" has 3, so it returns 4; "a.b.c.d.e.f" has 5, so it returns 5.
            int right = leftSzie;

            int Special_count = 0;
            for (int i = 0; i < Special_s.Length; i++)
            {
                // Splitting on a character gives one more piece than it has occurrences.
                Special_count = Special_count + str.Split(Special_s[i]).Length - 1;
            }

            if (Special_count > leftSzie)
            {
                right = Special_count;
            }
            return right;
        }

        /// <summary>
        /// 获取高亮位置
        /// </summary>
        /// <returns></returns>
        static int GetSelectIndex(ListView listView)
        {
            // -1 means no row is selected or reading the selection failed. No ItemIndex equals -1,
            // so every title row is then eligible for highlighting.
            int index = -1;
            try
            {
                if (listView.SelectedItems.Count > 0)
                {
                    index = listView.SelectedItems[0].Index;
                }
            }
            catch { }

            return index;
        }

        /// <summary>
        /// 根据字体大小获取文本所占的宽度
        /// </summary>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        public static int GetStringWidth(Control control, String str, Font font)
        {
            int w_length = 0;
            // Null or empty text measures as 0 without creating a Graphics.
            if (!string.IsNullOrEmpty(str))
            {
                Graphics g = control.CreateGraphics();
                // A new Graphics is made and disposed for each call, and GDI+ widths are truncated
                // to whole pixels.
                w_length = (int)g.MeasureString(str, font).Width;
                g.Dispose();
            }
            return w_length;
        }

        /// <summary>
        /// 绘制并格式化文本
        /// </summary>
        /// <param name="strInfo"></param>
        /// <param name="font"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static String StringFormat(Control control, String strInfo, Font font, int length)
        {
            bool is_com = false;
            String str = "";
            // Text that already fits is returned unchanged.
            if (GetStringWidth(control, strInfo, font) > length)
            {
                // Grows a prefix one character at a time. Each pass measures the prefix from the
                // previous pass, so the loop breaks with str at the first prefix wider than
                // length.
                for (int i = 1; i <= strInfo.Length; i++)
                {
                    int w_length = GetStringWidth(control, str, font);
                    if (w_length > length)
                    {
                        is_com = true;
                        break;
                    }
                    else
                    {
                        str = strInfo.Substring(0, i);
                    }
                }
                if (is_com)
                {
                    // The last four characters of that overflowing prefix become an ellipsis.
                    // Example: if a 12-character prefix is the first over the limit, the result is
                    // its first 8 characters plus "...".
                    str = str.Substring(0, str.Length - 4) + "...";
                }
            }
            else
            {
                str = strInfo;
            }
            return str;
        }

        #endregion
    }
}
