namespace SolneTro
{
    /// <summary>
    /// Result codes of the printer library's calls.
    /// </summary>
    public enum Operation
    {
        ERR_SUCCESS = 0,	// 正常終了
        ERR_FAIL = 1,		// 失敗
        ERR_INVALID = 2		// 「設定の保存」の実行が失敗しそうなとき
    }
}
