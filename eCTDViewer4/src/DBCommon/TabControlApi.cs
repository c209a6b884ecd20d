/*
 * Paints each tab of a TabControl with custom content and turns mouse presses on those tabs into
 * close, back and forward actions. TabControl_DrawItem works from the right edge of the tab. It
 * places a close icon, then optional forward and back icons for a selected PDF or XML tab, and
 * records the button offsets on the page's INFO_ShowDoc tag. It then works from the left edge,
 * adding state and file icons and text cut to fit. TabControl_MouseDown tests the selected tab
 * against rectangles it computes from the tab bounds, not from those stored offsets. Both handlers
 * catch and drop every exception, so a failure leaves the tab as far as it got.
 * A press on a tab outside its buttons marks it for a move; dragging it and dropping it on
 * another tab puts it at that tab's place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBControls;

namespace eCTDViewer4.DBCommon
{
    class TabControlApi
    {
        /// <summary>
        /// Order matters here. Right-hand buttons are placed first, because each one moves the next
        /// leftwards through imageCount and imageButton. The text width is worked out last from the
        /// same counters.
        /// </summary>
        public static void TabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                TabControl tabControl = sender as TabControl;
                TabPage tabPage = tabControl.TabPages[e.Index];
                Rectangle selectedRect = tabControl.GetTabRect(e.Index);

                // Icons are square and 6 pixels shorter than the tab, so a 20 pixel tab gives 14
                // pixel icons. A tab 6 pixels tall or less gives a size of zero or below,
                // ResizeImage then throws, and the catch ends the draw.
                int icon_width = selectedRect.Height - 6;

                int fileImageIndex = -1;
                int stateImageIndex = -1;
                // A page without an INFO_ShowDoc tag gets a blank one, so the offsets written
                // below always have a place to go. MouseDown later finds a tag on every page that
                // has been drawn.
                INFO_ShowDoc showDoc = (INFO_ShowDoc)TreeViewApi.GetObjByType(tabPage.Tag, typeof(INFO_ShowDoc));
                if (showDoc != null)
                {
                    fileImageIndex = showDoc.fileImageIndex;
                    stateImageIndex = showDoc.stateImageIndex;
                }
                else
                {
                    showDoc = new INFO_ShowDoc();
                    tabPage.Tag = showDoc;
                }

                Color foreColor = tabPage.ForeColor;
                Image close_image = Properties.Resources.close_red;

                // Only the selected tab gets a white background, its own text colour and the red
                // close icon. Other tabs use gray text and the gray icon and never show history
                // buttons.
                if (e.Index == tabControl.SelectedIndex)
                {
                    e.Graphics.FillRectangle(Brushes.White, selectedRect);
                }
                else
                {
                    foreColor = Color.Gray;
                    close_image =Properties.Resources.close_gray;
                }

                // imageCount counts icon widths used up and imageButton counts right-hand buttons,
                // each with a 4 pixel gap (imageKc). Both start at 1 for the close icon.
                int imageCount = 1;
                const int imageKc = 4;
                int imageTop = 3;
                int imageButton = 1;
                Image imgAdd = ResizeImage(close_image, new Size(icon_width, icon_width));

                // The close icon sits one gap in from the right edge. With 14 pixel icons it
                // starts at Right - 18, three pixels below the top.
                e.Graphics.DrawImage(imgAdd, selectedRect.Right - imageKc - icon_width, selectedRect.Top + imageTop, imgAdd.Width, imgAdd.Height);
                imgAdd.Dispose();

                // Called with one icon width plus one gap, 18 in the example, before any history
                // button offset is set.
                showDoc.InitLength(icon_width + imageKc);

                // History buttons are drawn only for the selected tab, and only when the page
                // holds a child control. The file extension decides whether that first child is
                // treated as a PDFView or a WEBView.
                if (e.Index == tabControl.SelectedIndex && tabPage.Controls.Count > 0)
                {
                    if (showDoc.fileExtension == ".pdf")
                    {
                        PDFView pdf = (PDFView)TreeViewApi.GetObjByType(tabPage.Controls[0], typeof(PDFView));
                        if (pdf != null && pdf.GetShowHistoryBtnItems())
                        {
                            PDFBtnList btnList = pdf.GetBtnList();

                            if (btnList.showForward)
                            {
                                imageCount++;
                                imageButton++;
                                Image imgForward = ResizeImage(Properties.Resources.forward, new Size(icon_width, icon_width));
                                // With both buttons showing, forward goes at Right - 4 - 14*2 -
                                // 4*2 = Right - 40. Back goes at Right - 4 - 14*3 - 4*3 = Right -
                                // 58, one icon plus one gap left of forward.
                                e.Graphics.DrawImage(imgForward, selectedRect.Right - imageKc - icon_width * imageCount - imageKc * imageButton, selectedRect.Top + imageTop, imgForward.Width, imgForward.Height);
                                imgForward.Dispose();

                                // The stored offset is measured back from the tab's right edge. It
                                // is 18*2 = 36 for forward, and 54 for back when both buttons
                                // show.
                                showDoc.showForwardX = (icon_width + imageKc) * imageButton;
                            }

                            // Back is handled after forward, so when forward is hidden, back takes
                            // forward's slot at Right - 40.
                            if (btnList.showBack)
                            {
                                imageCount++;
                                imageButton++;
                                Image imgBack = ResizeImage(Properties.Resources.back1, new Size(icon_width, icon_width));
                                e.Graphics.DrawImage(imgBack, selectedRect.Right - imageKc - icon_width * imageCount - imageKc * imageButton, selectedRect.Top + imageTop, imgBack.Width, imgBack.Height);
                                imgBack.Dispose();

                                showDoc.showBackX = (icon_width + imageKc) * imageButton;
                            }
                        }
                    }
                    else if (showDoc.fileExtension == ".xml")
                    {
                        WEBView web = (WEBView)TreeViewApi.GetObjByType(tabPage.Controls[0], typeof(WEBView));
                        if (web != null && web.GetShowHistoryBtnItems())
                        {
                            XmlBtnList btnList = web.GetBtnList();

                            if (btnList.showForward)
                            {
                                imageCount++;
                                imageButton++;
                                Image imgForward = ResizeImage(Properties.Resources.forward, new Size(icon_width, icon_width));
                                e.Graphics.DrawImage(imgForward, selectedRect.Right - imageKc - icon_width * imageCount - imageKc * imageButton, selectedRect.Top + imageTop, imgForward.Width, imgForward.Height);
                                imgForward.Dispose();

                                showDoc.showForwardX = (icon_width + imageKc) * imageButton;
                            }

                            if (btnList.showBack)
                            {
                                imageCount++;
                                imageButton++;
                                Image imgBack = ResizeImage(Properties.Resources.back1, new Size(icon_width, icon_width));
                                e.Graphics.DrawImage(imgBack, selectedRect.Right - imageKc - icon_width * imageCount - imageKc * imageButton, selectedRect.Top + imageTop, imgBack.Width, imgBack.Height);
                                imgBack.Dispose();

                                showDoc.showBackX = (icon_width + imageKc) * imageButton;
                            }
                        }
                    }

                }

                // Total width taken by the right-hand buttons: 18 with close only, 54 with close,
                // forward and back.
                showDoc.imageLength = (icon_width + imageKc) * imageButton;

                int imageIndex = 0;
                // Left icons and text start 5 pixels inside the tab. Each icon drawn moves the
                // text start right and adds to imageCount, so it is also taken off the text width.
                int showTextLeft = selectedRect.X + 5;
                if (tabControl.ImageList != null)
                {
                    // An index of -1, the default when the tag was missing, or one past the end of
                    // the image list is skipped rather than drawn.
                    if (stateImageIndex > -1 && tabControl.ImageList.Images.Count > stateImageIndex)
                    {
                        Image imgItem = ResizeImage(tabControl.ImageList.Images[stateImageIndex], new Size(icon_width, icon_width));
                        // The state icon sits 2 pixels lower than the file icon and is followed by
                        // a 2 pixel gap. The file icon has no gap after it.
                        e.Graphics.DrawImage(imgItem, showTextLeft, selectedRect.Top + imageTop + 2, icon_width, icon_width);
                        imgItem.Dispose();

                        showTextLeft += icon_width + 2;
                        imageCount++;
                        imageIndex++;
                    }
                    if (fileImageIndex > -1 && tabControl.ImageList.Images.Count > fileImageIndex)
                    {
                        Image imgItem = ResizeImage(tabControl.ImageList.Images[fileImageIndex], new Size(icon_width, icon_width));
                        e.Graphics.DrawImage(imgItem, showTextLeft, selectedRect.Top + imageTop, icon_width, icon_width);
                        imgItem.Dispose();

                        showTextLeft += icon_width;
                        imageCount++;
                        imageIndex++;
                    }
                }

                // Example: a 150 pixel wide selected tab with close only and both left icons
                // leaves 150 - 14*3 - 4*1 - 2*4 = 96 pixels for text.
                int textWidth = selectedRect.Width - icon_width * imageCount - imageKc * imageButton - imageIndex * imageKc;
                Rectangle showRect = new Rectangle(showTextLeft, selectedRect.Top + imageTop, textWidth, selectedRect.Height);

                string showText = ListViewApi.StringFormat(tabPage, tabPage.Text, tabPage.Font, textWidth);
                // Text uses the page font and the colour chosen above, inside a rectangle as tall
                // as the whole tab, starting at imageTop.
                TextRenderer.DrawText(e.Graphics, showText, tabPage.Font, showRect, foreColor, TextFormatFlags.Default);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Scales an image to fit inside size while keeping its aspect ratio, using the smaller of
        /// the two scale factors. For example, a 32x16 source into 14x14 gives factors 0.4375 and
        /// 0.875, so the result is 14x7. The result is a new Bitmap, and a size that truncates to
        /// zero width or height makes the Bitmap constructor throw.
        /// </summary>
        private static Image ResizeImage(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
            }
            else
            {
                nPercent = nPercentW;
            }

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage((Image)b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return b;
        }

        public static void TabControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                TabControl tabControl = sender as TabControl;

                // Only the selected tab is tested. The loop always stops at it, so presses on
                // other tabs do nothing here except the empty-control check below.
                for (int i = 0; i < tabControl.TabPages.Count; i++)
                {
                    if (i == tabControl.SelectedIndex)
                    {
                        int imageCount = 1;

                        Rectangle selectedRect = tabControl.GetTabRect(i);
                        // Hit squares here are Height - 2 wide, centred vertically, with 5 pixel
                        // spacing. For a 20 pixel tab the close area is the 18x18 square ending at
                        // the tab's right edge.
                        int icon_width = selectedRect.Height - 2;
                        Rectangle closeRect = new Rectangle(selectedRect.Right - icon_width, selectedRect.Top + (selectedRect.Height - icon_width) / 2, icon_width, icon_width);

                        if (closeRect.Contains(e.Location))
                        {
                            // Removing the page ends the loop at once, since the indexes after it
                            // have moved down.
                            TabPage closedPage = tabControl.TabPages[i];
                            tabControl.TabPages.RemoveAt(i);
                            closedPage.Dispose();
                            break;
                        }

                        TabPage tabPage = tabControl.TabPages[i];
                        if (tabPage != null)
                        {
                            INFO_ShowDoc showDoc = (INFO_ShowDoc)TreeViewApi.GetObjByType(tabPage.Tag, typeof(INFO_ShowDoc));
                            if (showDoc.fileExtension == ".pdf")
                            {
                                PDFView pdf = (PDFView)TreeViewApi.GetObjByType(tabPage.Controls[0], typeof(PDFView));
                                if (pdf != null && pdf.GetShowHistoryBtnItems())
                                {
                                    // The forward area starts at Right - 18*2 - 5 = Right - 41 and
                                    // the back area at Right - 18*3 - 10 = Right - 64. Each is 23
                                    // pixels wide, so it also covers the gap. When forward is
                                    // hidden, back takes the first slot at Right - 41.
                                    int btnButton = 5;
                                    int imageButton = 0;

                                    PDFBtnList btnList = pdf.GetBtnList();

                                    if (btnList.showForward)
                                    {
                                        imageCount++;
                                        imageButton++;
                                        Rectangle forwardRect = new Rectangle(selectedRect.Right - icon_width * imageCount - btnButton * imageButton, selectedRect.Top + (selectedRect.Height - icon_width) / 2, icon_width + btnButton, icon_width);
                                        if (forwardRect.Contains(e.Location))
                                        {
                                            pdf.SetForward();
                                            break;
                                        }
                                    }

                                    if (btnList.showBack)
                                    {
                                        imageCount++;
                                        imageButton++;
                                        Rectangle backRect = new Rectangle(selectedRect.Right - icon_width * imageCount - btnButton * imageButton, selectedRect.Top + (selectedRect.Height - icon_width) / 2, icon_width + btnButton, icon_width);
                                        if (backRect.Contains(e.Location))
                                        {
                                            pdf.SetBack();
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (showDoc.fileExtension == ".xml")
                            {
                                WEBView web = (WEBView)TreeViewApi.GetObjByType(tabPage.Controls[0], typeof(WEBView));
                                if (web != null && web.GetShowHistoryBtnItems())
                                {
                                    int btnButton = 5;
                                    int imageButton = 0;

                                    XmlBtnList btnList = web.GetBtnList();

                                    if (btnList.showForward)
                                    {
                                        imageCount++;
                                        imageButton++;
                                        Rectangle forwardRect = new Rectangle(selectedRect.Right - icon_width * imageCount - btnButton * imageButton, selectedRect.Top + (selectedRect.Height - icon_width) / 2, icon_width + btnButton, icon_width);
                                        if (forwardRect.Contains(e.Location))
                                        {
                                            web.SetForward();
                                            break;
                                        }
                                    }

                                    if (btnList.showBack)
                                    {
                                        imageCount++;
                                        imageButton++;
                                        Rectangle backRect = new Rectangle(selectedRect.Right - icon_width * imageCount - btnButton * imageButton, selectedRect.Top + (selectedRect.Height - icon_width) / 2, icon_width + btnButton, icon_width);
                                        if (backRect.Contains(e.Location))
                                        {
                                            web.SetBack();
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        TabControl_MouseDownToMove(tabControl, e);
                        break;
                    }
                }

                // This runs after any press, so closing the last tab hides the control and passes
                // on to CommonApi.MouseClick.
                if (tabControl.TabPages.Count == 0)
                {
                    tabControl.Visible = false;

                    CommonApi.MouseClick();
                }
            }
            catch
            {
            }
        }
      
        /// <summary>
        /// The tab pressed outside its buttons, and where, until the mouse is released or the tab
        /// is dragged.
        /// </summary>
        private static TabPage movePage;
        private static Point movePoint;

        public static void TabControl_MouseDownToMove(TabControl tabControl, MouseEventArgs e)
        {
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                if (tabControl.GetTabRect(i).Contains(e.Location))
                {
                    movePage = tabControl.TabPages[i];
                    movePoint = e.Location;
                }
            }
        }

        /// <summary>
        /// A drag starts once the pressed tab is moved further than the system drag size.
        /// </summary>
        public static void TabControl_MouseMove(object sender, MouseEventArgs e)
        {
            Size dragSize = SystemInformation.DragSize;
            if (movePage != null && e.Button == MouseButtons.Left && (Math.Abs(e.X - movePoint.X) > dragSize.Width || Math.Abs(e.Y - movePoint.Y) > dragSize.Height))
            {
                TabPage page = movePage;
                movePage = null;
                (sender as TabControl).DoDragDrop(page, DragDropEffects.Move);
            }
        }

        public static void TabControl_MouseUp(object sender, MouseEventArgs e)
        {
            movePage = null;
        }


        /// <summary>
        /// Puts the dragged tab at the place of the tab it is dropped on, without taking its page
        /// out of the control: under Mono the tabs follow the order of the controls, while Windows
        /// keeps its own list, which is set slot by slot.
        /// </summary>
        public static void TabControl_DragDrop(object sender, DragEventArgs e)
        {
            TabControl tabControl = sender as TabControl;
            TabPage page = (TabPage)e.Data.GetData(typeof(TabPage));
            Point point = tabControl.PointToClient(new Point(e.X, e.Y));
            int from = tabControl.TabPages.IndexOf(page);
            for (int to = 0; to < tabControl.TabPages.Count; to++)
            {
                if (from >= 0 && to != from && tabControl.GetTabRect(to).Contains(point))
                {
                    tabControl.Controls.SetChildIndex(page, to);
                    if (tabControl.TabPages[to] != page)
                    {
                        int step = from < to ? 1 : -1;
                        for (int i = from; i != to; i += step)
                        {
                            tabControl.TabPages[i] = tabControl.TabPages[i + step];
                        }
                        tabControl.TabPages[to] = page;
                    }
                    tabControl.SelectedTab = page;
                    break;
                }
            }
        }

        public static void TabControl_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(TabPage)) ? DragDropEffects.Move : DragDropEffects.None;
        }

    }
}
