/*
 * Data holder for a licence's language and region grants, a validity flag and coded properties.
 * The two computed checks look only at whether P1 or T1 holds non-blank text.
 */
namespace eCTDViewer4.DBBusiness
{
    public class LicenseDatInfo
    {
        /// <summary>
        /// 语言授权
        /// </summary>
        public string LanguageAuth;

        /// <summary>
        /// 区域授权
        /// </summary>
        public string RegionAuth = "";

        /// <summary>
        /// 是否有效授权
        /// </summary>
        public bool ValidLicense = false;

        /// <summary>
        /// 注册码
        /// </summary>
        public string A1 { get; set; }

        /// <summary>
        /// 校验码
        /// </summary>
        public string C1 { get; set; }

        /// <summary>
        /// 过期时间戳
        /// </summary>
        public string F1 { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        public string I1 { get; set; }

        /// <summary>
        /// license码
        /// </summary>
        public string L1 { get; set; }

        /// <summary>
        /// 主体签名
        /// </summary>
        public string P1 { get; set; }

        public string P2 { get; set; }

        /// <summary>
        /// 试用版时间戳
        /// </summary>
        public string T1 { get; set; }

        /// <summary>
        /// True whenever P1 contains any non-whitespace text. No other property is consulted, so
        /// the expiry in F1 and the check code in C1 have no effect on this result.
        /// </summary>
        public bool IsValid {
            get 
            { 
                return !string.IsNullOrWhiteSpace(P1);
            }
        }

        /// <summary>
        /// 是否为试用版
        /// </summary>
        public bool IsTrial
        {
            // Whitespace-only or null T1 counts as not a trial, the same test IsValid applies to
            // P1.
            get
            {
                return !string.IsNullOrWhiteSpace(T1);
            }
        }
    }
}
