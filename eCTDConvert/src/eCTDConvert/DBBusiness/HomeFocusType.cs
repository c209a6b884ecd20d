/*
 * Enumerations naming which home screen area has focus, which part of a home list has focus, and
 * which list is shown: recent, pinned or catalog.
 */
using System.Collections.Generic;

namespace eCTDConvert.DBBusiness
{
    public enum HomeFocusType
    {
        Default = 0, // 初始值
        LeftBtn = 1, //左侧按钮
        Pinned = 2,
        RecentTitle = 3,  // 最近打开标题
        Catalogs = 4, 
        RecentList = 5,
        CatalogsTilte = 6,
        CatalogsList = 7,
    }

    public enum HomeListFocusType
    {
        Default = 0,
        Top = 2,
        List = 3,
    }

    public enum HomeListType
    {
        Recent = 1,
        Pin = 2,
        Catalog = 3,
    }
}
