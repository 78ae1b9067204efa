namespace SystrayComponent.Models
{
    /// <summary>
    /// 语言包名字
    /// </summary>
    public class AppLanguageName
    {
        /// <summary>
        /// 英文
        /// </summary>
        public const string en_US = "en-us";
        /// <summary>
        /// 中文
        /// </summary>
        public const string zh_CN = "zh-cn";
        /// <summary>
        /// 土耳其
        /// </summary>
        public const string tr_TR = "tr-tr";
        /// <summary>
        /// 繁体
        /// </summary>
        public const string zh_TW = "zh-tw";
        /// <summary>
        /// 德语
        /// </summary>
        public const string de_DE = "de-de";
        /// <summary>
        /// 匈牙利语
        /// </summary>
        public const string hu_HU = "hu-hu";

        /// <summary>
        /// 韩国
        /// </summary>
        public const string ko_KR = "ko-kr";
        /// <summary>
        /// 俄语
        /// </summary>
        public const string ru_RU = "ru-ru";
        /// <summary>
        /// 日语
        /// </summary>
        public const string ja_JP = "ja-jp";
        /// <summary>
        /// 波兰
        /// </summary>
        public const string pl_PL = "pl-pl";
        /// <summary>
        /// 西班牙
        /// </summary>
        public const string es_ES = "es-es";
        /// <summary>
        /// Français
        /// </summary>
        public const string fr_FR = "fr-fr";
        /// <summary>
        /// 巴西的葡萄牙语
        /// </summary>
        public const string pt_BR = "pt-br";
    }
}
