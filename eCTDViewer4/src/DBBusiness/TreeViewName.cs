/*
 * Names the tree views by fixed control names and offers predicates that compare a view name to
 * them with exact, case-sensitive equality. Several predicates combine views: the study views are
 * Category and Outline, and IsChangeFont covers TOC, Regulatory, Sequence and both study views.
 */
namespace eCTDViewer4.DBBusiness
{
    public static class TreeViewName
    {
        public const string TOC = "tv_TOC";  //TOC顺序，根据documentVersion,category和keyword属性分类
        public const string Sequence = "tv_Sequence"; //顺序视图
        public const string Regulatory = "tv_Regulatory";  //法规活动视图
        public const string Outline = "tv_Outline";  // 研究概要视图
        public const string Category = "tv_Category";  //研究分类视图，顺序为ICH S1A--S1B--S1C
        public const string Section = "tv_Section";  //根据属性设定
        public const string Cross = "tv_Cross";  //参见
        public const string Folder = "tv_Folder";  //M1，M2。。。
        public const string CrossLink = "tv_CrossLink";  //Region Entity参见

        /// <summary>
        /// 研究分类
        /// </summary>
        public static bool IsCategory(this string viewName)
        {
            return viewName == Category;
        }

        public static bool NotStudy(this string viewName)
        {
            // True for every name other than Category and Outline, including null and unknown
            // names.
            return viewName != Category && viewName != Outline;
        }

        /// <summary>
        /// 顺序视图
        /// </summary>
        public static bool IsSequenceView(this string viewName)
        {
            return viewName == Sequence;
        }

        public static bool IsTocView(this string viewName)
        {
            return viewName == TOC;
        }

        public static bool IsOutLineView(this string viewName)
        {
            return viewName == Outline;
        }
        /// <summary>
        /// 研究视图
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public static bool IsStudyView(this string viewName)
        {
            // Category or Outline; NotStudy is its exact negation.
            return IsCategory(viewName) || IsOutLineView(viewName);
        }

        public static bool IsRegulatoryView(this string viewName)
        {
            return viewName == Regulatory;
        }

        public static bool IsTocOrSequenceView(this string viewName)
        {
            return IsTocView(viewName) || IsSequenceView(viewName);
        }

        public static bool IsRAcOrSequenceView(this string viewName)
        {
            return IsRegulatoryView(viewName) || IsSequenceView(viewName);
        }

        /// <summary>
        /// 属性树视图
        /// </summary>
        public static bool IsSectionAttrView(this string viewName)
        {
            return viewName == Section;
        }

        public static bool IsChangeFont(this string viewName)
        {
            // Section, Cross, Folder and CrossLink are not included, and neither is any unknown
            // name.
            return IsTocView(viewName) || IsRegulatoryView(viewName) || IsSequenceView(viewName) || IsStudyView(viewName);
        }

        /// <summary>
        /// 返回是否要生成空的节点
        /// </summary>
        public static bool CanShowEmptySections(this string viewName)
        {
            // Uses exactly the same view set as IsChangeFont, so changing that set changes both.
            return IsChangeFont(viewName);
        }
    }
}
