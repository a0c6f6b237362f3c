namespace WITH.Control
{
    /// <summary>
    /// 컨트롤에서 공통으로 쓰는 상수다.
    /// </summary>
    static class Constants
    {
        /// <summary>
        /// The editors' font family, the one ButtonControl draws its caption in.
        /// </summary>
        public const string DefaultFont = "맑은 고딕";
    }
}
