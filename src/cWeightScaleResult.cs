namespace WTCommTest
{
    /// <summary>
    /// What the prompt hands back: whether the caller goes on (Done) or not (Cancel), and the weight.
    /// </summary>
    public class cWeightScaleResult
    {
        public bool isContinue { get; set; }
        public decimal Weight { get; set; }
    }
}
