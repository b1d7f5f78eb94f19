namespace GeneralPurpose
{
    public enum StringType
    {
        /// <summary>
        /// 全角
        /// </summary>
        EM,

        /// <summary>
        /// 半角
        /// </summary>
        HalfSize,

        /// <summary>
        /// 全角、半角混在
        /// </summary>
        MIX,

        /// <summary>
        /// 何もなし
        /// </summary>
        NULL
    }
}
