using System;

namespace solvaFen.Enums
{
    /// <summary>
    /// スタイルに対応するスタイルコードを表します。
    /// </summary>
    [Flags]
    public enum TableStyleCode
    {
        /// <summary>
        /// 太字 
        /// </summary>
        Bold = 0b1,
        /// <summary>
        /// 斜体
        /// </summary>
        Italic = 0b10,
        /// <summary>
        /// アイキャッチ
        /// </summary>
        Eyecatcher = 0b100,
        /// <summary>
        /// 合計。
        /// </summary>
        Summation = 0b1000,
        /// <summary>
        /// 総合計
        /// </summary>
        Total = 0b10000
    }
}
