/*
 * Keeps the current application's bookmarks in static lists and persists them as one serialized
 * XML file per application id under the app data BookMarks folder. ReadBookMarks runs when an
 * application or sequence is shown. It derives the id, reloads the list from that file when the id
 * changes, updates the search panel, and copies each bookmark's tag back onto its context of use.
 * AddBookmarks adds contexts to the list and saves it. RemoveCouBookmarkTag clears tags and
 * records which ids need redrawing, and RefreshTreeViewBookmark then rebuilds the text of tagged
 * or recorded tree nodes. All state is static and shared by the whole UI.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LidorSystems.IntegralUI.Lists;
using LidorSystems.IntegralUI.Lists.Collections;
using eCTDViewer4.DBForms;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBBusiness;
using System.Drawing;

namespace eCTDViewer4
{
    class BookmarksApi
    {
        //BookMark当前显示应用程序
        public static string appId = "";
        //当前书签列表
        public static List<BookMarkInfo> listBookMark = new List<BookMarkInfo>();
        /// <summary>
        /// Receives each newly created bookmark alongside listBookMark. ReadBookMarks does not
        /// clear it when the application changes.
        /// </summary>
        public static List<BookMarkInfo> listBookMark_add = new List<BookMarkInfo>();
        public static bool HasBookMarks { get { return listBookMark.Count > 0; } }
        /// <summary>
        /// Static initializer, so the path is taken from appDataPath once, when the class is first
        /// used.
        /// </summary>
        public static string appListPath = ECTDSettings.appDataPath + "\\BookMarks";
        /// <summary>
        /// 是否为跳转显示
        /// </summary>
        public static bool isShowAdd = false;
        /// <summary>
        /// Tag names selected as tree filters. When all_filterTag is set, every tag passes
        /// IsVaildTagName whatever this list holds.
        /// </summary>
        public static List<string> list_filterTagName = new List<string>();
        public static bool all_filterTag = false;
        public static string XmlPath
        {
            // One file per application id. For example, appId "App1-0003" maps to
            // BookMarks\App1-0003.xml.
            get { return appListPath + "\\" + appId + ".xml"; }
        }

        /// <summary>
        /// 新增一个书签
        /// </summary>
        /// <param name="cou"></param>
        public static string AddOneBookMark(INFO_contextOfUse cou)
        {
            // Returns the context's key only when a bookmark with that key already existed; its
            // tag is then updated from bkTagName. A newly created bookmark, a null context or a
            // context without a document returns empty. Bookmarks are matched by key, so one key
            // is never stored twice.
            string isTrue = string.Empty;
            try
            {
                if (cou == null) { return ""; }
                INFO_document doc = TreeViewApi.GetCouDocument(cou);
                if (doc == null) { return ""; }
                BookMarkInfo bookMark = listBookMark.Find(t => t.key == cou.key);
                if (bookMark == null)
                {
                    bookMark = new BookMarkInfo();
                    bookMark.key = cou.key;
                    bookMark.cou_id = cou.id;
                    bookMark.sectionNum = cou.SectionNum;
                    bookMark.title = doc.document_title;
                    bookMark.isLifeCycle = cou.isLifeCycle;
                    bookMark.lifecycleStatus = cou.lifecycleStatus;
                    bookMark.lifecycleOperation = cou.lifecycleOperation;
                    bookMark.sequence = cou.sequenceNumber;
                    // Document fields are copied only when the bookmark is first created. A later
                    // add for the same key updates tagName alone.
                    bookMark.fileLocation = doc.GetFullPath;
                    bookMark.showPath = RiViewerApi.GetShowFileLocation(doc);
                    bookMark.reference = doc.reference;
                    bookMark.tagName = cou.bkTagName;
                    listBookMark.Add(bookMark);
                    listBookMark_add.Add(bookMark);
                }
                else
                {
                    isTrue = cou.key;
                    bookMark.tagName = cou.bkTagName;
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add bookmarks error [" + cou.id + "]", ex.ToString());
            }
            return isTrue;
        }
        /// <summary>
        /// 新增一批书签
        /// </summary>
        /// <param name="list"></param>
        public static string AddBookmarks(List<INFO_contextOfUse> list)
        {
            // Returns the key to jump to: the first context that was already bookmarked, otherwise
            // the first context in the list. For example, adding A (new) then B (existing) returns
            // B. The file is saved once after the whole batch and only when the list was
            // non-empty, and the list-view tag filter is cleared.
            string isTrue = string.Empty;
            try
            {
                // Set here and not reset anywhere in this method.
                isShowAdd = true;
                List<string> list_trues = new List<string>();
                for (int i = 0; i < list.Count; i++)
                {
                    string s = AddOneBookMark(list[i]);
                    if (!string.IsNullOrEmpty(s))
                    {
                        list_trues.Add(s);
                    }
                }
                if (list.Count > 0)
                {
                    if (list_trues.Count > 0)
                    {
                        isTrue = list_trues.First();
                    }
                    else
                    {
                        isTrue = list.First().key;
                    }
                    SaveBookMark();
                }
                list_filterTagName_listview.Clear();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add bookmarksl list error ", ex.ToString());
            }

            return isTrue;
        }

        /// <summary>
        /// 保存书签信息XML文档中
        /// </summary>
        public static void SaveBookMark()
        {
            try
            {
                // An empty list removes the file rather than writing an empty one.
                if (listBookMark.Count == 0)
                {
                    File.Delete(XmlPath);
                    return;
                }
                if (!Directory.Exists(appListPath))
                {
                    Directory.CreateDirectory(appListPath);
                }
                // Nothing is written when no application id is set.
                if (!string.IsNullOrEmpty(appId))
                {
                    XmlSerialize.WriteDataToFile(XmlPath, listBookMark);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "save bookmarks error", ex.ToString());
            }
        }
        /// <summary>
        /// 读取XML书签记录
        /// </summary>
        public static void ReadBookMarks()
        {
            try
            {
                // The id is the current application name passed through ChangeSpecialStr. When a
                // single sequence is open, the first sequence key is appended, so "App1" with
                // sequence "0003" becomes "App1-0003" and gets its own bookmark file.
                string _appId = CommonApi.ChangeSpecialStr(ECTDSettings.currentApplication);
                if (OpenApplicationApi.openSingleSequence && ECTDInfo.sequence_contextOfUse.Count > 0)
                {
                    _appId = _appId + "-" + ECTDInfo.sequence_contextOfUse.FirstOrDefault().Key;
                }
                // The file is read only when the id changes, so showing the same application again
                // keeps the in-memory list. For a new id with no file, the list stays empty.
                if (appId != _appId)
                {
                    listBookMark.Clear();
                    appId = _appId;
                    if (!string.IsNullOrEmpty(appId))
                    {
                        if (File.Exists(XmlPath))
                        {
                            listBookMark = XmlSerialize.ReadDataFromFile(XmlPath, typeof(List<BookMarkInfo>)) as List<BookMarkInfo>;
                        }
                    }
                }
                // Bookmarks are shown only when the setting enables the search panel and at least
                // one bookmark exists. Otherwise the panel is hidden or the list is closed.
                if (ECTDSettings.configParam.ShowSearchPanel)
                {
                    if (listBookMark.Count > 0)
                    {
                        Main.ShowBookMarksInfo();
                    }
                    else
                    {
                        Main.mainForm.ShowSearchPanel(false);
                    }
                }
                else
                {
                    Main.mainForm.HideSRList();
                }
                // Copies saved tags onto the matching contexts by id. A bookmark whose context is
                // not found stays in the list but applies no tag.
                foreach (BookMarkInfo bookMark in listBookMark)
                {
                    INFO_contextOfUse cou = ECTDInfo.GetCouById(bookMark.cou_id);
                    if (cou != null)
                    {
                        cou.bkTagName = bookMark.tagName;
                    }
                }
                // Pending redraw ids are dropped because the tags now come from the loaded
                // bookmarks.
                list_refershBKTag.Clear();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "read bookmarks error", ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the filter with either all five tag names or none.
        /// </summary>
        public static void SetAllTag(bool isAdd) {
            list_filterTagName.Clear();
            if (isAdd)
            {
                list_filterTagName.Add(BOOKMARK_TAG_1);
                list_filterTagName.Add(BOOKMARK_TAG_2);
                list_filterTagName.Add(BOOKMARK_TAG_3);
                list_filterTagName.Add(BOOKMARK_TAG_4);
                list_filterTagName.Add(BOOKMARK_TAG_5);
            }
        }

        /// <summary>
        /// A filter is active when all tags are selected or at least one tag name is listed.
        /// </summary>
        public static bool HasFilter { get { return all_filterTag || list_filterTagName.Count > 0; } }

        public static bool IsVaildTagName(string tagName) {
            return all_filterTag || list_filterTagName.Contains(tagName); }
        #region 书签标签 listview
        /// <summary>
        /// ListView列表中选中的标签
        /// </summary>
        public static List<string> list_filterTagName_listview = new List<string>();
        public static bool IsVaildTagName_listview(string tagName)
        {
            return list_filterTagName_listview.Contains(tagName);
        }
        public static bool HasFilter_listview { get { return list_filterTagName_listview.Count > 0; } }
        #endregion
        #region 标签名称 暂时用tagName固定值
        /// <summary>
        /// Fixed tag names. InitBookMarksTag, GetImageByName and GetBookmarkImageIndex each handle
        /// exactly these five.
        /// </summary>
        public const string BOOKMARK_TAG_1 = "bookmark_tag_1";
        public const string BOOKMARK_TAG_2 = "bookmark_tag_2";
        public const string BOOKMARK_TAG_3 = "bookmark_tag_3";
        public const string BOOKMARK_TAG_4 = "bookmark_tag_4";
        public const string BOOKMARK_TAG_5 = "bookmark_tag_5";
        public const string BOOKMARK_TAG_All = "bookmark_tag_all";

        #endregion

        /// <summary>
        /// 初始化面板上的和文本
        /// </summary>
        public static void InitBookMarksTag()
        {
            try
            {
                // A stored tag list that is null or does not hold exactly five entries is reset to
                // the five default tags in order, discarding its old entries. A list of exactly
                // five is kept as is, whatever names it holds.
                if (ECTDSettings.configParam.BookMarkTags == null)
                {
                    ECTDSettings.configParam.BookMarkTags = new List<INFO_BookMarkTag>();
                }
                if (ECTDSettings.configParam.BookMarkTags.Count != 5)
                {
                    ECTDSettings.configParam.BookMarkTags.Clear();
                    ECTDSettings.configParam.BookMarkTags.Add(new INFO_BookMarkTag { tagName = BOOKMARK_TAG_1 });
                    ECTDSettings.configParam.BookMarkTags.Add(new INFO_BookMarkTag { tagName = BOOKMARK_TAG_2 });
                    ECTDSettings.configParam.BookMarkTags.Add(new INFO_BookMarkTag { tagName = BOOKMARK_TAG_3 });
                    ECTDSettings.configParam.BookMarkTags.Add(new INFO_BookMarkTag { tagName = BOOKMARK_TAG_4 });
                    ECTDSettings.configParam.BookMarkTags.Add(new INFO_BookMarkTag { tagName = BOOKMARK_TAG_5 });
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 通过名称获取图片
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Image GetImageByName(string name)
        {
            // Any name other than the five tags, including BOOKMARK_TAG_All and null, returns
            // null.
            Image result = null;
            switch (name)
            {
                case BOOKMARK_TAG_1:
                    result = Properties.Resources.bookmark_1;
                    break;
                case BOOKMARK_TAG_2:
                    result = Properties.Resources.bookmark_2;
                    break;
                case BOOKMARK_TAG_3:
                    result = Properties.Resources.bookmark_3;
                    break;
                case BOOKMARK_TAG_4:
                    result = Properties.Resources.bookmark_4;
                    break;
                case BOOKMARK_TAG_5:
                    result = Properties.Resources.bookmark_5;
                    break;
            }
            return result;
        }
        /// <summary>
        /// 通过名称获取图片索引
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int GetBookmarkImageIndex(string name)
        {
            // Each tag maps to a fixed image index; any other name gives -1.
            int result = -1;
            switch (name)
            {
                case BOOKMARK_TAG_1:
                    result = 42;
                    break;
                case BOOKMARK_TAG_2:
                    result = 43;
                    break;
                case BOOKMARK_TAG_3:
                    result = 44;
                    break;
                case BOOKMARK_TAG_4:
                    result = 45;
                    break;
                case BOOKMARK_TAG_5:
                    result = 46;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 刷新设置书签的标题
        /// </summary>
        /// <param name="treeView"></param>
        public static void RefreshTreeViewBookmark(TreeView treeView)
        {
            try
            {
                // Painting is suspended while the whole tree is walked, so the changed nodes are
                // redrawn together when updates resume.
                treeView.SuspendUpdate();
                RefreshNodeContent(treeView.Nodes);
                treeView.ResumeUpdate();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "set all section flag error", ex.ToString());
            }
        }

        /// <summary>
        /// 设置标记书签
        /// </summary>
        /// <param name="nodeCollection"></param>
        public static void RefreshNodeContent(TreeNodeCollection nodeCollection)
        {
            try
            {
                foreach (TreeNode treenode in nodeCollection)
                {
                    INFO_NodeTag info = TreeViewApi.GetNodeTag(treenode);
                    if (info != null && info.nodeType == NodeType.Cou)
                    {
                        // Rebuilds text only for context-of-use nodes that carry a tag now or
                        // whose id is in list_refershBKTag after a removal. Child nodes are
                        // visited under every node, whatever its type.
                        if (info.contextOfUse.HasBookmarkTag || list_refershBKTag.Contains(info.contextOfUse.id))
                        {
                            treenode.Content = TreeViewApi.GetCouNodeText(info, "tv_TOC");
                        }
                    }
                    RefreshNodeContent(treenode.Nodes);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "set all section flag error", ex.ToString());
            }
        }
        #region 操作文档中的书签标签
        /// <summary>
        /// 删除cou中的标签文本 刷新背景图片
        /// </summary>
        /// <param name="remove_list"></param>
        public static void RemoveCouBookmarkTag(List<BookMarkInfo> remove_list) {
            // Must run before RefreshTreeViewBookmark for the cleared nodes to be redrawn, because
            // those contexts are picked up there through list_refershBKTag. The list is reset
            // first, so only the latest removal batch is tracked.
            try
            {
                list_refershBKTag.Clear();
                foreach (BookMarkInfo info in remove_list)
                {
                    INFO_contextOfUse cou = ECTDInfo.GetCouById(info.cou_id);
                    if (cou != null)
                    {
                        cou.bkTagName = string.Empty;
                        list_refershBKTag.Add(info.cou_id);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 需要刷新标签的文件ID
        /// </summary>
        static List<string> list_refershBKTag = new List<string>();
        #endregion
    }

    /// <summary>
    /// Bookmarks are matched by key when they are added, while cou_id finds the context again after
    /// they are loaded from file.
    /// </summary>
    public class BookMarkInfo
    {
        public string key;
        public string sequence;
        public string title;
        public string sectionNum;
        public LifecycleStatus lifecycleStatus;
        public LifecycleOperation lifecycleOperation;
        public string fileLocation;
        public string showPath;
        public string reference;
        public string cou_id;
        public bool isLifeCycle;
        public string tagName;
    }
}
